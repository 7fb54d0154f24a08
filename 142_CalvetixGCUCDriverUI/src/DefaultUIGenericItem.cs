/*
 * Frames command controls in a panel above a Close button. One constructor wraps a single control
 * and grows the item to fit it. Another stacks a list of command controls top to bottom and
 * remembers the tab item that Close should notify.
 */
using Calvetix.UniversalControl;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Generic item user control.</para>
    /// <para lang="ja">汎用アイテムユーザーコントロール</para>
    /// </summary>
    public partial class DefaultUIGenericItem : UserControl, IUCIFBase
    {
        /// <summary>
        /// Set only by the list constructor; while it is null, the Close button does nothing.
        /// </summary>
        private IGenericItemCommandUI _parentItem;

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        public DefaultUIGenericItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="control"><para lang="en">User controls.</para><para lang="ja">ユーザーコントロール</para></param>
        public DefaultUIGenericItem(UserControl control)
            : this()
        {
            this._pnlParent.Controls.Add(control);

            // The size only grows. Example: with the default height 282 and a button height of 23,
            // a 300-pixel control gives 323, while a 100-pixel control leaves 282.
            this.Height = this.Height < (control.Height + this._btClose.Height) ? (control.Height + this._btClose.Height) : this.Height;
            this.Width = this.Width < control.Width ? control.Width : this.Width;
        }

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="parentItem"><para lang="en">Tab item.</para><para lang="ja">タブアイテム</para></param>
        /// <param name="uiCommands"><para lang="en">List of IUICommand.</para><para lang="ja">IUICommandのリスト</para></param>
        public DefaultUIGenericItem(IGenericItemCommandUI parentItem, List<IUICommand> uiCommands)
            : this()
        {
            this._parentItem = parentItem;
            // Running vertical position: each control starts at the previous one's Bottom, so the
            // controls stack with no gap.
            int top = 0;

            foreach (IUICommand one in uiCommands)
            {
                UserControl oneUI = (one as UserControl);

                // Entries that are not a UserControl are skipped and do not move the position.
                if (oneUI != null)
                {
                    oneUI.Top = top;
                    this._pnlParent.Controls.Add(oneUI);

                    top = oneUI.Bottom;
                }
            }

        }

        #region event handler

        private void _btClose_Click(object sender, System.EventArgs e)
        {
            if (this._parentItem != null)
            {
                this._parentItem.CloseUI();
            }
        }
        #endregion
    }
}
