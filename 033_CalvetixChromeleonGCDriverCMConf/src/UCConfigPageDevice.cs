/*
 * Builds one device configuration page from an IConfiguration. For each device setting it asks a
 * UCCreator, keyed by the configuration's PackageKey, for a config UI. It pairs that UI with its
 * settings, loads stored or default settings into it, and puts it on its own tab. ValidatePage and
 * UpdateInternalValue then work over those pairs to check the UIs and copy their settings back.
 * DisposeConfigUICollection unhooks and disposes the UIs before each rebuild and on Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Reprezents one device config page with uc config device tab
    /// </summary>
    public class UCConfigPageDevice : UserControl, IConfigPageUC
    {
        private IContainer components = null;
        private TabControl _tabControl;
        private string _caption = String.Empty;
        /// <summary>
        /// Pairs each created config UI with the device settings it loads from and writes back to.
        /// InitializeUCConfigUI fills it and DisposeConfigUICollection empties it.
        /// </summary>
        private List<KeyValuePair<IUCUIConfigBase, IDeviceSettings>> _configUICollection = new List<KeyValuePair<IUCUIConfigBase, IDeviceSettings>>();
        private IConfiguration _deviceConfiguration;
        private DriverLogger _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        public UCConfigPageDevice()
        {
            this._logger = new DriverLogger(this, string.Empty);
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caption">caption</param>
        /// <param name="configuration">device configuration</param>
        public UCConfigPageDevice(string caption, IConfiguration configuration)
            : this()
        {
            this._caption = caption;
            this._deviceConfiguration = configuration;
            // Tabs are built at construction, so the configuration passed here must not be null:
            // InitializeUCConfigUI reads its PackageKey and DeviceSettingsList.
            this.InitializeUCConfigUI();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Also unhooks the LogEntry handlers of the created UIs and empties the collection.
            this.DisposeConfigUICollection();
        }

        private void InitializeComponent()
        {
            this._tabControl = new TabControl();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Dock = DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(544, 499);
            this._tabControl.TabIndex = 0;
            // 
            // UCConfigPageDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this._tabControl);
            this.Name = "UCConfigPageDevice";
            this.Size = new System.Drawing.Size(544, 499);
            this.ResumeLayout(false);
        }

        #region IConfigPage Members
        /// <summary>
        /// Callback page caption
        /// </summary>
        public string Caption 
        {
            get 
            {
                return this._caption;
            }
        }

        /// <summary>
        /// Callback page validator
        /// </summary>
        /// <returns>validation result</returns>
        public bool ValidatePage()
        {
            // The page is valid only if no config UI reports invalid settings. With an empty
            // collection, Exists finds nothing and the page counts as valid.
            return !this._configUICollection.Exists(
                    delegate(KeyValuePair<IUCUIConfigBase, IDeviceSettings> one)
                    {
                        return !one.Key.ValidateConfigSettings();
                    });
        }

        /// <summary>
        /// Callback Skip property
        /// </summary>
        public bool Skip
        {
            get;
            set;
        }
        #endregion

        #region IConfigPageUC Members
        /// <summary>
        /// Initialize all config UI controls
        /// </summary>
        public void InitializeUCConfigUI() 
        {
            // Rebuilding starts from an empty collection so that UIs, handlers and tabs from an
            // earlier call are not kept alongside the new ones.
            this.DisposeConfigUICollection();

            UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);

            int pageCount = 0;

            this._tabControl.TabPages.Clear();

            // For example, with three settings where the second yields no config UI, that setting
            // is skipped and the other two get tabs "0" and "1".
            foreach (IDeviceSettings settings in this._deviceConfiguration.DeviceSettingsList)
            {
                IUCUIConfigBase configUI = 
                    creator.CreateConfigUIorCombinedConfigUI(settings.ModuleID) as IUCUIConfigBase;

                if (configUI == null)
                {
                    continue;
                }
                
                this._configUICollection.Add(new KeyValuePair<IUCUIConfigBase, IDeviceSettings>(configUI, settings));

                // Default settings are fetched only when none are stored, so a saved configuration
                // is never replaced here. If no config interface can be created, the empty value
                // is passed on as it is.
                if (string.IsNullOrEmpty(settings.CBMConfiguration))
                {
                    IUCConfigIFBase configIF =
                        creator.CreateConfigIForCombinedConfigIF(settings.ModuleID) as IUCConfigIFBase;

                    if (configIF != null)
                    {
                        string defaultConfig = "";
                        configIF.GetDefaultConfigSettings(out defaultConfig);
                        settings.CBMConfiguration = defaultConfig;
                    }
                }

                configUI.SetConfigSettings(settings.CBMConfiguration);
                
                configUI.LogEntry += 
                    new Calvetix.UniversalControl.Types.LogEntryEventHandler(_configUI_LogEntry);

                // A UI that is not a Control is still kept for validation and saving but gets no
                // tab. pageCount grows only when a tab is added, so it always matches the index of
                // the new TabPage.
                Control configControl = configUI as Control;
                if (configControl != null)
                {
                    this._tabControl.TabPages.Add(pageCount.ToString());
                    this._tabControl.TabPages[pageCount].Controls.Add(configControl);

                    pageCount += 1;
                }
            }
        }
        /// <summary>
        /// Saves the current setting into an internal representation
        /// </summary>
        public void UpdateInternalValue()
        {
            // Copies each UI's current settings into its paired IDeviceSettings. Nothing is
            // validated here, so ValidatePage has to be called separately if that is needed.
            foreach (KeyValuePair<IUCUIConfigBase, IDeviceSettings> cui in this._configUICollection)
            {
                IUCUIConfigBase configUI = cui.Key;

                string configInfo = string.Empty;
                configUI.GetConfigSettings(out configInfo);

                cui.Value.CBMConfiguration = configInfo;
            }
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Eventhandler for LogEntry event from config UI
        /// </summary>
        /// <param name="strLogMessage">log message</param>
        /// <param name="strENErrorMessage">error message</param>
        private void _configUI_LogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Every entry is logged at Error level as "message(error)", for example "load
            // failed(timeout)".
            this._logger.LogMessage(EAuditLevel.Error, String.Format("{0}({1})", strLogMessage, strENErrorMessage));
        }
        #endregion

        #region Private method
        /// <summary>
        /// Clear resources in _configUI_ collection
        /// </summary>
        private void DisposeConfigUICollection()
        {
            foreach (KeyValuePair<IUCUIConfigBase, IDeviceSettings> configUIItem in this._configUICollection)
            {
                IUCUIConfigBase configUI = configUIItem.Key;
                // The new delegate has the same target and method as the one added earlier, so
                // delegate equality lets it remove that handler.
                configUI.LogEntry -= 
                    new Calvetix.UniversalControl.Types.LogEntryEventHandler(this._configUI_LogEntry);

                Control configControl = configUI as Control;
                if (configControl != null)
                {
                    configControl.Dispose();
                }
            }

            // Clearing the list keeps a later call from disposing or unhooking the same UIs again.
            this._configUICollection.Clear();
        }
        #endregion
    }
}
