/*
 * A settings dialog lets the user choose a relay option, four inlets, four detectors, an AFT model
 * and two oven flags, and writes each change into a shared view model. Callers construct the form
 * and then call Initialize before showing it. Initialize fills each combo from an enum with
 * localized text and selects the view model's current value. It subscribes the change handlers
 * only after that, so the initial selection is never written back. Every handler clears the error
 * provider first. OK closes only when the view model validates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class CustomDemoForm : Form
    {
        /// <summary>
        /// Assigned only by Initialize; the OK handler is wired in InitializeComponent and reads
        /// this, so Initialize must run before the user can click OK.
        /// </summary>
        private GCHSPostAutoConfigViewModel _viewModel;

        /// <summary>
        /// One helper per inlet slot, Inj1 to Inj4, each bound to its combo, the shared error
        /// provider and the view model.
        /// </summary>
        private readonly List<DemoUICtrlEvent<InjNo, InjModel>> _injUI = new List<DemoUICtrlEvent<InjNo, InjModel>>();

        /// <summary>
        /// Same pattern for detector slots Det1 to Det4.
        /// </summary>
        private readonly List<DemoUICtrlEvent<DetNo, DetModel>> _detUI = new List<DemoUICtrlEvent<DetNo, DetModel>>();

        private IContainer components;

        private UltraCheckEditor _chkUseSAT;

        private UltraComboEditor _cmbAFT;

        private UltraComboEditor _cmbDet4;

        private UltraComboEditor _cmbDet3;

        private UltraComboEditor _cmbDet2;

        private UltraComboEditor _cmbDet1;

        private UltraComboEditor _cmbInlet4;

        private UltraComboEditor _cmbInlet3;

        private UltraComboEditor _cmbInlet2;

        private UltraComboEditor _cmbInlet1;

        private Infragistics.Win.Misc.UltraLabel _lbAFT;

        private Infragistics.Win.Misc.UltraLabel _lbDET4;

        private Infragistics.Win.Misc.UltraLabel _lbDET3;

        private Infragistics.Win.Misc.UltraLabel _lbDET1;

        private Infragistics.Win.Misc.UltraLabel _lbDet2;

        private Infragistics.Win.Misc.UltraLabel _lbINJ4;

        private Infragistics.Win.Misc.UltraLabel _lbINJ3;

        private Infragistics.Win.Misc.UltraLabel _lbINJ2;

        private Infragistics.Win.Misc.UltraLabel _lbINJ1;

        private Infragistics.Win.Misc.UltraButton _btOK;

        private Infragistics.Win.Misc.UltraButton _btCancel;

        private ErrorProvider _errorProvider;

        private UltraCheckEditor _chkOvenCRG;

        private UltraComboEditor _cmbRelays;

        private Infragistics.Win.Misc.UltraLabel _lbRelays;

        /// <summary>
        /// <see cref="CustomDemoForm"/> のデフォルトコンストラクタ
        /// </summary>
        public CustomDemoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds every value of enum T to the combo as a key/text pair and preselects initValue.
        /// Display text comes from the resource provider by enum type name and value name, falling
        /// back to the value name when the lookup is empty.
        /// </summary>
        private void SetUpDataSource<T>(UltraComboEditor combobox, T initValue) where T : struct
        {
            var provider = new DefaultEnumResourceProvider(GC2030PostAutoConfigResources.ResourceManager);
            var valueTexts = new List<KeyValuePair<T, string>>();
            // T is only constrained to struct, so a non-enum T makes Enum.GetValues throw.
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                var text = provider.Get(typeof(T).Name, value.ToString());
                // Guarantees every pair has non-null text, which the selection check below relies
                // on.
                text = string.IsNullOrEmpty(text) ? value.ToString() : text;
                valueTexts.Add(new KeyValuePair<T, string>(value, text));
            }
            combobox.DataSource = valueTexts;
            combobox.DisplayMember = "Value";
            combobox.ValueMember = "Key";
            // Matches by name string because a struct-constrained T cannot be compared with ==.
            var initSelectPair = valueTexts.FirstOrDefault(one => one.Key.ToString() == initValue.ToString());
            // A null Value can only be the default pair returned when nothing matched. For
            // example, if initValue's name is absent from the enum list, index 0 is selected
            // instead of IndexOf returning -1.
            combobox.SelectedIndex = initSelectPair.Value == null? 0 : valueTexts.IndexOf(initSelectPair);
        }

        /// <summary>
        /// Loads current values from the view model into every control and then attaches the change
        /// handlers. Call it once, since a second call would add duplicate helpers and handlers.
        /// </summary>
        internal void Initialize(GCHSPostAutoConfigViewModel viewModel)
        {
            _viewModel = viewModel;

            //Set relay control
            var relay = _viewModel.GetRelay();
            SetUpDataSource(_cmbRelays, relay);
            // Subscribed after SetUpDataSource has set SelectedIndex, so loading the initial value
            // does not trigger an Update.
            _cmbRelays.ValueChanged += _cmbRelays_ValueChanged;

            _injUI.Add(new DemoUICtrlEvent<InjNo, InjModel>(InjNo.Inj1, _cmbInlet1, _errorProvider, _viewModel));
            _injUI.Add(new DemoUICtrlEvent<InjNo, InjModel>(InjNo.Inj2, _cmbInlet2, _errorProvider,_viewModel));
            _injUI.Add(new DemoUICtrlEvent<InjNo, InjModel>(InjNo.Inj3, _cmbInlet3, _errorProvider, _viewModel));
            _injUI.Add(new DemoUICtrlEvent<InjNo, InjModel>(InjNo.Inj4, _cmbInlet4, _errorProvider, _viewModel));

            _detUI.Add(new DemoUICtrlEvent<DetNo, DetModel>(DetNo.Det1, _cmbDet1, _errorProvider, _viewModel));
            _detUI.Add(new DemoUICtrlEvent<DetNo, DetModel>(DetNo.Det2, _cmbDet2, _errorProvider, _viewModel));
            _detUI.Add(new DemoUICtrlEvent<DetNo, DetModel>(DetNo.Det3, _cmbDet3, _errorProvider, _viewModel));
            _detUI.Add(new DemoUICtrlEvent<DetNo, DetModel>(DetNo.Det4, _cmbDet4, _errorProvider, _viewModel));

            var fpc = _viewModel.GetAFTModel();
            SetUpDataSource(_cmbAFT, fpc);
            _cmbAFT.ValueChanged += _cmbAFT_ValueChanged;

            _chkOvenCRG.Checked = _viewModel.GetUseCRG();
            _chkOvenCRG.CheckedChanged += _chkOvenCRG_CheckedChanged;

            _chkUseSAT.Checked = _viewModel.GetUseSAT();
            _chkUseSAT.CheckedChanged += _chkUseSAT_CheckedChanged;
        }

        private void _chkOvenCRG_CheckedChanged(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            _viewModel.UpdateOvenCRG(_chkOvenCRG.Checked);
        }

        private void _cmbRelays_ValueChanged(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            // With ValueMember set to Key, the item's data value is the enum itself; any other
            // value is ignored without updating.
            var value = _cmbRelays.SelectedItem.DataValue;
            if (!(value is OptionRelay))
            {
                return;
            }
            _viewModel.Update((OptionRelay)value);
        }

        private void _cmbAFT_ValueChanged(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            var value = _cmbAFT.SelectedItem.DataValue;
            if (!(value is AFTModel))
            {
                return;
            }
            _viewModel.Update((AFTModel)value);
        }

        private void _chkUseSAT_CheckedChanged(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            _viewModel.UpdateUseSAT(_chkUseSAT.Checked);
        }

        private void _btOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and the error icon sits on the OK button until the
            // next control change clears it.
            if (!_viewModel.Validate())
            {
                _errorProvider.SetError(_btOK, CombinedAutoConfigUIResource.Error_DemoSetings);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CustomDemoForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 anywhere on the form opens the auto-configuration help topic.
            GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_AutoConfig);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The error provider was created with this container, so it is disposed here as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only: it wires the OK, Cancel and help handlers, while the value-change
        /// handlers are attached later in Initialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            this._chkUseSAT = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._cmbAFT = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbDet4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbDet3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbDet2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbDet1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbInlet4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbInlet3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbInlet2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._cmbInlet1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._lbAFT = new Infragistics.Win.Misc.UltraLabel();
            this._lbDET4 = new Infragistics.Win.Misc.UltraLabel();
            this._lbDET3 = new Infragistics.Win.Misc.UltraLabel();
            this._lbDET1 = new Infragistics.Win.Misc.UltraLabel();
            this._lbDet2 = new Infragistics.Win.Misc.UltraLabel();
            this._lbINJ4 = new Infragistics.Win.Misc.UltraLabel();
            this._lbINJ3 = new Infragistics.Win.Misc.UltraLabel();
            this._lbINJ2 = new Infragistics.Win.Misc.UltraLabel();
            this._lbINJ1 = new Infragistics.Win.Misc.UltraLabel();
            this._btOK = new Infragistics.Win.Misc.UltraButton();
            this._btCancel = new Infragistics.Win.Misc.UltraButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._chkOvenCRG = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._lbRelays = new Infragistics.Win.Misc.UltraLabel();
            this._cmbRelays = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._chkUseSAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbAFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._chkOvenCRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbRelays)).BeginInit();
            this.SuspendLayout();
            // 
            // _chkUseSAT
            // 
            this._chkUseSAT.Location = new System.Drawing.Point(38, 214);
            this._chkUseSAT.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._chkUseSAT.Name = "_chkUseSAT";
            this._chkUseSAT.Size = new System.Drawing.Size(200, 30);
            this._chkUseSAT.TabIndex = 93;
            this._chkUseSAT.Text = "Use satellite oven";
            // 
            // _cmbAFT
            // 
            this._cmbAFT.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbAFT.Location = new System.Drawing.Point(575, 408);
            this._cmbAFT.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbAFT.Name = "_cmbAFT";
            this._cmbAFT.Size = new System.Drawing.Size(240, 28);
            this._cmbAFT.TabIndex = 91;
            // 
            // _cmbDet4
            // 
            this._cmbDet4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbDet4.Location = new System.Drawing.Point(575, 334);
            this._cmbDet4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbDet4.Name = "_cmbDet4";
            this._cmbDet4.Size = new System.Drawing.Size(240, 28);
            this._cmbDet4.TabIndex = 90;
            // 
            // _cmbDet3
            // 
            this._cmbDet3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbDet3.Location = new System.Drawing.Point(575, 294);
            this._cmbDet3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbDet3.Name = "_cmbDet3";
            this._cmbDet3.Size = new System.Drawing.Size(240, 28);
            this._cmbDet3.TabIndex = 89;
            // 
            // _cmbDet2
            // 
            this._cmbDet2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbDet2.Location = new System.Drawing.Point(575, 254);
            this._cmbDet2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbDet2.Name = "_cmbDet2";
            this._cmbDet2.Size = new System.Drawing.Size(240, 28);
            this._cmbDet2.TabIndex = 88;
            // 
            // _cmbDet1
            // 
            this._cmbDet1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbDet1.Location = new System.Drawing.Point(575, 213);
            this._cmbDet1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbDet1.Name = "_cmbDet1";
            this._cmbDet1.Size = new System.Drawing.Size(240, 28);
            this._cmbDet1.TabIndex = 87;
            // 
            // _cmbInlet4
            // 
            this._cmbInlet4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbInlet4.Location = new System.Drawing.Point(575, 140);
            this._cmbInlet4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbInlet4.Name = "_cmbInlet4";
            this._cmbInlet4.Size = new System.Drawing.Size(240, 28);
            this._cmbInlet4.TabIndex = 86;
            // 
            // _cmbInlet3
            // 
            this._cmbInlet3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbInlet3.Location = new System.Drawing.Point(575, 99);
            this._cmbInlet3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbInlet3.Name = "_cmbInlet3";
            this._cmbInlet3.Size = new System.Drawing.Size(240, 28);
            this._cmbInlet3.TabIndex = 85;
            // 
            // _cmbInlet2
            // 
            this._cmbInlet2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbInlet2.Location = new System.Drawing.Point(575, 58);
            this._cmbInlet2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbInlet2.Name = "_cmbInlet2";
            this._cmbInlet2.Size = new System.Drawing.Size(240, 28);
            this._cmbInlet2.TabIndex = 84;
            // 
            // _cmbInlet1
            // 
            this._cmbInlet1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbInlet1.Location = new System.Drawing.Point(575, 18);
            this._cmbInlet1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbInlet1.Name = "_cmbInlet1";
            this._cmbInlet1.Size = new System.Drawing.Size(240, 28);
            this._cmbInlet1.TabIndex = 83;
            // 
            // _lbAFT
            // 
            this._lbAFT.Location = new System.Drawing.Point(432, 414);
            this._lbAFT.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbAFT.Name = "_lbAFT";
            this._lbAFT.Size = new System.Drawing.Size(133, 30);
            this._lbAFT.TabIndex = 82;
            this._lbAFT.Text = "AFT: ";
            // 
            // _lbDET4
            // 
            this._lbDET4.Location = new System.Drawing.Point(432, 340);
            this._lbDET4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbDET4.Name = "_lbDET4";
            this._lbDET4.Size = new System.Drawing.Size(133, 30);
            this._lbDET4.TabIndex = 81;
            this._lbDET4.Text = "Detector4: ";
            // 
            // _lbDET3
            // 
            this._lbDET3.Location = new System.Drawing.Point(432, 300);
            this._lbDET3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbDET3.Name = "_lbDET3";
            this._lbDET3.Size = new System.Drawing.Size(133, 30);
            this._lbDET3.TabIndex = 80;
            this._lbDET3.Text = "Detector3: ";
            // 
            // _lbDET1
            // 
            this._lbDET1.Location = new System.Drawing.Point(432, 219);
            this._lbDET1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbDET1.Name = "_lbDET1";
            this._lbDET1.Size = new System.Drawing.Size(133, 30);
            this._lbDET1.TabIndex = 79;
            this._lbDET1.Text = "Detector1: ";
            // 
            // _lbDet2
            // 
            this._lbDet2.Location = new System.Drawing.Point(432, 260);
            this._lbDet2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbDet2.Name = "_lbDet2";
            this._lbDet2.Size = new System.Drawing.Size(133, 30);
            this._lbDet2.TabIndex = 78;
            this._lbDet2.Text = "Detector2: ";
            // 
            // _lbINJ4
            // 
            this._lbINJ4.Location = new System.Drawing.Point(432, 146);
            this._lbINJ4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbINJ4.Name = "_lbINJ4";
            this._lbINJ4.Size = new System.Drawing.Size(133, 30);
            this._lbINJ4.TabIndex = 77;
            this._lbINJ4.Text = "Inlet4: ";
            // 
            // _lbINJ3
            // 
            this._lbINJ3.Location = new System.Drawing.Point(432, 105);
            this._lbINJ3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbINJ3.Name = "_lbINJ3";
            this._lbINJ3.Size = new System.Drawing.Size(133, 30);
            this._lbINJ3.TabIndex = 76;
            this._lbINJ3.Text = "Inlet3: ";
            // 
            // _lbINJ2
            // 
            this._lbINJ2.Location = new System.Drawing.Point(432, 64);
            this._lbINJ2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbINJ2.Name = "_lbINJ2";
            this._lbINJ2.Size = new System.Drawing.Size(133, 30);
            this._lbINJ2.TabIndex = 75;
            this._lbINJ2.Text = "Inlet2: ";
            // 
            // _lbINJ1
            // 
            this._lbINJ1.Location = new System.Drawing.Point(432, 24);
            this._lbINJ1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbINJ1.Name = "_lbINJ1";
            this._lbINJ1.Size = new System.Drawing.Size(133, 30);
            this._lbINJ1.TabIndex = 74;
            this._lbINJ1.Text = "Inlet1: ";
            // 
            // _btOK
            // 
            this._btOK.Location = new System.Drawing.Point(505, 483);
            this._btOK.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(125, 34);
            this._btOK.TabIndex = 94;
            this._btOK.Text = "OK";
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(690, 483);
            this._btCancel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(125, 34);
            this._btCancel.TabIndex = 95;
            this._btCancel.Text = "Cancel";
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _chkOvenCRG
            // 
            this._chkOvenCRG.Location = new System.Drawing.Point(38, 20);
            this._chkOvenCRG.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._chkOvenCRG.Name = "_chkOvenCRG";
            this._chkOvenCRG.Size = new System.Drawing.Size(200, 30);
            this._chkOvenCRG.TabIndex = 0;
            this._chkOvenCRG.Text = "Use oven CRG";
            // 
            // _lbRelays
            // 
            this._lbRelays.Location = new System.Drawing.Point(38, 105);
            this._lbRelays.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._lbRelays.Name = "_lbRelays";
            this._lbRelays.Size = new System.Drawing.Size(122, 34);
            this._lbRelays.TabIndex = 1;
            this._lbRelays.Text = "Relays:";
            // 
            // _cmbRelays
            // 
            this._cmbRelays.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._cmbRelays.Location = new System.Drawing.Point(170, 99);
            this._cmbRelays.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this._cmbRelays.Name = "_cmbRelays";
            this._cmbRelays.Size = new System.Drawing.Size(220, 28);
            this._cmbRelays.TabIndex = 64;
            // 
            // CustomDemoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 543);
            this.Controls.Add(this._chkOvenCRG);
            this.Controls.Add(this._cmbRelays);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._lbRelays);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._chkUseSAT);
            this.Controls.Add(this._cmbAFT);
            this.Controls.Add(this._cmbDet4);
            this.Controls.Add(this._cmbDet3);
            this.Controls.Add(this._cmbDet2);
            this.Controls.Add(this._cmbDet1);
            this.Controls.Add(this._cmbInlet4);
            this.Controls.Add(this._cmbInlet3);
            this.Controls.Add(this._cmbInlet2);
            this.Controls.Add(this._cmbInlet1);
            this.Controls.Add(this._lbAFT);
            this.Controls.Add(this._lbDET4);
            this.Controls.Add(this._lbDET3);
            this.Controls.Add(this._lbDET1);
            this.Controls.Add(this._lbDet2);
            this.Controls.Add(this._lbINJ4);
            this.Controls.Add(this._lbINJ3);
            this.Controls.Add(this._lbINJ2);
            this.Controls.Add(this._lbINJ1);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomDemoForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Settings";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CustomDemoForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._chkUseSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbAFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbDet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbInlet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._chkOvenCRG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmbRelays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
