/*
 * Wraps a single EnumTileState value as event data, so that a tile state change can be raised
 * through an ordinary EventArgs-based event.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    ///  タイル状態遷移通知引数クラス
    /// </summary>
    public class ChangedTileStateEventArgs : EventArgs
    {
        #region [Property(Public)]

        /// <summary>
        /// タイル状態
        /// </summary>
        public EnumTileState State { get; set; }

        #endregion

        #region [Method(Public)]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="state">タイル状態</param>
        public ChangedTileStateEventArgs(EnumTileState state)
        {
            // Stored unchanged, and the public setter lets a handler overwrite it.
            State = state;
        }

        #endregion
    }
}
