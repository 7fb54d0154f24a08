using System;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default direct UI class.</para>
    /// <para lang="ja">デフォルト即時制御UI</para>
    /// </summary>
    public partial class DefaultDirectUI : UserControl, IUICommandDesigner
    {
        #region field

        private string _id;

        private IDirectControlViewModel _viewModel;
        #endregion

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        public DefaultDirectUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">ViewModel</para><para lang="ja">ViewModel</para></param>
        public DefaultDirectUI(IDirectControlViewModel viewModel)
            : this()
        {
            this.UpdateViewModel(viewModel);
        }

        /// <summary>
        /// <para lang="en">Update ViewModel.</para>
        /// <para lang="ja">ViewModel更新</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">ViewModel</para><para lang="ja">ViewModel</para></param>
        public void UpdateViewModel(IDirectControlViewModel viewModel)
        {
            this._viewModel = viewModel;

            // Copied once. A later ID set changes only this control, not the view model.
            this._id = this._viewModel.ID;
            this._labelDisplayName.Text = viewModel.DisplayName;

            // Enabled
            this.DataBindings.Clear();
            // This control binds only Enabled. It has no value field, so nothing is validated
            // before sending.
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");
        }

        #region IUICommandDesigner

        /// <summary>
        /// <para lang="en">Receive responseXML.</para>
        /// <para lang="ja">responseXMLを受信.</para>
        /// </summary>
        /// <param name="responseXML"><para lang="en">XML</para><para lang="ja">XML</para></param>
        public void ReceiveResponseXML(string responseXML)
        {
            this._viewModel.ReceiveXML(responseXML);
        }

        /// <summary>
        /// <para lang="en">ID.</para>
        /// <para lang="ja">ID.</para>
        /// </summary>
        public string ID
        {
            set { this._id = value; }
            get { return this._id; }
        }

        /// <summary>
        /// <para lang="en">Display string.</para>
        /// <para lang="ja">表示される文字</para>
        /// </summary>
        public string DisplayString
        {
            get { return this._buttonSubmit.Text; }
        }

        public bool ReadOnly
        {
            get { return !this._buttonSubmit.Enabled; }
            set { this._buttonSubmit.Enabled = !value; }
        }
        #endregion

        private void _buttonSubmit_Click(object sender, EventArgs e)
        {
            // Sends the command as it stands. No argument is taken from the screen.
            this._viewModel.SendXML();
        }
    }
}
