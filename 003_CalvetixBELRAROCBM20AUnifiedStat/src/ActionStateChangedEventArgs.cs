/*
 * Carries one status tile command type and a flag saying whether that command's button is enabled,
 * both set by the constructor and still writable through public setters.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// ActionStateChangedEventArgs
    /// </summary>
    public class ActionStateChangedEventArgs : EventArgs
    {
        #region [Property(Public)]

        /// <summary>
        /// Command Type
        /// </summary>
        public StatusTileAction.EnumCommnadType ChangedAction { get; set; }

        /// <summary>
        /// ステータスタイルアクションのボタンの表示状態
        /// </summary>
        public bool IsEbabled { get; set; }

        #endregion

        #region [Method(Public)]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="action">イベントタイプ</param>
        /// <param name="isEbabled">ステータスタイルアクションのボタンの表示状態</param>
        public ActionStateChangedEventArgs(StatusTileAction.EnumCommnadType action, bool isEbabled)
        {
            // Both values are stored as passed. Nothing checks that the flag fits the command.
            ChangedAction = action;
            IsEbabled = isEbabled;
        }

        #endregion

    }
}
