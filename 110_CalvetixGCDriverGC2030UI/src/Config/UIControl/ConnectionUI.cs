/*
 * Binds a GC communication-settings view model to three editors: an option set for the
 * communication type, a combo box for the serial number and a masked edit for the IP address.
 * UpdateViewModel finds the settings struct and its three child view models by IDs taken from a
 * new GCCommunicationSettings. It then runs one Setup method per child, and each one binds its
 * control or hides it when the child was not found. The value bindings write back on every
 * property change and report to valueBinding_BindingComplete. That handler keeps the serial-number
 * and IP view models' error flags and the ErrorProvider icon up to date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    /// <summary>
    /// GCとの通信接続設定UIクラス。
    /// </summary>
    public class ConnectionUI : UserControl, IIDDataUIDesigner
    {
        /// <summary>
        /// Set through the ID property or by UpdateViewModel, which copies viewModel.ID only after
        /// the settings struct is found.
        /// </summary>
        private string _id;

        private IViewModelStruct _communicationViewModel;

        private IViewModelPossibleString _commTypeViewModel;
        private IViewModelString _serialNoViewModel;
        private IPAddressViewModelWrap _ipAddressViewModel;

        /// <summary>
        /// Created once in the constructor and handed to view models through SetRangeUpdatableUI,
        /// so the same updater object is reused on every rebind.
        /// </summary>
        private UltraOptionSetRangeUpdater _updaterCommTypeUI;
        private UltraComboRangeUpdater _updaterSerialNoUI;

        private bool _isReadOnly;

        private System.ComponentModel.IContainer components;
        private UltraOptionSet _radioButton;
        private UltraMaskedEdit _mskTextIPAddress;
        private UltraComboEditor _cmbSerialNo;
        private ErrorProvider _errorProvider;
        private FlowLayoutPanel _pnlSettings;
        private UltraLabel _lbCommType;

        #region Properties
        /// <summary>
        /// The getter is derived from the option set's visibility, so SetupCommunicationType hiding
        /// the option set for a missing view model also makes this report true, even though the
        /// label is not shown then.
        /// </summary>
        public bool CommTypeReadOnly
        {
            get { return !this._radioButton.Visible; }
            set
            {
                this._radioButton.Visible = !value;
                this._lbCommType.Visible = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new ConnectionUI
        /// </summary>
        public ConnectionUI()
        {
            // This call is required by the Windows Forms designer.
            InitializeComponent();
            // Goes through the ReadOnly setter, so the control starts Enabled.
            this.ReadOnly = false;

            this._updaterCommTypeUI = new UltraOptionSetRangeUpdater(this._radioButton);
            this._updaterSerialNoUI = new UltraComboRangeUpdater(this._cmbSerialNo);
        }
        #endregion

        private void SetupCommunicationType()
        {
            this._radioButton.Visible = this._commTypeViewModel != null;

            if (this._commTypeViewModel == null)
            {
                return;
            }

            // The designer adds two items, USB and TCPIP. With a three-entry range table only two
            // captions are replaced; with a one-entry table the second item keeps its designer
            // text "IP address:".
            var displayCount = Math.Min(this._radioButton.Items.Count, this._commTypeViewModel.RangeTable.Count);

            for (var i = 0; i < displayCount; i++)
            {
                this._radioButton.Items[i].DisplayText = this._commTypeViewModel.RangeTable[i].Value + ":";
            }

            var valueBinding = new Binding("Value", this._commTypeViewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += valueBinding_BindingComplete;
            // Clearing first lets UpdateViewModel run again without adding a second binding to the
            // same property, which WinForms rejects with an exception; it also drops the Enabled
            // binding added below.
            this._radioButton.DataBindings.Clear();
            this._radioButton.DataBindings.Add(valueBinding);

            // 親から描画能な領域の通知の仕組み
            var viewModelAsPossibleString = this._commTypeViewModel as IViewModelPossibleString;
            if (viewModelAsPossibleString != null)
            {
                viewModelAsPossibleString.SetRangeUpdatableUI(this._updaterCommTypeUI);
            }

            // The plain Add overload does not format values and writes back on validation, unlike
            // the Value binding above.
            this._radioButton.DataBindings.Add("Enabled", this._commTypeViewModel, "Enabled");

            this._lbCommType.DataBindings.Clear();
            // The label shows DisplayValue and is the only visible editor part when the type is
            // read-only.
            this._lbCommType.DataBindings.Add("Text", this._commTypeViewModel, "DisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);

            // Readonly is read once here rather than bound, so later changes on the view model are
            // not reflected until the next UpdateViewModel.
            this.CommTypeReadOnly = this._commTypeViewModel.Readonly;
        }

        private void SetupSerialNo()
        {
            this._cmbSerialNo.Visible = this._serialNoViewModel != null;
            if (this._serialNoViewModel == null)
            {
                return;
            }

            // Removes the Value, Enabled and ReadOnly bindings from an earlier call before they
            // are added again.
            this._cmbSerialNo.DataBindings.Clear();

            var valueBinding = new Binding("Value", this._serialNoViewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += valueBinding_BindingComplete;
            this._cmbSerialNo.DataBindings.Add(valueBinding);

            // 親から描画能な領域の通知の仕組み
            var viewModelAsPossibleString = this._serialNoViewModel as IViewModelPossibleString;
            if (viewModelAsPossibleString != null)
            {
                viewModelAsPossibleString.SetRangeUpdatableUI(this._updaterSerialNoUI);
            }

            this._cmbSerialNo.DataBindings.Add("Enabled", this._serialNoViewModel, "Enabled");
            this._cmbSerialNo.DataBindings.Add("ReadOnly", this._serialNoViewModel, "Readonly");
            this._cmbSerialNo.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
        }

        private void SetupIpAddress()
        {
            this._mskTextIPAddress.Visible = this._ipAddressViewModel != null;
            if (this._ipAddressViewModel == null)
            {
                return;
            }

            // Removes the Value, Enabled and ReadOnly bindings from an earlier call before they
            // are added again.
            this._mskTextIPAddress.DataBindings.Clear();

            var valueBinding = new Binding("Value", this._ipAddressViewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += valueBinding_BindingComplete;
            this._mskTextIPAddress.DataBindings.Add(valueBinding);

            this._mskTextIPAddress.DataBindings.Add("Enabled", this._ipAddressViewModel, "Enabled");
            this._mskTextIPAddress.DataBindings.Add("ReadOnly", this._ipAddressViewModel, "Readonly");
        }

        /// <summary>
        /// Shared by all three Value bindings, but only the serial-number and IP branches act, so a
        /// completion from the communication-type option set changes nothing.
        /// </summary>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (this._serialNoViewModel != null && e.Binding.Control == this._cmbSerialNo)
            {
                // enableのときだけ判定すると、ReadOnlyになる直前で、buggyになる
                // 対策として、上の値がErrorであればErrorのままにしておく
                if (this._serialNoViewModel.InErrorState == false
                    && this._serialNoViewModel.Enabled == true)
                {
                    // The error flag is only set from here, never cleared: once InErrorState is
                    // true the guard above skips this line until other code resets it.
                    this._serialNoViewModel.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
                }

                // DataError shows the binding's ErrorText. Success normally carries an empty
                // ErrorText, which clears the ErrorProvider icon. Exception shows the view model's
                // range text instead of the exception message.
                var message = e.BindingCompleteState != BindingCompleteState.Exception
                            ? e.ErrorText
                            : this._serialNoViewModel.GetRangeDisplayInfo();
                this._errorProvider.SetError(e.Binding.Control, message);
            }

            if (this._ipAddressViewModel != null && e.Binding.Control == this._mskTextIPAddress)
            {
                // enableのときだけ判定すると、ReadOnlyになる直前で、buggyになる
                // 対策として、上の値がErrorであればErrorのままにしておく
                if (this._ipAddressViewModel.InErrorState == false
                    && this._ipAddressViewModel.Enabled == true)
                {
                    this._ipAddressViewModel.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
                }

                var message = e.BindingCompleteState != BindingCompleteState.Exception
                            ? e.ErrorText
                            : this._ipAddressViewModel.GetRangeDisplayInfo();
                this._errorProvider.SetError(e.Binding.Control, message);
            }
        }

        #region IIDDataUI (自分自身)のインタフェースの実装
        /// <summary>
        /// IDを返す
        /// </summary>
        public string ID { get { return this._id; } set { this._id = value; } }

        /// <summary>
        /// 表示のための文字列を返します
        /// </summary>
        public string DisplayString { get { return string.Empty; } }
        #endregion

        #region IIDDataUIDesigner (編集可能化)のインタフェースの実装
        /// <summary>
        /// 読み取り専用であるか否か
        /// </summary>
        public bool ReadOnly
        {
            get { return this._isReadOnly; }
            set
            {
                this._isReadOnly = value;
                // Disabling this UserControl disables every child editor together, independent of
                // each child's own Enabled binding.
                this.Enabled = !value;
            }
        }
        #endregion

        #region IDDataUIDesigner (ViewModelの登録)のインタフェースの実装
        /// <summary>
        /// Hides the control and returns when the argument is not a struct view model or contains
        /// no communication-settings struct; the earlier child view models and bindings are then
        /// left as they were.
        /// </summary>
        public void UpdateViewModel(IViewModel viewModel)
        {
            var vm = viewModel as IViewModelStruct;

            if (vm == null)
            {
                // process abnormal
                this.Visible = false;
                return;
            }

            // The instance is built only to read the IDs of the settings struct and its three
            // fields.
            var communicationSettings = new GCCommunicationSettings();
            var id = communicationSettings.CommunicationType.GetID();
            var idPortName = communicationSettings.IdentifySerialNo.GetID();
            var idIPAddress = communicationSettings.IPAddress.GetID();

            var viewModelFinder = new ViewModelFindService();
            this._communicationViewModel = viewModelFinder.Find(communicationSettings.GetID(), vm) as IViewModelStruct;
            if (this._communicationViewModel == null)
            {
                this.Visible = false;
                return;
            }

            this._id = viewModel.ID;
            this.Visible = true;

            // comm type
            this._commTypeViewModel = viewModelFinder.Find(id, vm) as IViewModelPossibleString;
            this.SetupCommunicationType();

            // serial no
            this._serialNoViewModel = viewModelFinder.Find(idPortName, vm) as IViewModelString;
            this.SetupSerialNo();

            // ip address
            var ipAddressViewModel = viewModelFinder.Find(idIPAddress, vm) as IViewModelString;
            // A found string view model is wrapped before binding; a missing one leaves the field
            // null so SetupIpAddress hides the masked edit.
            this._ipAddressViewModel = ipAddressViewModel != null
                                     ? new IPAddressViewModelWrap(ipAddressViewModel)
                                     : null;
            this.SetupIpAddress();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The option-set DataValues "USB" and "TCPIP" are the values the Value binding exchanges
        /// with the communication-type view model. The IP masked edit is edited as a string with
        /// its literal dots included.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._radioButton = new UltraOptionSet();
            this._mskTextIPAddress = new UltraMaskedEdit();
            this._cmbSerialNo = new UltraComboEditor();
            this._errorProvider = new ErrorProvider(this.components);
            this._lbCommType = new UltraLabel();
            this._pnlSettings = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._pnlSettings.SuspendLayout();
            this.SuspendLayout();
            //
            // _radioButton
            //
            this._radioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._radioButton.ItemOrigin = new System.Drawing.Point(0, 5);
            valueListItem1.DataValue = "USB";
            valueListItem1.DisplayText = "USB:";
            valueListItem2.DataValue = "TCPIP";
            valueListItem2.DisplayText = "IP address:";
            this._radioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._radioButton.ItemSpacingVertical = 12;
            this._radioButton.Location = new System.Drawing.Point(3, 0);
            this._radioButton.Margin = new Padding(0);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(96, 60);
            this._radioButton.TabIndex = 0;
            //
            // _mskTextIPAddress
            //
            this._mskTextIPAddress.DisplayMode = MaskMode.IncludeLiteralsWithPadding;
            this._mskTextIPAddress.EditAs = EditAsType.String;
            this._mskTextIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            this._mskTextIPAddress.Location = new System.Drawing.Point(3, 30);
            this._mskTextIPAddress.Name = "_mskTextIPAddress";
            this._mskTextIPAddress.Size = new System.Drawing.Size(155, 19);
            this._mskTextIPAddress.TabIndex = 2;
            this._mskTextIPAddress.Text = "...";
            //
            // _cmbSerialNo
            //
            this._cmbSerialNo.Location = new System.Drawing.Point(3, 3);
            this._cmbSerialNo.Name = "_cmbSerialNo";
            this._cmbSerialNo.Size = new System.Drawing.Size(155, 21);
            this._cmbSerialNo.TabIndex = 1;
            //
            // _errorProvider
            //
            this._errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            //
            // _lbCommType
            //
            this._lbCommType.Location = new System.Drawing.Point(3, 11);
            this._lbCommType.Name = "_lbCommType";
            this._lbCommType.Size = new System.Drawing.Size(96, 23);
            this._lbCommType.TabIndex = 3;
            this._lbCommType.Text = "IP address";
            //
            // _pnlSettings
            //
            this._pnlSettings.Controls.Add(this._cmbSerialNo);
            this._pnlSettings.Controls.Add(this._mskTextIPAddress);
            this._pnlSettings.Location = new System.Drawing.Point(105, 3);
            this._pnlSettings.Name = "_pnlSettings";
            this._pnlSettings.Size = new System.Drawing.Size(182, 54);
            this._pnlSettings.TabIndex = 4;
            //
            // ConnectionUI
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._pnlSettings);
            this.Controls.Add(this._lbCommType);
            this.Controls.Add(this._radioButton);
            this.Name = "ConnectionUI";
            this.Size = new System.Drawing.Size(290, 60);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._pnlSettings.ResumeLayout(false);
            this._pnlSettings.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
