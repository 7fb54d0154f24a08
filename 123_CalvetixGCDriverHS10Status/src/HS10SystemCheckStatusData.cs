/*
 * Holds the system-check status as data items: state, total and remaining seconds, progress
 * percent and a finished flag. Instances start with defaults or are read from XML. UpdateByStatus
 * then refreshes them on each frame from an HS10SystemCheckStatus, and CreateViewModel turns them
 * into minutes and display text. IsInRun reads State and ProgressPercent. UpdateByStatus therefore
 * writes both of those before calling it. Finished is derived from the previous frame's ready flag
 * and is not copied from the device.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// システムチェック状態のクラス。
    /// </summary>
    public class HS10SystemCheckStatusData : StructDataBase<HS10SystemCheckStatusData>
    {
        #region  フィールド

        /// <summary>ステータスデータ ID</summary>
        public static readonly string DATA_ID = "HS10SystemCheckStatus";

        /// <summary>
        /// Default in seconds for both total and remaining time, at creation and as the XML
        /// fallback.
        /// </summary>
        private const int SystemCheckTotalTime = 30;

        /// <summary>
        /// Divisor that turns seconds into minutes in CreateViewModel.
        /// </summary>
        private const double _SEC_IN_MIN = 60d;

        /// <summary>
        /// Upper limit passed for ProgressPercent and the bound IsInRun treats as complete.
        /// </summary>
        private const int _PROGRESS_MAX = 100;

        #endregion

        #region 構築

        /// <summary>
        /// Initialzie must run first because every property is null until it creates them.
        /// </summary>
        public HS10SystemCheckStatusData() : base(DATA_ID, StatusResource.HS10SystemCheckStatus, true, true) {
            this.Initialzie();
        }

        /// <summary>
        /// システムチェック状態のXMLデータから作成するコンストラクタ。
        /// </summary>
        /// <param name="statusXML">システムチェック状態のXMlデータ</param>
        public HS10SystemCheckStatusData(string statusXML) : base(DATA_ID, StatusResource.HS10SystemCheckStatus, true, true) {
            this.Initialzie();
            // XElement.Parse throws on malformed XML.
            XElement xElement = XElement.Parse(statusXML);

            // When the root is the status element itself, the method returns here, so the 30 s
            // fallback below is not applied on this path.
            if (xElement.Name.LocalName == DATA_ID) {
                this.UpdataByXElement(xElement);
                return;
            }

            // Otherwise only a direct child named DATA_ID is read; if it is absent, the defaults
            // stay.
            XElement xHeadspace = xElement.Element(DATA_ID);
            if (xHeadspace != null)
                this.UpdataByXElement(xHeadspace);

            // Resets both values only when both are zero or less; for example, 0 and 0 from XML
            // become 30 and 30, while 0 and 12 are kept.
            if ((this.TotalTimeInSec.GetIntValue() <= 0) && (this.RemainTimeInSec.GetIntValue() <= 0)) {
                this.TotalTimeInSec.UpdateByIntValue(SystemCheckTotalTime);
                this.RemainTimeInSec.UpdateByIntValue(SystemCheckTotalTime);
            }
        }

        /// <summary>
        /// Creates every property with its resource label and unit; the times start at 30 s and
        /// progress starts at 0.
        /// </summary>
        private void Initialzie() {
            IEnumResourceProvider enumResourceProvider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            UnitStrings units = new UnitStrings();

            // State's display names come from StatusResource through the default enum provider.
            this.State = new EnumData("SystemCheck_State", StatusResource.SystemCheck_State, typeof(HS10SystemCheckStatus.ExecStates), enumResourceProvider, true, true);
            this.TotalTimeInSec = new IntData("SystemCheck_TotalTimeSec", StatusResource.SystemCheck_TotalTime, SystemCheckTotalTime, units.Get(UnitStrings.Eid.Unit_s), 0, int.MaxValue, 1, true, true);
            this.RemainTimeInSec = new IntData("SystemCheck_RemainTimeInSec", StatusResource.SystemCheck_RemainTimeInSec, SystemCheckTotalTime, units.Get(UnitStrings.Eid.Unit_s), 0, int.MaxValue, 1, true, true);
            this.ProgressPercent = new IntData("SystemCheck_ProgressPercent", StatusResource.SystemCheck_ProgressPercent, 0, units.Get(UnitStrings.Eid.Unit_Percent), 0, _PROGRESS_MAX, 1, true, true);
            this.Finished = new BoolData("SystemCheck_Finished", StatusResource.SystemCheck_Finished, false, true, true);
        }

        /// <summary>
        /// Ignores elements not named DATA_ID. For each held item it reads the child with the same
        /// ID, and it skips items whose child is missing or whose value cannot be created from XML,
        /// so unknown children have no effect.
        /// </summary>
        private void UpdataByXElement(XElement xelement) {
            if (xelement.Name.LocalName != DATA_ID)
                return;

            foreach (IIDData data in this) {
                XElement xElement = xelement.Element(data.GetID());
                if (xElement == null)
                    continue;

                IValueXelementCreator creator = data.GetValue() as IValueXelementCreator;
                if (creator == null)
                    continue;

                IValueAbstruct val;
                creator.TryCreateChanged(xElement, out val);

                if (val != null)
                    data.Update(val);
            }
        }

        #endregion

        #region プロパティ

        public EnumData State { get; private set; }

        public IntData TotalTimeInSec { get; private set; }

        public IntData RemainTimeInSec { get; private set; }

        public IntData ProgressPercent { get; private set; }

        public BoolData Finished { get; private set; }

        #endregion

        /// <summary>
        /// このインスタンスの内部情報から、ViewModelを作成して値を返す。
        /// </summary>
        public ExtSysCheckStatus CreateViewModel() {
            // Seconds become fractional minutes; for example, 90 s gives 1.5.
            double remainTime = (Convert.ToDouble(this.RemainTimeInSec.GetIntValue()) / _SEC_IN_MIN);
            double totalTime = (Convert.ToDouble(this.TotalTimeInSec.GetIntValue()) / _SEC_IN_MIN);
            IValue value = this.State.GetValue() as IValue;
            // NotExec shows an empty status text, so the state list always holds exactly one entry,
            // possibly with an empty value.
            string state = (value != null && this.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>() != HS10SystemCheckStatus.ExecStates.NotExec)
                               ? this.State.GetDisplayValue(value)
                               : string.Empty;
            List<KeyValuePair<string, string>> stateList = !string.IsNullOrEmpty(state)
                                                                ? new List<KeyValuePair<string, string>>() {new KeyValuePair<string, string>(StatusResource.HS10Status, state)}
                                                                : new List<KeyValuePair<string, string>>() {new KeyValuePair<string, string>(StatusResource.HS10Status, string.Empty)};
            int progress = this.ProgressPercent.GetIntValue();
            // A check that is executing but reports no progress yet is shown as 1 % so the display
            // visibly advances.
            if ((progress <= 0) && (this.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>() == HS10SystemCheckStatus.ExecStates.Executing)) {
                progress = 1;
            }
            // This flag depends only on the Executing state, unlike IsInRun, so Executing at 100 %
            // gives true here but false from IsInRun.
            var isInRun = this.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>() == HS10SystemCheckStatus.ExecStates.Executing;
            // Only the Aborted state is reported as an error stop.
            var isErrorStop = this.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>() == HS10SystemCheckStatus.ExecStates.Aborted;
            var isFinished = this.Finished.GetBoolValue();

            return new ExtSysCheckStatus(totalTime, remainTime, progress, stateList, isInRun, isErrorStop, isFinished);
        }
        /// <summary>
        /// システムチェックのステータス、完了状態情報を更新する
        /// </summary>
        /// <param name="systemCheckStatus">被更新データ</param>
        /// <param name="isSystemCheckReady">前フレームのシステムチェック完了状態</param>
        public void UpdateByStatus(HS10SystemCheckStatus systemCheckStatus, bool isSystemCheckReady) {
            // State and progress must be written before IsInRun is called below, so that the
            // decision uses this frame's values.
            this.State.Update(systemCheckStatus.State);
            this.RemainTimeInSec.UpdateByIntValue((int)systemCheckStatus.RemainTime);
            this.ProgressPercent.UpdateByIntValue((int)systemCheckStatus.ProgressPercent);
            // When not running, the total is set to the fixed value 4 rather than the reported
            // total; for example, Executing at 50 % keeps the device total, while Finished gives
            // 4.
            int time = !this.IsInRun()
                    ? 4
                    : (int)systemCheckStatus.TotalTime;
            this.TotalTimeInSec.UpdateByIntValue(time);

            // Finished is true only on the update where the state first reaches Finished, Stopped
            // or Aborted while the previous frame was not ready, so it signals the transition
            // rather than a lasting state.
            var isfinish = !isSystemCheckReady &&
                ((systemCheckStatus.State == HS10SystemCheckStatus.ExecStates.Finished) ||
                 (systemCheckStatus.State == HS10SystemCheckStatus.ExecStates.Stopped) ||
                 (systemCheckStatus.State == HS10SystemCheckStatus.ExecStates.Aborted));

            this.Finished.UpdateByBoolValue(isfinish);
        }
        /// <summary>
        /// ステージ中の装置で実行中かの判定
        /// </summary>
        public bool IsInRun() {
            // Both branches together return true only for Executing with progress below 100,
            // including zero or negative; Stopped at 50 % or Executing at 100 % gives false.
            var state = this.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>();
            int progress = this.ProgressPercent.GetIntValue();
            // Executing with no progress counts as running, matching the 1 % shown by
            // CreateViewModel.
            if ((progress <= 0) && (state == HS10SystemCheckStatus.ExecStates.Executing)) {
                return true;
            }
            // Progress of exactly 100 counts as not running even while Executing.
            if ((0 < progress) && (progress < _PROGRESS_MAX)
                && (state == HS10SystemCheckStatus.ExecStates.Executing)) {
                return true;
            }
            return false;
        }
    }
}
