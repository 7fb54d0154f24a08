/*
 * Hosts a scrolling flow panel that lists one control per data item, followed by one control per
 * command. UpdateUI asks the factory for both sets of controls, stores them in the two lists and
 * calls ConstructUI. ConstructUI refills the panel from those lists and disposes any previously
 * shown control the factory did not hand back.
 */
using Calvetix.GCGenericUI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default UI control class for direct control.</para>
    /// <para lang="ja">即時制御専用デフォルトUIコントロールクラス</para>
    /// </summary>
    public partial class DefaultUIDirectControl : UserControl, IRootDataUIDirectControl
    {
        #region field

        /// <summary>
        /// Together with _commandUIs, this defines what the panel shows after the next ConstructUI;
        /// data controls are always placed before command controls.
        /// </summary>
        private List<IIDDataUI> _dataUIs = new List<IIDDataUI>();
        private List<IUICommand> _commandUIs = new List<IUICommand>();

        /// <summary>
        /// Default factory, replaced by the one passed to the second constructor.
        /// </summary>
        private IIDDataCommandUIFactory _factory = new DefaultIDDataCommandUIFactory();

        #endregion

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        public DefaultUIDirectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="factory"><para lang="en">Factory</para><para lang="ja">ファクトリー</para></param>
        public DefaultUIDirectControl(IIDDataCommandUIFactory factory)
            : this()
        {
            this._factory = factory;
        }

        private void ConstructUI()
        {
            // The current children are copied first because Clear empties the collection that the
            // dispose check below needs to walk.
            List<Control> oldControls = new List<Control>();
            foreach (Control one in this._flowLayoutPanel.Controls)
            {
                oldControls.Add(one);
            }

            this._flowLayoutPanel.Controls.Clear();

            // Controls that are not reused by the new lists are released.
            foreach (Control one in oldControls)
            {
                // Reused controls stay alive and are re-added below. Example: the panel holds A
                // and B, the new data list is [B] and the command list is [C]; A is disposed and
                // the panel ends as B, C.
                if (!this._dataUIs.Contains(one as IIDDataUI) && !this._commandUIs.Contains(one as IUICommand))
                {
                    one.Dispose();
                }
            }

            // Added in list order, so the flow layout follows the order the factory returned.
            foreach (IIDDataUI oneUI in this._dataUIs)
            {
                UserControl oneControl = (oneUI as UserControl);
                this._flowLayoutPanel.Controls.Add(oneControl);
            }

            foreach (IUICommand oneUI in this._commandUIs)
            {
                UserControl oneControl = (oneUI as UserControl);
                this._flowLayoutPanel.Controls.Add(oneControl);
            }
        }

        #region IRootDataUIDirectControl

        /// <summary>
        /// <para lang="en">Update UI.</para>
        /// <para lang="ja">UI更新</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">Any viewmodel.</para><para lang="ja">ViewModel</para></param>
        /// <param name="commandViewModel"><para lang="en">ViewModels of command.</para><para lang="ja">コマンドのViewModel</para></param>
        public void UpdateUI(Calvetix.GCGenericUI.IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Both lists are rebuilt on every call, so earlier entries never carry over unless the
            // factory returns the same control objects again.
            List<IIDDataUI> dataUIs = this._factory.Create(viewModel);

            this._dataUIs.Clear();
            dataUIs.ForEach(one => this._dataUIs.Add(one));

            List<IUICommand> commandUIs = this._factory.Create(commandViewModel);

            this._commandUIs.Clear();
            commandUIs.ForEach(one => this._commandUIs.Add(one));

            this.ConstructUI();
        }
        #endregion
    }
}
