namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// タイルボタンの表示状態変更イベントデータクラス。
    /// </summary>
    public class ActionStateChangedEventArgs : System.EventArgs
    {
        #region プロパティ

        /// <summary>
        /// 変更対象のボタン
        /// </summary>
        public Calvetix.LCDriver.LC2030.UnifiedStatus.StatusTileAction.EnumCommnadType ChangedAction { get; set; }

        /// <summary>
        /// ボタンの有効・無効
        /// True：有効　False：無効
        /// </summary>
        public bool IsEbabled { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="action">変更対象のボタン</param>
        /// <param name="isEbabled">有効・無効</param>
        public ActionStateChangedEventArgs(StatusTileAction.EnumCommnadType action, bool isEbabled)
        {
            // Only stores what it is given; the action value is not checked against the enum, so
            // any cast integer passes through unchanged.
            this.ChangedAction = action;
            // False means the button should be disabled; listeners apply this flag directly to the
            // tile button.
            this.IsEbabled = isEbabled;
        }

        #endregion
    }
}
