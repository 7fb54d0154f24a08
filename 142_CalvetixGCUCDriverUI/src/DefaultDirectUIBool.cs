/*
 * Shows one on/off command as a check box with a Submit button. A view model, given at
 * construction or through UpdateViewModel, holds all the state. The check box's Checked is bound
 * two-way to the view model's Value, and the whole control's Enabled follows the view model's
 * Enabled. Pressing Submit asks the view model to send its XML, and responses passed to
 * ReceiveResponseXML go straight to the same view model, so a view model must be set before either
 * is used.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{

    /// <summary>
    /// <para lang="en">Default direct button class.</para>
    /// <para lang="ja">デフォルト即時制御ボタンクラス</para>
    /// </summary>
    public partial class DefaultDirectUIBool : UserControl, IUICommandDesigner
    {
        #region field

        /// <summary>
        /// Copied from the view model on each Initialize, so a value written through the ID setter
        /// lasts only until the next UpdateViewModel.
        /// </summary>
        private string _id;

        private IDirectControlViewModel _viewModel;

        #endregion

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター.</para>
        /// </summary>
        public DefaultDirectUIBool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター.</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">ViewModel</para><para lang="ja">ViewModel</para></param>
        public DefaultDirectUIBool(IDirectControlViewModel viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        #region method

        /// <summary>
        /// <para lang="en">Update ViewMode.</para>
        /// <para lang="ja">ViewModelの更新</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">Direct control ViewModel.</para><para lang="ja">即時制御ViewModel</para></param>
        public void UpdateViewModel(IDirectControlViewModel viewModel)
        {
            this.Initialize(viewModel);
        }
        #endregion

        /// <summary>
        /// Shared by the constructor and UpdateViewModel; a null view model fails with a
        /// NullReferenceException when ID is read.
        /// </summary>
        private void Initialize(IDirectControlViewModel viewModel)
        {
            this._viewModel = viewModel;

            this._id = this._viewModel.ID;

            // Formatting is on and the mode is OnPropertyChanged, so ticking the box writes Value
            // at once instead of waiting for focus to leave.
            Binding binding = new Binding(
                        "Checked",
                        this._viewModel,
                        "Value",
                        true,
                        DataSourceUpdateMode.OnPropertyChanged);

            // Old bindings are cleared first because WinForms rejects a second binding to the same
            // property, which would make a repeated UpdateViewModel throw.
            this._checkBoxValue.DataBindings.Clear();
            this._checkBoxValue.DataBindings.Add(binding);

            // Replaces the designer's placeholder caption with the command's display name.
            this._checkBoxValue.Text = this._viewModel.DisplayName;

            // Enabled
            this.DataBindings.Clear();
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

        /// <summary>
        /// Affects only the Submit button; the check box stays editable while the control itself is
        /// enabled.
        /// </summary>
        public bool ReadOnly
        {
            get { return !this._buttonSubmit.Enabled; }
            set { this._buttonSubmit.Enabled = !value; }
        }

        #endregion

        #region event handler

        private void _buttonSubmit_Click(object sender, EventArgs e)
        {
            this._viewModel.SendXML();
        }
        #endregion
    }
}
