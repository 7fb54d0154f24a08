///////////////////////////////////////////////////////
//   Class Name : Calvetix.BELRARO.CBM20A.Analog.ConfigUI
//   Notes : This user control class implement to show the config UI of the driver.
//-----------------------------------------------------------------------------
//   Version : 1.0.0
///////////////////////////////////////////////////////
using System.ComponentModel;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// User control class to show the config UI of the driver.
    /// </summary>
    public partial class ConfigUI : ConfigBaseUI, IUCUIConfigModifyState
    {
        /// <summary>
        /// Configuration data object.
        /// </summary>
        private ConfigData _data = new ConfigData();
        /// <summary>
        /// READ ONLY mode flag.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Flag indicating whether configuration was modified or not.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfigUI()
        {
            this.InitializeComponent();

            base.AdjustSize();
        }

        #region IUCUIConfigBase メンバ

        /// <summary>
        /// Called from RapidControl, give a configuration data to UI control to show the config data.
        /// </summary>
        /// <param name="xmlConfigSettings">configuration settings as XML string.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The XML text is encoded as UTF-16 bytes, so the serializer detects that encoding
            // from the byte content.
            MemoryStream mstream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer reader = ConfigData.Serializer;
            try
            {
                // A text that cannot be read is logged and refused; _data keeps its previous value.
                _data = (ConfigData)reader.Deserialize(mstream);
            }
            catch (System.InvalidOperationException exp)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");

                throw ExceptionHelper.CreateArgumentException("error configuration XML", exp, true);
            }

            // UpdateUI resets the dirty flag, so freshly loaded settings never report as modified.
            UpdateUI();
        }

        /// <summary>
        /// Called from RapidControl, retrive a configuration data from UI control.
        /// </summary>
        /// <param name="xmlConfigSettings">configuration settings as XML string.</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Validation runs on the data last loaded, before the Unit ID is read back from the
            // text box.
            if (ValidateConfigSettings() == false) throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);

            // The text box value must be copied into _data before serializing, or edits to the
            // Unit ID would be lost.
            GetConfigData();

            MemoryStream mstream = new MemoryStream();
            XmlSerializer serializer = ConfigData.Serializer;
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);
            xmlConfigSettings = sw.ToString();
        }

        /// <summary>
        /// Called from RapidControl, give a communication setting to UI control to configure the
        /// communication interface.
        /// </summary>
        /// <param name="connectionInfo">The communication setting to be configured in the UI control.</param>
        public void SetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {

        }

        /// <summary>
        /// Called from RapidControl, retrive a communication setting from the UI control.
        /// This method is called after ValidateConfigSettings returns true.
        /// </summary>
        /// <param name="connectionInfo">The communication setting to be configured in the UI control.</param>
        public void GetConnectionInfo(out Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            // A fresh default ConnectionInfo is always returned; SetConnectionInfo stores nothing,
            // so nothing entered is carried over.
            Calvetix.BELRARO.DataHelper.ConnectionInfo wrkInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            wrkInfo.InitializeData();
            connectionInfo = wrkInfo;
        }

        /// <summary>
        /// Called from RapidControl, execute this method to launch the help manual.
        /// </summary>
        public void ShowHelp()
        {
            ShowHelp(this);
        }

        /// <summary>
        /// Called from RapidControl, validate the current configuration data.
        /// </summary>
        /// <returns>If current config data was valid, it shall be return true.</returns>
        public bool ValidateConfigSettings()
        {
            // A configuration counts as valid whenever a device configuration is present; no field
            // values are checked.
            bool isvalid = _data.HasDeviceConfig;

            return isvalid;
        }

        #endregion    // IUCUIConfigBase

        #region IUCUIConfigBaseEvents メンバ

        /// <summary>Sent by UI module in order to obtain RapidControl driver services related to Initialization.</summary>
        /// <param name="identifiers">Contains the name of each DriverService being requested.</param>
        /// <param name="driverRequestList">Contains the service being requested.</param>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// Event handler to notify to RapidControl about RapidControl's services request.
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null) DriverRequest(identifiers, ref driverRequestList);
        }

        #endregion    // IUCUIConfigBaseEvents

        #region IUCUIConfigModifyState メンバ

        #region [ IUCUIConfigModifyState ] IsDirty

        /// <summary>
        /// Called from RapidControl to ask whether configuration data has been updated.
        /// </summary>
        /// <returns>True if configuration data has been updated; otherwise, false.</returns>
        public bool IsDirty()
        {
            return _isDirty;
        }

        #endregion    // IUCUIConfigModifyState

        #region [ IUCUIConfigModifyState ] SetReadOnlyMode

        /// <summary>
        /// Called from RapidControl to set configuration UI control to "Read only" mode.
        /// </summary>
        /// <param name="readOnly">True if the config dialog shall be set to read only mode, otherwise false.</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;

            // Only the Unit ID box is toggled; the model box stays read-only from the designer
            // settings.
            _ultraTextUnitID.ReadOnly = _isReadOnly;
        }

        #endregion    // IUCUIConfigModifyState

        #region [ IUCUIConfigModifyState ]

        /// <summary>Sent by the UIConfig module whenever a change in configurational settings has been detected.</summary>
        public event DirtyEventHandler DirtyEvent;

        #endregion    // IUCUIConfigModifyState

        #endregion    // IUCUIConfigModifyState

        /// <summary>
        /// Update the user interface.
        /// </summary>
        private void UpdateUI()
        {
            base.UpdateUI(_data.HasDeviceConfig);
            _ultraTextModel.Text = _data.ModelName;
            _ultraTextUnitID.Text = _data.UnitID;

            // The result is discarded here; the call has no effect on the dirty flag or the
            // display.
            ValidateConfigSettings();

            // This must come after the Text assignments, because setting the Unit ID text raises
            // ValueChanged and marks the control dirty.
            _isDirty = false;
        }
        /// <summary>
        /// Retrieve data from the user interface.
        /// </summary>
        private void GetConfigData()
        {
            _data.UnitID = _ultraTextUnitID.Text;
        }


        /// <summary>
        /// Hander of UI changed notification.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            _isDirty = true;

            if (DirtyEvent != null) DirtyEvent();
        }

        /// <summary>
        /// Request to show the help.
        /// </summary>
        /// <param name="parent">Parent UI.</param>
        /// <returns>True if successfull, otherwise false.</returns>
        protected override bool ShowHelp(Control parent)
        {
            // With no device configuration there is no specific topic to show, so the generic help
            // of the base panel is used.
            if (_data.HasDeviceConfig == false) return base.ShowHelp(this);

            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_AnalogInput);
        }

        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is always written to the driver log, even when no LogEntry
            // subscriber exists.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            if (LogEntry == null) return;

            LogEntry(localizedMessage, enMessage);
        }

        private void _ultraTextUnitID_ValueChanged(object sender, System.EventArgs e)
        {
            // Every edit, including programmatic ones from UpdateUI, passes through this handler
            // and raises DirtyEvent.
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// ConfigUI_HelpRequested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
		private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Control ctrl = sender as Control;
			// Handled follows the help result, so unhandled requests bubble up to the parent
			// control.
			hlpevent.Handled = ShowHelp(ctrl);
		}
	}
}
