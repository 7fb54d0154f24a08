/*
 * Shows one numeric command as a name label, a text box, a unit label and a Submit button.
 * Initialize binds the text box's Text two-way to the view model's Value and hooks
 * BindingComplete. Each edit is therefore converted and pushed to the view model, then judged by
 * valueBinding_BindingComplete. That handler sets the view model's error flag, shows an error icon
 * beside the box, and enables Submit only while no error is flagged. Submit sends the view model's
 * XML, and incoming responses are forwarded to the same view model.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default direct UI class with doble type for Calvetix.GCUCDriverDomain.ICommandDouble.</para>
    /// <para lang="ja">Calvetix.GCUCDriverDomain.ICommandDouble専用デフォルト即時制御UI</para>
    /// </summary>
    public partial class DefaultDirectUIDouble : UserControl, IUICommandDesigner
    {
        #region field

        /// <summary>
        /// Reset from the view model on every Initialize, so the ID setter's value does not survive
        /// an UpdateViewModel.
        /// </summary>
        private string _id;

        private IDirectControlViewModel _viewModel;

        #endregion

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        public DefaultDirectUIDouble()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para lang="en">Consructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">ViewModel</para><para lang="ja">ViewModel</para></param>
        public DefaultDirectUIDouble(IDirectControlViewModel viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        /// <summary>
        /// <para lang="en">Update ViewModel.</para>
        /// <para lang="ja">ViewModel更新</para>
        /// </summary>
        /// <param name="viewModel"><para lang="en">ViewModel</para><para lang="ja">ViewModel</para></param>
        public void UpdateViewModel(IDirectControlViewModel viewModel)
        {
            this.Initialize(viewModel);
        }

        private void Initialize(IDirectControlViewModel viewModel)
        {
            this._viewModel = viewModel;

            this._id = this._viewModel.ID;

            // With formatting on and OnPropertyChanged, each keystroke is pushed into Value; text
            // that fails conversion is reported to the BindingComplete handler as an Exception
            // state.
            Binding binding = new Binding(
                        "Text",
                        this._viewModel,
                        "Value",
                        true,
                        DataSourceUpdateMode.OnPropertyChanged);

            // The handler is attached to this new binding only; the binding cleared from a
            // previous Initialize is dropped together with its handler.
            binding.BindingComplete += this.valueBinding_BindingComplete;
            this._txValue.DataBindings.Clear();
            this._txValue.DataBindings.Add(binding);

            this._lbKey.Text = this._viewModel.DisplayName;

            IDirectControlViewModelDouble doubleViewModel = viewModel as IDirectControlViewModelDouble;
            // A view model that is not the double kind leaves the unit label empty.
            this._lbUnit.Text = (doubleViewModel != null) ? doubleViewModel.Unit : string.Empty;

            // Enabled
            this.DataBindings.Clear();
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");
        }

        /// <summary>
        /// Runs after each transfer of the value between the text box and the view model.
        /// </summary>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // This only raises the flag. Once InErrorState is true, this handler never sets it
            // back to false, and nothing is recorded while the view model is disabled.
            if(this._viewModel.InErrorState == false && this._viewModel.Enabled == true)
            {
                this._viewModel.InErrorState = (e.BindingCompleteState != BindingCompleteState.Success);
            }

            // A failed conversion, such as typing abc, shows the view model's range text. Any
            // other state shows the binding's own ErrorText, which on success is normally empty
            // and clears the icon.
            string errorText = (e.BindingCompleteState != BindingCompleteState.Exception) ? e.ErrorText : this._viewModel.GetRangeDisplayInfo();
            this._errorProvider.SetError(e.Binding.Control, errorText);

            // Submit follows the error flag after every completed binding.
            this._buttonSubmit.Enabled = !this._viewModel.InErrorState;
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
        /// Shares the button's Enabled with valueBinding_BindingComplete, so the next completed
        /// binding reassigns whatever this setter wrote.
        /// </summary>
        public bool ReadOnly
        {
            get { return !this._buttonSubmit.Enabled; }
            set { this._buttonSubmit.Enabled = !value; }
        }
        #endregion

        private void _buttonSubmit_Click(object sender, EventArgs e)
        {
            this._viewModel.SendXML();
        }
    }
}
