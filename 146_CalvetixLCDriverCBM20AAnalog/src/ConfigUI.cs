/*
 * Hosts the configuration editor for an analog input module: a panel that shows the read-only
 * model name and an editable unit ID, backed by a ConfigData object. The host loads it with
 * SetConfigSettings and reads it back with GetConfigSettings, which refuses to serialize without a
 * device configuration. Editing the unit ID raises DirtyEvent, while loading new settings clears
 * the dirty flag. Connection details are kept in the same ConfigData and copied in and out
 * separately through SetConnectionInfo and GetConnectionInfo.
 */
namespace Calvetix.LCDriver.CBM20A.Analog
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.Logger;
    using Calvetix.UniversalControl;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.ConfigInterfaces;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ConfigUI : ConfigBaseUI, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCIFBase, IUCUIConfigModifyState, IUCUIConfigModifyStateEvents
    {
        /// <summary>
        /// Starts as an empty ConfigData, so the members that read it work before any settings are
        /// loaded; SetConfigSettings replaces the whole object.
        /// </summary>
        private ConfigData _data = new ConfigData();
        private bool _isReadOnly;
        private bool _isDirty;
        private IContainer components;
        private UltraTextEditor _ultraTextModel;
        private UltraTextEditor _ultraTextUnitID;

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public ConfigUI() : this("CalvetixLC")
        {
        }

        public ConfigUI(string systemType)
        {
            // _systemType is stored before the layout is built, and ShowHelp later passes it along
            // to pick the help topic.
            this._systemType = systemType;
            this.InitializeComponent();
            base.AdjustSize();
        }

        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// Throws when the data has no device configuration. Otherwise it copies the unit ID from
        /// the text box into _data before serializing, so the XML holds the latest edit.
        /// </summary>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            if (!this.ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }
            this.GetConfigData();
            xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, this._data);
        }

        /// <summary>
        /// Hands back a new UCConnectionInfo filled from the stored connection, or null when none
        /// has been set, so callers never hold the stored object itself.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            connectionInfo = null;
            if (((this._data != null) && (((Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo) this._data.ConnectionInfo) != null)))
            {
                UCConnectionInfo info = new UCConnectionInfo();
                info.Address = this._data.ConnectionInfo.Address;
                info.Details = this._data.ConnectionInfo.Details;
                info.SharedPort = this._data.ConnectionInfo.SharedPort;
                info.SubAddress = this._data.ConnectionInfo.SubAddress;
                info.Type = this._data.ConnectionInfo.Type;
                connectionInfo = info;
            }
        }

        /// <summary>
        /// Only the unit ID is read back from the panel, because the model name box is read-only.
        /// </summary>
        private void GetConfigData()
        {
            this._data.UnitID = this._ultraTextUnitID.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the resources; in code the model box is made read-only and the
        /// unit ID is limited to 15 characters and tied to the dirty handler.
        /// </summary>
        private void InitializeComponent()
        {
            UltraLabel ultraLabelModel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Calvetix.LCDriver.CBM20A.Analog.ConfigUI));
            this._ultraTextModel = new UltraTextEditor();
            this._ultraTextUnitID = new UltraTextEditor();
            ultraLabelModel = new UltraLabel();
            ultraLabel1 = new UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this._ultraTextModel.BeginInit();
            this._ultraTextUnitID.BeginInit();
            base.SuspendLayout();
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabel1);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelModel);
            manager.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            manager.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            manager.ApplyResources(appearance1, "appearance2");
            ultraLabelModel.Appearance = appearance1;
            manager.ApplyResources(ultraLabelModel, "_ultraLabelModel");
            ultraLabelModel.Name = "_ultraLabelModel";
            manager.ApplyResources(appearance2, "appearance1");
            ultraLabel1.Appearance = appearance2;
            manager.ApplyResources(ultraLabel1, "ultraLabelUnitID");
            ultraLabel1.Name = "ultraLabelUnitID";
            manager.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            manager.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new EventHandler(this._ultraTextUnitID_ValueChanged);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.MinimumSize = new Size(0x11b, 60);
            base.Name = "ConfigUI";
            this.HelpRequested += new HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this._ultraTextModel.EndInit();
            this._ultraTextUnitID.EndInit();
            base.ResumeLayout(false);
        }

        public bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// Writes the English text to the driver log at debug level, then raises LogEntry with both
        /// the localized and the English text.
        /// </summary>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }

        /// <summary>
        /// Rejects XML that does not parse or parses to something other than ConfigData. The
        /// failure is logged before the argument exception is thrown, and _data is left unchanged.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object outValue = null;
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out outValue) || !(outValue is ConfigData))
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
            }
            this._data = (ConfigData) outValue;
            this.UpdateUI();
        }

        /// <summary>
        /// Replaces any stored connection with a new object holding copies of the five fields, so
        /// later changes to the caller's object do not reach _data.
        /// </summary>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            this._data.ConnectionInfo = new Calvetix.LCDriver.DataHelper.ConnectionInfo();
            this._data.ConnectionInfo.Address = connectionInfo.Address;
            this._data.ConnectionInfo.Details = connectionInfo.Details;
            this._data.ConnectionInfo.SharedPort = connectionInfo.SharedPort;
            this._data.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            this._data.ConnectionInfo.Type = connectionInfo.Type;
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            this._ultraTextUnitID.ReadOnly = this._isReadOnly;
        }

        public void ShowHelp()
        {
            this.ShowHelp(this);
        }

        /// <summary>
        /// Without a device configuration the base help is shown; otherwise the analog input help
        /// topic opens for the stored system type.
        /// </summary>
        protected override bool ShowHelp(Control parent)
        {
            if (!this._data.HasDeviceConfig)
            {
                return base.ShowHelp(this);
            }
            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_AnalogInput, this._systemType);
        }

        public bool ValidateConfigSettings()
        {
            return this._data.HasDeviceConfig;
        }

        /// <summary>
        /// Clearing the flag last cancels any dirty mark that assigning the unit ID text causes
        /// through ValueChanged. Loaded data therefore never starts out dirty.
        /// </summary>
        private void UpdateUI()
        {
            base.UpdateUI(this._data.HasDeviceConfig);
            this._ultraTextModel.Text = this._data.ModelName;
            this._ultraTextUnitID.Text = this._data.UnitID;
            this.ValidateConfigSettings();
            this._isDirty = false;
        }

        private void UserControlUI_DirtyEvent()
        {
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        private void _ultraTextUnitID_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// The event counts as handled only when a help page was actually shown.
        /// </summary>
        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctl = sender as Control;
            hlpevent.Handled = this.ShowHelp(ctl);
        }

        public event DirtyEventHandler DirtyEvent;

        private void FireDirtyEvent()
        {
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
    }
}
