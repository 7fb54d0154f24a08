/*
 * Provides the common-settings panel: model name, IP address, serial number, ROM version, unit ID
 * and pressure unit, all bound through a BindingSource to a CombinedConfigUIData. An ErrorProvider
 * on the same source shows the per-property messages from that data. Any change reported by the
 * binding source raises ModuleConfigDirtyEvent, and SetReadOnlyMode locks fields from the data's
 * flags.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
	public class ConfigCommonUI : DataBindingBaseUI
    {
        private CombinedConfigUIData _data;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorPressureUnit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddress;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;

        internal CombinedConfigUIData BindingData
        {
            set
            {
                // Null is ignored, and in design mode the data source stays the design-time type
                // that InitializeComponent sets.
                if (DesignMode || null == value)
                {
                    return;
                }
                _bindingSource.DataSource = value;
                // This reference is kept for UpdateReadonly, which does nothing until it is set.
                _data = value;
            }
        }

        public event Calvetix.UniversalControl.Types.DirtyEventHandler ModuleConfigDirtyEvent;
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        public void FireModuleConfigDirtyEvent()
        {
            // Raising the event is skipped when nobody has subscribed.
            if (null != this.ModuleConfigDirtyEvent)
            {
                ModuleConfigDirtyEvent();
            }
        }

        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (null != this.LogEntry)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }


        public ConfigCommonUI()
        {
            InitializeComponent();

            CreatePressureUnitCombo();

            // This keeps the IP mask from following the user's regional settings.
            _ultraMaskedEditIPAddress.CultureInfo = CultureInfo.InvariantCulture;
        }

        private void CreatePressureUnitCombo()
        {
            _ultraComboEditorPressureUnit.Items.Clear();

            // The combo lists only the units in the supported list and shows each one by the text
            // from UnitConverter.
            foreach (EnumPressureUnit itemPressureUnit in OptionalSettings.Settings.SupportedPressureUnitTypes)
            {
                _ultraComboEditorPressureUnit.Items.Add(itemPressureUnit, UnitConverter.GetPressureUnitType(itemPressureUnit));
            }
            // This selects the first supported unit until the bound value replaces it.
            _ultraComboEditorPressureUnit.SelectedIndex = 0;
        }

        internal void SetReadOnlyMode()
        {
            UpdateReadonly();
        }

        private void UpdateReadonly()
        {
            if (null == _data)
            {
                return;
            }
            // IP address, serial number and ROM version lock when a device configuration exists or
            // the data is read-only.
            _ultraMaskedEditIPAddress.ReadOnly = (_data.HasDeviceconfig || _data.ReadOnly);
            _ultraTextSerialNumber.ReadOnly = (_data.HasDeviceconfig || _data.ReadOnly);
            _ultraTextRomVersion.ReadOnly = (_data.HasDeviceconfig || _data.ReadOnly);
            // Unit ID and pressure unit stay editable with a device configuration and lock only
            // when the data is read-only.
            _ultraTextUnitID.ReadOnly = _data.ReadOnly;
            _ultraComboEditorPressureUnit.ReadOnly = _data.ReadOnly;
        }

        /// <summary>
        /// Any change the binding source reports marks the configuration dirty, and
        /// CombinedConfigUI relays this.
        /// </summary>
        private void _bindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            this.FireModuleConfigDirtyEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ModelName and the pressure unit are written back on every change. The other text
        /// bindings use the default mode, which writes on validation, and the IP mask takes four
        /// groups of up to three digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigCommonUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboEditorPressureUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorPressureUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelModel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelUnitID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelUnitID.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelUnitID, "_ultraLabelUnitID");
            _ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSerialNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelPressureUnit
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPressureUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            _ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // _ultraTextModel
            // 
            this._ultraTextModel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextUnitID
            // 
            this._ultraTextUnitID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "UnitID", true));
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            // 
            // _ultraTextRomVersion
            // 
            this._ultraTextRomVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RomVersion", true));
            this._ultraTextRomVersion.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.MaxLength = 15;
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            this._ultraTextSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SerialNumber", true));
            this._ultraTextSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            // 
            // _ultraComboEditorPressureUnit
            // 
            this._ultraComboEditorPressureUnit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PumpPressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorPressureUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboEditorPressureUnit, "_ultraComboEditorPressureUnit");
            this._ultraComboEditorPressureUnit.Name = "_ultraComboEditorPressureUnit";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraMaskedEditIPAddress
            // 
            appearance5.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraMaskedEditIPAddress.Appearance = appearance5;
            resources.ApplyResources(this._ultraMaskedEditIPAddress, "_ultraMaskedEditIPAddress");
            this._ultraMaskedEditIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "IPAddress", true));
            this._ultraMaskedEditIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this._ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this._ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            this._ultraMaskedEditIPAddress.Name = "_ultraMaskedEditIPAddress";
            this._ultraMaskedEditIPAddress.PromptChar = ' ';
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(CombinedConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // ConfigCommonUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraMaskedEditIPAddress);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this._ultraComboEditorPressureUnit);
            this.Controls.Add(_ultraLabelPressureUnit);
            this.Controls.Add(_ultraLabelModel);
            this.Controls.Add(this._ultraTextModel);
            this.Controls.Add(this._ultraTextUnitID);
            this.Controls.Add(_ultraLabelUnitID);
            this.Controls.Add(this._ultraTextRomVersion);
            this.Controls.Add(_ultraLabelSerialNumber);
            this.Controls.Add(_ultraLabelRomVersion);
            this.Controls.Add(this._ultraTextSerialNumber);
            this.Name = "ConfigCommonUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorPressureUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
