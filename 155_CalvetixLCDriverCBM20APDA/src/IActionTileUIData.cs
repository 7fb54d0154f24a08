using System;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// ActionTileUIData用の関数を定義します
    /// </summary>
    public interface IActionTileUIData : IDisposable
    {
        /// <summary> 説明表示を要求したときに発生するイベント </summary>
        event EventHandler<ShowHelpEventArgs> RequestToShowHelp;
    }
}
