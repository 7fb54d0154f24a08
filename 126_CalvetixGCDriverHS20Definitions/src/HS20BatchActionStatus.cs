/*
 * Decodes one batch status record from a byte buffer into the current line and vial numbers, the
 * action and injection phases, the agitation time, the time since the oven reached temperature,
 * and why equilibration is extended. FromBytes reads fields in order from a start index. It builds
 * a 64-bit start time and passes it to SetOvenEquilTime with the caller's current time, so both
 * values must come from the same clock in the same units. IsSame compares only the position and
 * phase fields, and ToSummaryString turns the vial and phases into a short label.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.HS20Definitions
{
    public class HS20BatchActionStatus
    {
        /// <summary>
        /// ループ行番号
        /// </summary>
        public UInt16 BatchLineNumber { get; set; }
        /// <summary>
        /// バイアル番号
        /// </summary>
        public UInt16 VialNumber { get; set; }
        /// <summary>
        /// 動作フェーズ
        /// </summary>
        public BatchActionPhase ActionPhase { get; set; }
        /// <summary>
        /// 注入サブフェーズ
        /// </summary>
        public BatchInjectionPhase InjectionPhase { get; set; }
        /// <summary>
        /// 撹拌経過時間（m  sec）
        /// </summary>
        public UInt32 AgitateRunTime { get; set; }
        /// <summary>
        /// オーブンが規定温度に達してからの時間（経過時間 m sec）
        /// </summary>
        public UInt64 OvenEquilTimeMSec { get; set; }
        /// <summary>
        /// オーブンが規定温度に達してからの時間（minutes）
        /// </summary>
        public double OvenEquilTime
        {
            // Divides milliseconds by 60000 to get minutes, e.g. 90000 ms gives 1.5.
            get { return OvenEquilTimeMSec / (60.0 * 1000); }
        }
        /// <summary>
        /// 規定温度外れで、平衡待ちの場合、その理由
        /// </summary>
        public OvenEquilExtendedReasons OvenEquilExtendedReason { get; set; }

        public HS20BatchActionStatus()
        {
            BatchLineNumber = 0;
            VialNumber = 0;
            ActionPhase = BatchActionPhase.Idle;
            InjectionPhase = BatchInjectionPhase.Idle;
            AgitateRunTime = 0;
            OvenEquilTimeMSec = 0;
            OvenEquilExtendedReason = OvenEquilExtendedReasons.NotExtended;
        }

        /// <summary>
        /// オーブン平衡時間の設定。引数は、前回時間、現在時刻
        /// </summary>
        public void SetOvenEquilTime(UInt64 startTime, UInt64 currentTime)
        {
            // A start time of zero means no start has been recorded yet, so the elapsed time is
            // reported as zero instead of the current clock value.
            if (startTime == 0)
            {
                OvenEquilTimeMSec = 0;
                return;
            }

            // Elapsed time is the plain difference of the two values, e.g. start 1000 and current
            // 61000 give 60000, which OvenEquilTime shows as 1.0 minute.
            UInt64 runTime = currentTime - startTime;
            OvenEquilTimeMSec = runTime;
        }

        /// <summary>
        /// Layout relative to startIndex: 0 line number, 2 vial number, 4 action phase, 6 injection
        /// phase, 8 agitate time (4 bytes), 12 four bytes not read, 16 start time high word, 20
        /// start time low word, 24 extended reason; the record spans 26 bytes.
        /// </summary>
        public void FromBytes(byte[] batchStatus, int startIndex, UInt64 currentTime)
        {
            int index = startIndex;
            UInt16 value16 = 0;

            BatchLineNumber = BitConverter.ToUInt16(batchStatus, index);
            index += 2;
            VialNumber = BitConverter.ToUInt16(batchStatus, index);
            index += 2;
            value16 = BitConverter.ToUInt16(batchStatus, index);
            // Enum.ToObject does not validate, so a phase code with no named member is stored as
            // its raw number.
            ActionPhase = (BatchActionPhase)Enum.ToObject(
                typeof(BatchActionPhase),
                value16);

            index += 2;
            value16 = BitConverter.ToUInt16(batchStatus, index);
            InjectionPhase = (BatchInjectionPhase)Enum.ToObject(
                typeof(BatchInjectionPhase),
               value16);

            index += 2;
            AgitateRunTime = BitConverter.ToUInt32(batchStatus, index);
            index += 4;
            // The four bytes at offset 12 are stepped over without being read.
            index += 4;
            UInt32 H = BitConverter.ToUInt32(batchStatus, index);
            index += 4;
            UInt32 L = BitConverter.ToUInt32(batchStatus, index);

            // High word shifted up 32 bits plus low word, e.g. H = 1 and L = 5 give 4294967301.
            UInt64 startTime = H;
            startTime <<= 32;
            startTime += L;
            SetOvenEquilTime(startTime, currentTime);
            index += 4;
            value16 = BitConverter.ToUInt16(batchStatus, index);
            OvenEquilExtendedReason = (OvenEquilExtendedReasons)Enum.ToObject(
                typeof(OvenEquilExtendedReasons),
                value16);
        }

        /// <summary>
        /// Only line, vial and the two phases are compared, so records that differ only in agitate
        /// time, equilibration time or reason count as the same; the argument must not be null.
        /// </summary>
        public bool IsSame(HS20BatchActionStatus hS20BatchActionStatus)
        {
            return this.BatchLineNumber == hS20BatchActionStatus.BatchLineNumber &&
                this.VialNumber == hS20BatchActionStatus.VialNumber &&
                this.ActionPhase == hS20BatchActionStatus.ActionPhase &&
                this.InjectionPhase == hS20BatchActionStatus.InjectionPhase;
        }

        public string ToSummaryString()
        {
            // Produces text such as "Vial#3[Idle_Idle]", using the enum member names.
            StringBuilder sb = new StringBuilder("Vial#");
            sb.Append(this.VialNumber.ToString());
            sb.Append("[");
            sb.Append(this.ActionPhase.ToString());
            sb.Append("_");
            sb.Append(this.InjectionPhase.ToString());
            sb.Append("]");

            return sb.ToString();
        }
    }
}
