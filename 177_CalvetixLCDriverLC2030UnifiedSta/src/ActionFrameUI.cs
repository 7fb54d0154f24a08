/*
 * A self-sizing window that hosts one action control at a time. An item UI supplies its control
 * through CreateControl, can ask the window to close through its Close event, and can veto closing
 * by the user through CanClose. A tile action is hosted as it is, without either hook. Callers
 * check CanShow after AddControl, because a failed add returns early and leaves the previous
 * content in place.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// アクションのユーザーコントロールを載せて表示するウインドウです。
    /// AddControl で内容を登録し、CanShow が true のときだけ表示できます。
    /// </summary>
    public class ActionFrameUI : Form
    {
        /// <summary>
        /// Remembered so that closing can be vetoed and the Close subscription undone later; only
        /// the item-UI overload sets it.
        /// </summary>
        private IUCGenericItemUI _itemUI;

        /// <summary>
        /// 登録したアクションが画面を持つ場合に true になります。
        /// </summary>
        public bool CanShow { get; set; }

        public ActionFrameUI()
        {
            // GrowAndShrink makes the window follow the hosted control's size in both directions.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(ActionFrameUI_FormClosing);
            this.FormClosed += new FormClosedEventHandler(ActionFrameUI_FormClosed);
        }

        /// <summary>
        /// アクションの画面を登録します。画面を作れない場合は CanShow が false になります。
        /// </summary>
        public void AddControl(IUCGenericItemUI itemUI, string controlTitle = "")
        {
            Control ctl = itemUI.CreateControl() as Control;
            if (ctl == null)
            {
                this.CanShow = false;
                return;
            }

            this.CanShow = true;
            // Clearing first keeps exactly one hosted control, so calling AddControl again
            // replaces the content.
            this.Controls.Clear();
            this.Controls.Add(ctl);
            this.BackColor = ctl.BackColor;
            // A null or empty title falls back to the item's Caption.
            this.Text = string.IsNullOrEmpty(controlTitle) ? itemUI.Caption : controlTitle;

            // アクション側からの終了要求でウインドウを閉じる
            IUCGenericItemObjectClosedEvent closed = itemUI as IUCGenericItemObjectClosedEvent;
            if (closed != null)
            {
                // Subscribed only when the item implements the close-event interface; this handler
                // is removed again in FormClosed.
                closed.Close += new CloseEventHandler(itemUI_Close);
            }
            this._itemUI = itemUI;
        }

        /// <summary>
        /// タイルのアクション画面を登録します。コントロールでない場合は CanShow が false になります。
        /// </summary>
        public void AddControl(ITilePanelActionBase tileAction, string controlTitle = "")
        {
            Control ctl = tileAction as Control;
            if (ctl == null)
            {
                this.CanShow = false;
                return;
            }

            this.CanShow = true;
            this.Controls.Clear();
            this.Controls.Add(ctl);
            this.BackColor = ctl.BackColor;
            this.Text = controlTitle;
        }

        private void itemUI_Close()
        {
            this.Close();
        }

        private void ActionFrameUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // アクションが閉じられない状態なら閉じる操作を取り消す
            if (_itemUI != null && e.CloseReason == CloseReason.UserClosing && !_itemUI.CanClose())
            {
                e.Cancel = true;
            }
        }

        private void ActionFrameUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing here drops the item's reference back to this closed window.
            IUCGenericItemObjectClosedEvent closed = _itemUI as IUCGenericItemObjectClosedEvent;
            if (closed != null)
            {
                closed.Close -= new CloseEventHandler(itemUI_Close);
            }
        }
    }
}
