/*
 * Groups three consumable counter thresholds, each an integer from 0 to 999999 that defaults to
 * 8000. SendByHSCtrl pushes them to the instrument's counters through IHS10CtrlConsumables. Child
 * IDs are built by prefixing the parent ID, and CreateChanged hands that same parent ID back when
 * it rebuilds the structure.
 */
using System;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// System Check Settingsクラス
    /// </summary>
    public class HS10SystemCheckSettings : StructDataBase<HS10SystemCheckSettings>
    {
        /// <summary>
        /// Switching Valveのカウンター閾値
        /// </summary>
        public IntData SwitchingValveTimes { get; private set; }

        /// <summary>
        /// Needleのカウンター閾値
        /// </summary>
        public IntData NeedleTimes { get; private set; }

        /// <summary>
        /// Loop Unitのカウンター閾値
        /// </summary>
        public IntData LoopUnitTimes { get; private set; }

        /// <summary>
        /// 親ID
        /// </summary>
        private string _parentID = string.Empty;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="parentID">親ID</param>
        /// <param name="isAvailable">有効/無効を表すbool値</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        public HS10SystemCheckSettings(string parentID, bool isAvailable, bool isReadonly)
            : base("SystemCheck", ConfigResource.SystemCheck, isAvailable, isReadonly)
        {
            this._parentID = parentID;
            // With parent "HS1" the child IDs become "HS1_SwitchingValveTimes", "HS1_NeedleTimes"
            // and "HS1_LoopUnitTimes".
            this.SwitchingValveTimes = new IntData(parentID + "_SwitchingValveTimes", ConfigResource.SwitchingValveTimes, 8000, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            this.NeedleTimes = new IntData(parentID + "_NeedleTimes", ConfigResource.NeedleTimes, 8000, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
            this.LoopUnitTimes = new IntData(parentID + "_LoopUnitTimes", ConfigResource.LoopUnitTimes, 8000, string.Empty, 0, 999999, 1, isAvailable, isReadonly);
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the stored parent ID and this instance's current flags, which match the three
            // constructor arguments.
            return base.CreateChangedWithParams(value, this._parentID, base.IsAvailable(), base.IsReadonly());
        }

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrlのインタフェース</param>
        public void SendByHSCtrl(IHS10CtrlConsumables hsCtrl)
        {
            // Unlike the per-property config items, this writes all three thresholds without
            // checking read-only or availability. The switching valve count goes to counter V1.
            // Convert.ToUInt32 throws OverflowException if any value is negative.
            hsCtrl.SetCounterThreshold(HS10Definitions.CounterID.V1, Convert.ToUInt32(this.SwitchingValveTimes.GetIntValue()));
            hsCtrl.SetCounterThreshold(HS10Definitions.CounterID.Needle, Convert.ToUInt32(this.NeedleTimes.GetIntValue()));
            hsCtrl.SetCounterThreshold(HS10Definitions.CounterID.SampleLoop, Convert.ToUInt32(this.LoopUnitTimes.GetIntValue()));
        }
    }
}
