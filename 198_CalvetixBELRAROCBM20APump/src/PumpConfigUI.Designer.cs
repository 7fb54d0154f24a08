namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class PumpConfigUI
    {
        /// <summary>
        /// Component designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Cleans up the resources in use.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code.
        /// <summary>
        /// Designer support method.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPort;
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelUnitLabel;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoid;
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel ultraLabel1;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel ultraLabel2;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidValve;
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn Type = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.BELRARO.CBM20A.Pump.PumpConfigUI));
			this._ultraComboValveType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraTextValveUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraCheckMobilePhaseMixing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraTextValveSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraDataSourceValveType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraButtonSystemCheck = new Infragistics.Win.Misc.UltraButton();
			_ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelUnitLabel = new Infragistics.Win.Misc.UltraLabel();
			_ultraPanelSolenoid = new Infragistics.Win.Misc.UltraPanel();
			ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelSolenoidValve = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanelCommon.ClientArea.SuspendLayout();
			this._ultraPanelCommon.SuspendLayout();
			this._ultraPanelGeneral.ClientArea.SuspendLayout();
			this._ultraPanelGeneral.SuspendLayout();
			_ultraPanelSolenoid.ClientArea.SuspendLayout();
			_ultraPanelSolenoid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboValveType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveUnitID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckMobilePhaseMixing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveSerialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraDataSourceValveType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraPanelCommon.ClientArea
			// 
			this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
			this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
			this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
			this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPort);
			this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
			this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
			this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
			this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitLabel);
			this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelPort);
			this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
			resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
			// 
			// _ultraPanelGeneral.ClientArea
			// 
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheck);
			this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraPanelSolenoid);
			resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
			// 
			// _ultraLabelModel
			// 
			resources.ApplyResources(appearance2, "appearance2");
			_ultraLabelModel.Appearance = appearance2;
			resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
			_ultraLabelModel.Name = "_ultraLabelModel";
			// 
			// _ultraLabelPort
			// 
			resources.ApplyResources(appearance4, "appearance4");
			_ultraLabelPort.Appearance = appearance4;
			resources.ApplyResources(_ultraLabelPort, "_ultraLabelPort");
			_ultraLabelPort.Name = "_ultraLabelPort";
			// 
			// _ultraLabelSerialNumber
			// 
			resources.ApplyResources(appearance5, "appearance5");
			_ultraLabelSerialNumber.Appearance = appearance5;
			resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
			_ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
			// 
			// _ultraLabelRomVersion
			// 
			resources.ApplyResources(appearance1, "appearance1");
			_ultraLabelRomVersion.Appearance = appearance1;
			resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
			_ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
			// 
			// _ultraLabelUnitLabel
			// 
			resources.ApplyResources(appearance3, "appearance3");
			_ultraLabelUnitLabel.Appearance = appearance3;
			resources.ApplyResources(_ultraLabelUnitLabel, "_ultraLabelUnitLabel");
			_ultraLabelUnitLabel.Name = "_ultraLabelUnitLabel";
			// 
			// _ultraPanelSolenoid
			// 
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			_ultraPanelSolenoid.Appearance = appearance7;
			_ultraPanelSolenoid.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3Solid;
			// 
			// _ultraPanelSolenoid.ClientArea
			// 
			_ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraComboValveType);
			_ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveUnitID);
			_ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraCheckMobilePhaseMixing);
			_ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabel1);
			_ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveSerialNumber);
			_ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabel2);
			_ultraPanelSolenoid.ClientArea.Controls.Add(_ultraLabelSolenoidValve);
			_ultraPanelSolenoid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			resources.ApplyResources(_ultraPanelSolenoid, "_ultraPanelSolenoid");
			_ultraPanelSolenoid.Name = "_ultraPanelSolenoid";
			// 
			// _ultraComboValveType
			// 
			this._ultraComboValveType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ultraComboValveType, "_ultraComboValveType");
			this._ultraComboValveType.Name = "_ultraComboValveType";
			this._ultraComboValveType.ValueChanged += new System.EventHandler(this._ultraComboValveType_ValueChanged);
			// 
			// _ultraTextValveUnitID
			// 
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTextValveUnitID.Appearance = appearance6;
			resources.ApplyResources(this._ultraTextValveUnitID, "_ultraTextValveUnitID");
			this._ultraTextValveUnitID.MaxLength = 15;
			this._ultraTextValveUnitID.Name = "_ultraTextValveUnitID";
			this._ultraTextValveUnitID.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// _ultraCheckMobilePhaseMixing
			// 
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckMobilePhaseMixing.Appearance = appearance8;
			resources.ApplyResources(this._ultraCheckMobilePhaseMixing, "_ultraCheckMobilePhaseMixing");
			this._ultraCheckMobilePhaseMixing.Name = "_ultraCheckMobilePhaseMixing";
			this._ultraCheckMobilePhaseMixing.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckMobilePhaseMixing_ValidateCheckState);
			this._ultraCheckMobilePhaseMixing.CheckedChanged += new System.EventHandler(this._ultraCheckMobilePhaseMixing_CheckedChanged);
			// 
			// ultraLabel1
			// 
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance9, "appearance9");
			ultraLabel1.Appearance = appearance9;
			resources.ApplyResources(ultraLabel1, "ultraLabel1");
			ultraLabel1.Name = "ultraLabel1";
			// 
			// _ultraTextValveSerialNumber
			// 
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTextValveSerialNumber.Appearance = appearance10;
			resources.ApplyResources(this._ultraTextValveSerialNumber, "_ultraTextValveSerialNumber");
			this._ultraTextValveSerialNumber.MaxLength = 15;
			this._ultraTextValveSerialNumber.Name = "_ultraTextValveSerialNumber";
			this._ultraTextValveSerialNumber.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// ultraLabel2
			// 
			appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance11, "appearance11");
			ultraLabel2.Appearance = appearance11;
			resources.ApplyResources(ultraLabel2, "ultraLabel2");
			ultraLabel2.Name = "ultraLabel2";
			// 
			// _ultraLabelSolenoidValve
			// 
			appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance12, "appearance12");
			_ultraLabelSolenoidValve.Appearance = appearance12;
			resources.ApplyResources(_ultraLabelSolenoidValve, "_ultraLabelSolenoidValve");
			_ultraLabelSolenoidValve.Name = "_ultraLabelSolenoidValve";
			// 
			// _ultraDataSourceValveType
			// 
			this._ultraDataSourceValveType.Band.Columns.AddRange(new object[] {
            Type});
			this._ultraDataSourceValveType.Band.Key = "Valve";
			// 
			// _ultraTextModel
			// 
			resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
			this._ultraTextModel.Name = "_ultraTextModel";
			this._ultraTextModel.ReadOnly = true;
			// 
			// _ultraTextPort
			// 
			resources.ApplyResources(this._ultraTextPort, "_ultraTextPort");
			this._ultraTextPort.MaxLength = 1;
			this._ultraTextPort.Name = "_ultraTextPort";
			this._ultraTextPort.ReadOnly = true;
			// 
			// _ultraTextSerialNumber
			// 
			resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
			this._ultraTextSerialNumber.MaxLength = 15;
			this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
			this._ultraTextSerialNumber.ReadOnly = true;
			this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// _ultraTextRomVersion
			// 
			resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
			this._ultraTextRomVersion.MaxLength = 15;
			this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
			this._ultraTextRomVersion.ReadOnly = true;
			// 
			// _ultraTextUnitID
			// 
			resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
			this._ultraTextUnitID.MaxLength = 15;
			this._ultraTextUnitID.Name = "_ultraTextUnitID";
			this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// _ultraButtonSystemCheck
			// 
			resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
			this._ultraButtonSystemCheck.Name = "_ultraButtonSystemCheck";
			this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
			// 
			// PumpConfigUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(528, 233);
			this.Name = "PumpConfigUI";
			this._ultraPanelCommon.ClientArea.ResumeLayout(false);
			this._ultraPanelCommon.ClientArea.PerformLayout();
			this._ultraPanelCommon.ResumeLayout(false);
			this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
			this._ultraPanelGeneral.ResumeLayout(false);
			_ultraPanelSolenoid.ClientArea.ResumeLayout(false);
			_ultraPanelSolenoid.ClientArea.PerformLayout();
			_ultraPanelSolenoid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraComboValveType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveUnitID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckMobilePhaseMixing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveSerialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraDataSourceValveType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
			this.ResumeLayout(false);
        }
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _ultraDataSourceValveType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckMobilePhaseMixing;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveSerialNumber;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheck;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveType;
    }
}
