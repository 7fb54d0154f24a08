using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    /// <summary>
    /// <see cref="SlotNoDisplayControl"/>が表示する、ポート名と流路スロット番号
    /// </summary>
    internal interface ISlotNoDisplayControlData
    {
        /// <summary>ポートの表示名</summary>
        string Caption { get; }

        /// <summary>ポートに割り当てられた流路スロット</summary>
        FlowIFSlotNoExternal SlotNo { get; set; }

        /// <summary>SlotNoが設定されたとき発生する（バインドの更新に使う）</summary>
        event EventHandler SlotNoChanged;
    }
}
