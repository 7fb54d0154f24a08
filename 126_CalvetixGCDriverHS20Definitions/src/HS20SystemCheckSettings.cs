/*
 * Converts system check data to and from the raw byte layouts used with the device.
 * HS20SystemCheckSettings packs ten on/off flags into a fixed 24-byte block for serialization.
 * HS20SystemCheckResult, HS20SystemCheckStatus and HS20BatchRunStatus decode received buffers at
 * fixed offsets with BitConverter, so field order and sizes must match the device layout exactly.
 * Outside subclasses, the result and status types can only be built through their static
 * FromBytes, which returns null for a null buffer; the batch status is instead constructed first
 * and then filled in place. All reads and writes use the machine's byte order, as BitConverter
 * does.
 */
using System;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// Each flag selects whether one check is requested, and all flags start false. GetBytes reads
    /// them only at the moment it is called.
    /// </summary>
    public class HS20SystemCheckSettings
    {
        /// <summary>
        /// 24 = two 2-byte header fields + ten 2-byte flags. Adding a flag without raising this
        /// makes the last Buffer.BlockCopy throw ArgumentException, because the copy would run past
        /// the array.
        /// </summary>
        private const int NATIVE_STRUCT_SIZE = 24;

        public bool DoAnalysisCountCheck { get; set; }
        public bool DoV1CountCheck { get; set; }
        public bool DoV2CountCheck { get; set; }
        public bool DoNeedleCheck { get; set; }
        public bool DoNeedleCountCheck { get; set; }
        public bool DoLoopUnitCountCheck { get; set; }
        public bool DoTrapUnitCountCheck { get; set; }
        public bool DoSV1CountCheck { get; set; }
        public bool DoSV2CountCheck { get; set; }
        public bool DoSV3CountCheck { get; set; }

        /// <summary>
        /// シリアライズ用
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] result = new byte[NATIVE_STRUCT_SIZE];

            int offset = 0;
            // 固定値
            byte[] tempBytes = null;
            // Bytes 0-1 always hold the ushort 1 and bytes 2-3 the ushort 0. No flag affects these
            // four bytes.
            tempBytes = BitConverter.GetBytes((ushort)(1));
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            // Advancing by a literal 2 matches the length of every ushort and short written in
            // this method. Writing a wider type would need a different step.
            offset += 2;
            // 構造体サイズ
            tempBytes = BitConverter.GetBytes((ushort)(0));
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // AnalysisCount
            short tempShort = 0;
            // Each flag becomes a short 1 or 0, written in declaration order at offsets 4
            // (AnalysisCount) through 22 (SV3Count). For example, on a little-endian machine with
            // only DoV1CountCheck true, bytes 6-7 are 01 00 and every other flag byte is 0.
            tempShort = (short)(DoAnalysisCountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // V1Count
            tempShort = (short)(DoV1CountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // V2Count
            tempShort = (short)(DoV2CountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // NeedleCheck
            tempShort = (short)(DoNeedleCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // NeedleCount
            tempShort = (short)(DoNeedleCountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // LoopCount
            tempShort = (short)(DoLoopUnitCountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // TrapCount
            tempShort = (short)(DoTrapUnitCountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // SV1Count
            tempShort = (short)(DoSV1CountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // SV2Count
            tempShort = (short)(DoSV2CountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;
            // SV3Count
            tempShort = (short)(DoSV3CountCheck ? 1 : 0);
            tempBytes = BitConverter.GetBytes(tempShort);
            Buffer.BlockCopy(tempBytes, 0, result, offset, tempBytes.Length);
            offset += 2;

            // At this point offset is 24, so the ten flags exactly fill the buffer after the
            // 4-byte header.
            return result;
        }
    }

    /// <summary>
    /// 装置側から取得された、SystemCheckの実行結果
    /// </summary>
    public class HS20SystemCheckResult
    {
        /// <summary>
        /// 個別チェックの結果
        /// </summary>
        public enum Results : short
        {
            /// <summary>
            /// FromBytes casts raw shorts to these numbers directly, so renumbering members changes
            /// how buffers decode. Enum.ToObject does not reject undefined numbers: a raw 9 gives a
            /// Results of value 9 that matches no member.
            /// </summary>
            Pass = 0,
            Fail = 1,
            NotSelected = 2,
            NotChecked = 3
        }

        /// <summary>
        /// Taken from the buffer header, not computed from the individual results. A buffer can
        /// therefore report a total that disagrees with them.
        /// </summary>
        public Results TotalResult          { get; set; }

        public Results      AnalysisCountResult     { get; set; }
        public UInt32       AnalysisCountActual     { get; set; }
        public UInt32       AnalysisCountThreshold  { get; set; }

        public Results      V1CountResult           { get; set; }
        public UInt32       V1CountActual           { get; set; }
        public UInt32       V1CountThreshold        { get; set; }

        public Results      V2CountResult           { get; set; }
        public UInt32       V2CountActual           { get; set; }
        public UInt32       V2CountThreshold        { get; set; }

        public Results      NeedleCheckResult       { get; set; }
        public UInt32       NeedleCheckActual       { get; set; }
        public UInt32       NeedleCheckThreshold    { get; set; }

        public Results      NeedleCountResult       { get; set; }
        public UInt32       NeedleCountActual       { get; set; }
        public UInt32       NeedleCountThreshold    { get; set; }

        public Results      LoopCountResult         { get; set; }
        public UInt32       LoopCountActual         { get; set; }
        public UInt32       LoopCountThreshold      { get; set; }

        public Results      TrapCountResult             { get; set; }
        public UInt32       TrapCountActual         { get; set; }
        public UInt32       TrapCountThreshold      { get; set; }

        public Results      SV1CountResult           { get; set; }
        public UInt32       SV1CountActual           { get; set; }
        public UInt32       SV1CountThreshold        { get; set; }

        public Results      SV2CountResult           { get; set; }
        public UInt32       SV2CountActual           { get; set; }
        public UInt32       SV2CountThreshold        { get; set; }

        public Results      SV3CountResult           { get; set; }
        public UInt32       SV3CountActual           { get; set; }
        public UInt32       SV3CountThreshold        { get; set; }

        /// <summary>
        /// Protected, so outside subclasses FromBytes is the way to get an instance. Checks left
        /// unparsed for a version-1 buffer keep NotChecked with zero actual and threshold.
        /// FromBytes always overwrites the Pass default of TotalResult.
        /// </summary>
        protected HS20SystemCheckResult()
        {
            // 初期値
            TotalResult = Results.Pass;
            AnalysisCountResult = Results.NotChecked;
            AnalysisCountActual = 0;
            AnalysisCountThreshold = 0;
            V1CountResult = Results.NotChecked;
            V1CountActual = 0;
            V1CountThreshold = 0;
            V2CountResult = Results.NotChecked;
            V2CountActual = 0;
            V2CountThreshold = 0;
            NeedleCheckResult = Results.NotChecked;
            NeedleCheckActual = 0;
            NeedleCheckThreshold = 0;
            NeedleCountResult = Results.NotChecked;
            NeedleCountActual = 0;
            NeedleCountThreshold = 0;
            LoopCountResult = Results.NotChecked;
            LoopCountActual = 0;
            LoopCountThreshold = 0;
            TrapCountResult = Results.NotChecked;
            TrapCountActual = 0;
            TrapCountThreshold = 0;
            SV1CountResult = Results.NotChecked;
            SV1CountActual = 0;
            SV1CountThreshold = 0;
            SV2CountResult = Results.NotChecked;
            SV2CountActual = 0;
            SV2CountThreshold = 0;
            SV3CountResult = Results.NotChecked;
            SV3CountActual = 0;
            SV3CountThreshold = 0;
        }

        /// <summary>
        /// Layout: version ushort at 0, total result at 2, size at 4, then one block per check in
        /// declaration order. A version-1 buffer must be at least 52 bytes, and any other version
        /// at least 124. A shorter buffer makes BitConverter throw, and no partial result is
        /// returned.
        /// </summary>
        public static HS20SystemCheckResult FromBytes(byte[] bytes)
        {
            // Only null is checked here; an empty or short array reaches BitConverter and throws
            // there.
            if (bytes == null)
            {
                return null;
            }

            HS20SystemCheckResult result = new HS20SystemCheckResult();

            int offset = 0;
            ushort tempUShort = 0;
            short tempShort = 0;
            // 固定値
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            // The version is kept only to decide where parsing stops. Any value other than 1,
            // including 0, is decoded with the full layout.
            int version = tempUShort;
            offset += 2;
            // 合否判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            // The header here differs from the one GetBytes writes: the total result sits between
            // the version and the size field.
            result.TotalResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;

            // AnalysisCount =================================
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            // Unlike the blocks after it, the AnalysisCount block has no size field of its own.
            // The header size at bytes 4-5 precedes it, so it spans bytes 6-15: result at 6,
            // actual at 8, threshold at 12.
            result.AnalysisCountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.AnalysisCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.AnalysisCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // V1Count =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            // Every later block is 12 bytes: a size ushort that is read only to skip it, then the
            // result, the actual and the threshold. V1 spans 16-27, V2 spans 28-39, and
            // NeedleCheck spans 40-51. Offsets are fixed, so a different size value in the buffer
            // does not change where fields are read.
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.V1CountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.V1CountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.V1CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // V2Count =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.V2CountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.V2CountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.V2CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // NeedleCheck =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.NeedleCheckResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測値
            result.NeedleCheckActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.NeedleCheckThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // Decoding stops at byte 52 for version 1. The remaining six checks keep their
            // constructor defaults of NotChecked, 0 and 0.
            if (version == 1)
            {
                // NeedleCountチェック以降は対応していなかったので、利用不可とする
                return result;
            }

            // NeedleCount =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            // From here the blocks are NeedleCount 52-63, LoopCount 64-75, TrapCount 76-87, SV1
            // 88-99, SV2 100-111 and SV3 112-123. Bytes after 124 are ignored.
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.NeedleCountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.NeedleCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.NeedleCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // LoopCount =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.LoopCountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.LoopCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.LoopCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // TrapCount =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.TrapCountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.TrapCountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.TrapCountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // SV1Count =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.SV1CountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.SV1CountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.SV1CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // SV2Count =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.SV2CountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.SV2CountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.SV2CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            // SV3Count =================================
            // 構造体サイズ
            tempUShort = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // 判定結果
            tempShort = BitConverter.ToInt16(bytes, offset);
            result.SV3CountResult = (Results)Enum.ToObject(typeof(Results), tempShort);
            offset += 2;
            // 実測
            result.SV3CountActual = BitConverter.ToUInt32(bytes, offset);
            offset += 4;
            // 閾値
            result.SV3CountThreshold = BitConverter.ToUInt32(bytes, offset);
            offset += 4;

            return result;
        }
    }

    /// <summary>
    /// 装置側から取得された、SystemCheckの実行状態
    /// </summary>
    public class HS20SystemCheckStatus
    {
        /// <summary>
        /// Members after NotExec take the implicit values 1 through 5 in order. Because raw shorts
        /// are cast directly, inserting or reordering a member shifts every later state, and
        /// undefined numbers pass through Enum.ToObject unchanged.
        /// </summary>
        public enum ExecStates : short
        {
            NotExec = 0,   /**< 未実行       */
            Executing,     /**< 実行中       */
            Finished,      /**< 完了         */
            Aborted,       /**< 中断完了     */
            Stopping,      /**< 中断処理中   */
            Stopped,       /**< 中止完了(?)  */
        }

        public ExecStates State { get; set; }
        public UInt16 TotalTime { get; set; }
        public UInt16 RemainTime { get; set; }
        public UInt16 ProgressPercent { get; set; }

        /// <summary>
        /// Layout: a ushort at 0 that is read only to skip it, then State, TotalTime, RemainTime
        /// and ProgressPercent at 2, 4, 6 and 8. The buffer must hold at least 10 bytes; a shorter
        /// one makes BitConverter throw. Bytes after 10 are ignored, and null returns null.
        /// </summary>
        public static HS20SystemCheckStatus FromBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }

            HS20SystemCheckStatus result = new HS20SystemCheckStatus();

            int offset = 0;
            // 固定値
            UInt16 _ = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // State
            short tempShort = BitConverter.ToInt16(bytes, offset);
            result.State = (ExecStates)Enum.ToObject(typeof(ExecStates), tempShort);
            offset += 2;
            // TotalTime
            result.TotalTime = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // RemainTime
            result.RemainTime = BitConverter.ToUInt16(bytes, offset);
            offset += 2;
            // Progress
            result.ProgressPercent = BitConverter.ToUInt16(bytes, offset);
            offset += 2;

            return result;
        }

        /// <summary>
        /// Protected, so outside subclasses instances come from FromBytes. FromBytes overwrites
        /// every default here.
        /// </summary>
        protected HS20SystemCheckStatus()
        {
            // 初期値
            State = ExecStates.NotExec;
            TotalTime = 0;
            RemainTime = 0;
            ProgressPercent = 0;
        }
    }//public class HS20SystemCheckStatus

    /// <summary>
    /// 装置側から取得された、バッチランの実行状態
    /// </summary>
    public class HS20BatchRunStatus
    {
        public BatchRunPhase RunPhase { get; set; }

        public bool EnableBatchRestart { get; set; }

        public UInt16 BatchStartLine { get; set; }

        public UInt16 ExtractCount { get; set; }

        public SignalPolarity ReadySignalPolarity { get; set; }

        public SignalPolarity StartSignalPolarity { get; set; }

        public CarryInPutOffReasons CarryInPutOffReason { get; set; }

        public UInt32 VialPressurizeThreashold { get; set; }

        public UInt32 NeedleFlushPressurizeThreashold { get; set; }

        public bool VialCarryOutAtPowerOn { get; set; }

        public bool VialCoolingAtPowerOn { get; set; }

        public UInt64 CurrentTime { get; set; }

        /// <summary>
        /// Properties not assigned here keep their C# defaults: the two SignalPolarity values hold
        /// the enum value 0, and the two power-on flags are false.
        /// </summary>
        public HS20BatchRunStatus()
        {
            RunPhase = BatchRunPhase.Idle;
            EnableBatchRestart = false;
            BatchStartLine = 0;
            ExtractCount = 0;
            CarryInPutOffReason = CarryInPutOffReasons.None;
            VialPressurizeThreashold = 0;
            NeedleFlushPressurizeThreashold = 0;
            CurrentTime = 0;
        }

        /// <summary>
        /// Updates this instance in place and sets only RunPhase and CurrentTime; every other
        /// property keeps its prior value. The buffer needs at least 44 bytes. A null or shorter
        /// array makes BitConverter throw, and a throw at offset 36 comes after RunPhase was
        /// already changed. Bytes 2-35 are not read here.
        /// </summary>
        internal void FromBytes(byte[] batchStatus)
        {
            int offset = 0;

            UInt16 tempUShort = 0;

            offset = 0;
            tempUShort = BitConverter.ToUInt16(batchStatus, offset);
            // RunPhase is read as an unsigned 16-bit value. Enum.ToObject accepts numbers with no
            // matching member.
            RunPhase = (BatchRunPhase)Enum.ToObject(typeof(BatchRunPhase), tempUShort);

            // The time starts at the fixed offset 36, independent of anything read before it.
            offset = 36;
            UInt32 tempUInt1 = BitConverter.ToUInt32(batchStatus, offset);
            offset += 4;

            UInt32 tempUInt2 = BitConverter.ToUInt32(batchStatus, offset);

            // The first word becomes the high 32 bits and the second the low 32 bits. For example,
            // words 1 and 2 give 0x0000000100000002 = 4294967298. Each word is itself decoded in
            // the machine's byte order.
            UInt64 result = tempUInt1;
            result <<= 32;
            result += tempUInt2;
            CurrentTime = result;
        }
    }
}
