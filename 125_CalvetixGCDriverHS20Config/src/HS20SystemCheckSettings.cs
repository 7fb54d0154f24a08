/*
 * Holds maintenance-counter thresholds for the autosampler, plus a needle-check gas pressure, as
 * child integer items whose IDs are the parent ID followed by a suffix. `UpdateByStatus` fills the
 * thresholds from a device counter status, and `SendByHSCtrl` writes them back to the device one
 * counter at a time. `UpdateMetadata` rebuilds the three trap-dependent items (`LoopTrap`,
 * `TrapUnitTimes`, `SV3`) with new availability while keeping their values. `SendByHSCtrl` skips
 * those three items while they are unavailable. The object's own ID is always "SystemCheck"; the
 * parent ID is kept separately for the children and for copies.
 */
using System;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20CtrlNET;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// System Check設定管理クラス
    /// </summary>
    /// <remarks>
    /// <para>【適用モデル】 : All.</para>
    /// </remarks>
    public class HS20SystemCheckSettings : StructDataBase<HS20SystemCheckSettings>
    {
        /// <summary>
        /// 装置動作回数Threshold プロパティ
        /// </summary>
        public IntData OperationTimes { get; private set; }

        /// <summary>
        /// ロード・インジェクト回数Thresholdプロパティ
        /// </summary>
        public IntData LoadInject { get; private set; }

        /// <summary>
        /// Loop・Trapクリーニング回数Thresholdプロパティ
        /// </summary>
        public IntData LoopTrap { get; private set; }

        /// <summary>
        /// 針洗浄確認時ガス圧Thresholdプロパティ
        /// </summary>
        public ConfigSystemCheckNeedleCheckPressureData NeedleCheckPressure { get; private set; }

        /// <summary>
        /// 針洗浄回数Thresholdプロパティ
        /// </summary>
        public IntData NeedleTimes { get; private set; }

        /// <summary>
        /// Loopクリーニング回数Thresholdプロパティ
        /// </summary>
        public IntData LoopUnitTimes { get; private set; }

        /// <summary>
        /// Trapクリーニング回数Thresholdプロパティ
        /// </summary>
        public IntData TrapUnitTimes { get; private set; }

        /// <summary>
        /// SV1動作回数Thresholdプロパティ
        /// </summary>
        public IntData SV1 { get; private set; }

        /// <summary>
        /// SV2動作回数Thresholdプロパティ
        /// </summary>
        public IntData SV2 { get; private set; }

        /// <summary>
        /// SV3動作回数Thresholdプロパティ
        /// </summary>
        public IntData SV3 { get; private set; }

        /// <summary>
        /// Prefix for every child ID, and the value that `CreateChanged` passes back to the
        /// constructor.
        /// </summary>
        private string _parentID = string.Empty;
        /// <summary>
        /// Created once per instance. Its `FixInternalSystemCheckCounter` flag decides whether
        /// `UpdateByStatus` uses fixed thresholds or the device's values.
        /// </summary>
        private HS20OptionalSettings _optionalSettings = new HS20OptionalSettings();

        /// <summary>
        /// <para>System Check設定管理クラスコンストラクタ。</para>
        /// </summary>
        /// <param name="parentID">親IDデータ</param>
        /// <param name="isAvailable">利用可能</param>
        /// <param name="isReadonly">編集不可</param>
        public HS20SystemCheckSettings(string parentID, bool isAvailable, bool isReadonly)
            : base("SystemCheck", ConfigResource.SystemCheck, isAvailable, isReadonly)
        {
            _parentID = parentID;

            // Each counter threshold defaults to 0 with bounds 0 and 999999. For example, parent
            // ID "P" gives "P_OperationTimes".
            OperationTimes = new IntData(parentID + "_OperationTimes", ConfigResource.OperationTimes, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            LoadInject = new IntData(parentID + "_LoadInject", ConfigResource.LoadInject, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            LoopTrap = new IntData(parentID + "_LoopTrap", ConfigResource.LoopTrap, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);

            UnitStrings unitStrings = new UnitStrings();
            // The one non-counter item: it defaults to 50 with a psi unit string and bounds 0 and
            // 970. `UpdateByStatus` and `SendByHSCtrl` never touch it.
            NeedleCheckPressure = new ConfigSystemCheckNeedleCheckPressureData(parentID + "_NeedleCheckPressure", ConfigResource.SystemCheck_NeedleCheckGasPressure, 50, unitStrings.Get(UnitStrings.Eid.Unit_Psi), 0, 970, 1, isAvailable, isReadonly);
            NeedleTimes = new IntData(parentID + "_NeedleTimes", ConfigResource.NeedleTimes, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            LoopUnitTimes = new IntData(parentID + "_LoopUnitTimes", ConfigResource.LoopUnitTimes, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            TrapUnitTimes = new IntData(parentID + "_TrapUnitTimes", ConfigResource.TrapUnitTimes, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            SV1 = new IntData(parentID + "_SV1", ConfigResource.SV1, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            SV2 = new IntData(parentID + "_SV2", ConfigResource.SV2, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            SV3 = new IntData(parentID + "_SV3", ConfigResource.SV3, 0, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
        }

        /// <summary>
        /// 状態取得値から各Thresholdの値を更新する
        /// </summary>
        /// <param name="counterStatus">状態取得値</param>
        public void UpdateByStatus(HS20CounterStatus counterStatus)
        {
            // These three always come from the device status, whatever the option flag says.
            // `Convert.ToInt32` throws `OverflowException` if a status value falls outside the
            // Int32 range.
            OperationTimes.UpdateByIntValue(Convert.ToInt32(counterStatus.AnalysisThreashold));
            LoadInject.UpdateByIntValue(Convert.ToInt32(counterStatus.V1Threashold));
            LoopTrap.UpdateByIntValue(Convert.ToInt32(counterStatus.V2Threashold));

            // With the flag set, the device's needle, loop, trap and SV thresholds are ignored.
            // The counters get 7000 and the valves get 42000.
            if (_optionalSettings.FixInternalSystemCheckCounter)
            {
                NeedleTimes.UpdateByIntValue(7000);
                LoopUnitTimes.UpdateByIntValue(7000);
                TrapUnitTimes.UpdateByIntValue(7000);
                SV1.UpdateByIntValue(42000);
                SV2.UpdateByIntValue(42000);
                SV3.UpdateByIntValue(42000);
            }
            else
            {
                // Without the flag, each remaining threshold is copied from its matching status
                // field.
                NeedleTimes.UpdateByIntValue(Convert.ToInt32(counterStatus.NeedleThreashold));
                LoopUnitTimes.UpdateByIntValue(Convert.ToInt32(counterStatus.LoopThreashold));
                TrapUnitTimes.UpdateByIntValue(Convert.ToInt32(counterStatus.TrapThreashold));
                SV1.UpdateByIntValue(Convert.ToInt32(counterStatus.SV1Threshold));
                SV2.UpdateByIntValue(Convert.ToInt32(counterStatus.SV2Threshold));
                SV3.UpdateByIntValue(Convert.ToInt32(counterStatus.SV3Threshold));
            }
        }

        /// <summary>
        /// 設定値をオートサンプラーへ送信する
        /// </summary>
        /// <param name="hsCtrl">送信先のインターフェイスオブジェクト</param>
        public void SendByHSCtrl(IHSCtrlConsumables hsCtrl)
        {
            // Values within the items' 0 to 999999 range convert to UInt32 without error; a
            // negative value would make `Convert.ToUInt32` throw.
            hsCtrl.SetCounterThreshold(CounterID.Inj, Convert.ToUInt32(OperationTimes.GetIntValue()));
            hsCtrl.SetCounterThreshold(CounterID.V1, Convert.ToUInt32(LoadInject.GetIntValue()));
            // `LoopTrap`, `TrapUnitTimes` and `SV3` are sent only while available;
            // `UpdateMetadata` sets that availability from the trap flag.
            if (LoopTrap.IsAvailable())
            {
                hsCtrl.SetCounterThreshold(CounterID.V2, Convert.ToUInt32(LoopTrap.GetIntValue()));
            }
            hsCtrl.SetCounterThreshold(CounterID.Needle, Convert.ToUInt32(NeedleTimes.GetIntValue()));
            hsCtrl.SetCounterThreshold(CounterID.LoopValve, Convert.ToUInt32(LoopUnitTimes.GetIntValue()));
            if (TrapUnitTimes.IsAvailable())
            {
                hsCtrl.SetCounterThreshold(CounterID.Trap, Convert.ToUInt32(TrapUnitTimes.GetIntValue()));
            }
            hsCtrl.SetCounterThreshold(CounterID.SV1, Convert.ToUInt32(SV1.GetIntValue()));
            hsCtrl.SetCounterThreshold(CounterID.SV2, Convert.ToUInt32(SV2.GetIntValue()));
            if (SV3.IsAvailable())
            {
                hsCtrl.SetCounterThreshold(CounterID.SV3, Convert.ToUInt32(SV3.GetIntValue()));
            }
        }

        /// <summary>
        /// メタデータを更新する.
        /// </summary>
        internal void UpdateMetadata(bool isTrapAvailable)
        {
            // Each trap-dependent item is replaced by a new instance built from its current value,
            // so the setting is kept. `LoopTrap` also requires this object's own availability,
            // while the other two depend on `isTrapAvailable` alone.
            int currentValue = LoopTrap.GetIntValue();
            LoopTrap = new IntData(
                        _parentID + "_LoopTrap",
                        ConfigResource.LoopTrap,
                        0, string.Empty, 0, 999999, 1,
                        isTrapAvailable && this.IsAvailable(),
                        this.IsReadonly(),
                        currentValue);

            currentValue = TrapUnitTimes.GetIntValue();
            TrapUnitTimes = new IntData(
                        _parentID + "_TrapUnitTimes",
                        ConfigResource.TrapUnitTimes,
                        0, string.Empty, 0, 999999, 1,
                        isTrapAvailable, // 機種によって値が変わる項目なので、上位の状態に依存して動かす
                        this.IsReadonly(),
                        currentValue);

            currentValue = SV3.GetIntValue();
            SV3 = new IntData(
                        _parentID + "_SV3",
                        ConfigResource.SV3,
                        0, string.Empty, 0, 999999, 1,
                        isTrapAvailable, // 機種によって値が変わる項目なので、上位の状態に依存して動かす.
                        this.IsReadonly(),
                        currentValue);
        }

        /// <summary>
        /// 指定データの値で自身のインスタンスを生成して返却する
        /// </summary>
        /// <param name="value">生成情報として参照する値</param>
        /// <returns>自身の.</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes `_parentID` instead of `GetID()` because the constructor expects the parent
            // ID and always fixes its own ID to "SystemCheck".
            return CreateChangedWithParams(
               value,
               _parentID,
               this.IsAvailable(),
               this.IsReadonly());
        }
    }
}
