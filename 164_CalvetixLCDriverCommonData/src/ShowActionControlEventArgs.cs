/*
 * Carries the action control to show and its caption for a status tile's ShowActionControl event.
 * Handlers read both through get-only properties that are set only in this constructor.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// ActionControl表示通知のEventArgs
    /// </summary>
    public class ShowActionControlEventArgs : EventArgs
    {
        /// <summary>
        /// 表示するActionControl
        /// </summary>
        public IStatusPanelActionBase ActionControl { get; }

        /// <summary>表示するActionControlのキャプション</summary>
        public string Caption { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="actionControl">表示するActionControl</param>
        /// <param name="caption">表示するActionControlのキャプション</param>
        public ShowActionControlEventArgs(IStatusPanelActionBase actionControl, string caption)
        {
            // Both values are stored without checks, so a null control or caption goes to handlers
            // unchanged.
            ActionControl = actionControl;
            Caption = caption;
        }
    }
}
