/*
 * Hosts six module configuration editors (pump, autosampler, column oven, UV detector, PDA
 * detector, system controller) on the tabs of an Infragistics tab control and moves their XML
 * settings to and from a CombinedConfigUIData. SetConfigSettings loads each editor from the list
 * entry whose DeviceID matches the tab, hides any tab whose module is absent, and then calls
 * SyncProperty on the data. GetConfigSettings reads each editor's XML back into the matching list
 * entry. ValidateConfigSettings and the tab-changing handler validate only the editor on the
 * currently selected tab. The tab index constants must match the order in which
 * InitializeComponent adds the tabs, and each editor's LogEntry and DirtyEvent are forwarded
 * through this control's own events.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    /// <summary>
    /// ConfigModuleTabUI
    /// </summary>
    public class ConfigModuleTabUI : UserControl
    {
        #region event

        /// <summary>
        /// Sends configuration change notification.
        /// </summary>
        public event DirtyEventHandler ModuleConfigDirtyEvent;
        /// <summary>
        /// Sends this driver message.
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Sends configuration change notification.
        /// </summary>
        public void FireModuleConfigDirtyEvent()
        {
            // The null check skips the call when nobody has subscribed, because invoking an empty
            // event throws. InitializeComponent wires every editor's DirtyEvent here, so a change
            // in any tab raises ModuleConfigDirtyEvent.
            if (ModuleConfigDirtyEvent != null)
            {
                ModuleConfigDirtyEvent();
            }
        }
        /// <summary>
        /// Sends this driver message.
        /// </summary>
        /// <param name="strLogMessage">It is a log message.</param>
        /// <param name="strENErrorMessage">It is a log message(en-US).</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // This is the target of every editor's LogEntry, and it passes both message strings
            // through unchanged. Nothing is raised when no one has subscribed.
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigModuleTabUI()
        {
            // This builds the tabs and wires the editor events, and it must run before
            // SetConfigSettings, which indexes _ultraTabControl.Tabs.
            InitializeComponent();
        }

        #endregion

        #region public property

        /// <summary>
        /// Settings reflect.
        /// </summary>
        /// <param name="data">instance of CombinedConfigurationDataUI</param>
        internal void SetConfigSettings(CombinedConfigUIData data)
        {
            //Show configuration
            this.UpdateModuleTab(data, TabPump);
            // Each call works on its own tab, so a module missing from data hides only that tab
            // and leaves the others loaded.
            this.UpdateModuleTab(data, TabAutosampler);
            this.UpdateModuleTab(data, TabColumnOven);
            this.UpdateModuleTab(data, TabUVDetector);
            this.UpdateModuleTab(data, TabPDADetector);
            this.UpdateModuleTab(data, TabSystemController);

            // This is called only after every tab has been loaded and, where supported, registered
            // through AddNotifyChanged.
            data.SyncProperty();
        }
        /// <summary>
        /// Show the settings by the tab index.
        /// </summary>
        /// <param name="data">CombinedConfigUIData</param>
        /// <param name="tabIndex">tabIndex</param>
        private void UpdateModuleTab(CombinedConfigUIData data, int tabIndex)
        {
            // GetConfigUI assigns this through its out parameter; it stays null for an index
            // outside 0–5.
            Calvetix.LCDriver.LC2030.IntegratedBaseUI.ConfigModuleBaseUI configUI;

            string deviceID = GetConfigUI(tabIndex, out configUI);
            // An unknown tab is hidden here, but the method does not return, so the list checks
            // below still run.
            if (string.IsNullOrEmpty(deviceID))
            {
                this._ultraTabControl.Tabs[tabIndex].Visible = false;
            }

            // A null list reaches this branch on every call from SetConfigSettings, so all six
            // tabs end up hidden.
            if (data.ModuleConfigDataList == null)
            {
                this._ultraTabControl.Tabs[tabIndex].Visible = false;
                return;
            }

            // The match is exact string equality on DeviceID, which is case-sensitive, so "8b0"
            // would not match "8B0".
            bool isExist = data.ModuleConfigDataList.Exists(delegate(CombinedModuleConfigData m)
            {
                return m.DeviceID == deviceID;
            });

            // The pump tab accepts either "810" or "813". For example, a list holding only "810"
            // fails the first Exists (which looks for "813") and passes this one, so the pump tab
            // stays visible.
            if (tabIndex == TabPump && !isExist)
            {
                isExist = data.ModuleConfigDataList.Exists(delegate(CombinedModuleConfigData m)
                {
                    return (m.DeviceID == "810" || m.DeviceID == "813");
                });
            }

            // A tab whose module is absent is hidden, and its editor is never given settings.
            if (isExist == false)
            {
                this._ultraTabControl.Tabs[tabIndex].Visible = false;
                return;
            }

            // Find returns the first entry with the ID, so if IDs are duplicated, only the first
            // entry is used.
            CombinedModuleConfigData itemData =
                data.ModuleConfigDataList.Find(delegate(CombinedModuleConfigData m)
                {
                    return m.DeviceID == deviceID;
                });

            // "813" was already searched above, so this fallback in effect picks the first "810"
            // entry.
            if (tabIndex == TabPump && itemData == null)
            {
                itemData =
                    data.ModuleConfigDataList.Find(delegate(CombinedModuleConfigData m)
                    {
                        return (m.DeviceID == "810" || m.DeviceID == "813");
                    });
            }

            // itemData cannot be null here, because isExist confirmed a match using the same
            // predicates.
            configUI.SetConfigSettings(itemData.ConfigXml);

            //Add Property Changed Event
            Calvetix.LCDriver.LC2030.IntegratedBaseUI.INotifyChangedCombineConfig INotifyData = configUI as Calvetix.LCDriver.LC2030.IntegratedBaseUI.INotifyChangedCombineConfig;
            // Only editors that implement INotifyChangedCombineConfig have their UI data
            // registered with the combined data. Other editors are loaded without registration.
            if (INotifyData != null)
            {
                data.AddNotifyChanged(INotifyData.GetModuleConfigUIData());
            }
        }
        /// <summary>
        /// get DeviceID by the tabIndex.
        /// </summary>
        /// <param name="tabIndex">tab Index</param>
        /// <param name="configUI">configUI</param>
        /// <returns>DeviceID</returns>
        private string GetConfigUI(int tabIndex, out Calvetix.LCDriver.LC2030.IntegratedBaseUI.ConfigModuleBaseUI configUI)
        {
            // An unrecognised index returns an empty ID and a null editor, which UpdateModuleTab
            // treats as a tab to hide.
            string deviceID = "";
            configUI = null;

            // The pump maps only to "813", and "810" is handled by fallbacks in UpdateModuleTab
            // and GetConfigSettings. These IDs must stay in step with the ones hard-coded in
            // GetConfigSettings.
            if (tabIndex == TabPump)
            {
                deviceID = "813";
                configUI = this._configPumpUI;
            }
            else if (tabIndex == TabAutosampler)
            {
                deviceID = "890";
                configUI = this._configAutosamplerUI;
            }
            else if (tabIndex == TabColumnOven)
            {
                deviceID = "8B0";
                configUI = this._configColumnOvenUI;
            }
            else if (tabIndex == TabUVDetector)
            {
                deviceID = "820";
                configUI = this._configUVDetectorUI;
            }
            else if (tabIndex == TabPDADetector)
            {
                deviceID = "823";
                configUI = this._configPDADetectorUI;
            }
            else if (tabIndex == TabSystemController)
            {
                deviceID = "870";
                configUI = this._configSystemControllerUI;
            }

            return deviceID;
        }
        /// <summary>
        /// Switch the mode to read-only.
        /// </summary>
        /// <param name="readOnly">read only state</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // This applies to all six editors whether or not their tabs are visible.
            this._configAutosamplerUI.SetReadOnlyMode(readOnly);
            this._configPumpUI.SetReadOnlyMode(readOnly);
            this._configColumnOvenUI.SetReadOnlyMode(readOnly);
            this._configUVDetectorUI.SetReadOnlyMode(readOnly);
            this._configPDADetectorUI.SetReadOnlyMode(readOnly);
            this._configSystemControllerUI.SetReadOnlyMode(readOnly);
        }
        /// <summary>
        /// Picks up the settings and stores for the class.
        /// </summary>
        /// <param name="data">data</param>
        internal void GetConfigSettings(ref CombinedConfigUIData data)
        {
            //Pump
            if (false == this.UpdateModuleConfiguration(this._configPumpUI, data, "813"))
            {
                // The pump entry is written under "813" if present, otherwise under "810". When
                // both exist, only the "813" entry receives the editor's XML.
                this.UpdateModuleConfiguration(this._configPumpUI, data, "810");
            }

            //Autosampler
            this.UpdateModuleConfiguration(this._configAutosamplerUI, data, "890");

            //ColumnOven
            this.UpdateModuleConfiguration(this._configColumnOvenUI, data, "8B0");

            //UVDDetector
            if (false == this.UpdateModuleConfiguration(this._configUVDetectorUI, data, "820"))
            {
                // This hides the editor control itself, not its tab, when no "820" entry exists.
                // UpdateModuleTab hides the tab instead.
                this._configUVDetectorUI.Visible = false;
            }

            //PDADetector
            if (false == this.UpdateModuleConfiguration(this._configPDADetectorUI, data, "823"))
            {
                this._configPDADetectorUI.Visible = false;
            }

            //SystemController
            this.UpdateModuleConfiguration(this._configSystemControllerUI, data, "870");
        }
        /// <summary>
        /// Stores the set of modules.
        /// </summary>
        /// <param name="moduleConfigUI">instance of ConfigModuleBaseUI</param>
        /// <param name="data">instance of CombinedConfigurationDataUI</param>
        /// <param name="deviceID">Device ID</param>
        /// <returns>result</returns>
        private bool UpdateModuleConfiguration(Calvetix.LCDriver.LC2030.IntegratedBaseUI.ConfigModuleBaseUI moduleConfigUI, CombinedConfigUIData data, string deviceID)
        {
            string xml = "";

            // This expects ModuleConfigDataList to be non-null; unlike UpdateModuleTab, there is
            // no null check here.
            CombinedModuleConfigData itemData =
                data.ModuleConfigDataList.Find(
                    delegate(CombinedModuleConfigData m)
                    {
                        return m.DeviceID == deviceID;
                    });
            // When no entry has the ID, the editor is not read and false tells the caller to try a
            // fallback ID or hide the editor.
            if (itemData == null)
            {
                return false;
            }

            //Get Settings
            moduleConfigUI.GetConfigSettings(out xml);

            // The entry is changed in place inside the list, so the caller's data reflects the new
            // XML.
            itemData.ConfigXml = xml;
            return true;
        }
        /// <summary>
        /// Validates the configuration.
        /// </summary>
        /// <returns>result</returns>
        internal bool ValidateConfigSettings()
        {
            //Pump
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabPump])
            {
                // Only the editor on the selected tab is checked, and the method returns at the
                // first failure. Editors on other tabs are not validated.
                if (!this._configPumpUI.ValidateCheck())
                {
                    return false;
                }
            }

            //Autosampler
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabAutosampler])
            {
                if (!this._configAutosamplerUI.ValidateCheck())
                {
                    return false;
                }
            }

            //ColumnOven
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabColumnOven])
            {
                if (!this._configColumnOvenUI.ValidateCheck())
                {
                    return false;
                }
            }

            //UVDetector
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabUVDetector])
            {
                if (!this._configUVDetectorUI.ValidateCheck())
                {
                    return false;
                }
            }

            //PDADetector
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabPDADetector])
            {
                if (!this._configPDADetectorUI.ValidateCheck())
                {
                    return false;
                }
            }

            //SystemController
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabSystemController])
            {
                if (!this._configSystemControllerUI.ValidateCheck())
                {
                    return false;
                }
            }
            // This is reached when the selected tab's editor passes or when the selected tab
            // matches none of the six indices.
            return true;
        }

        #endregion

        #region event handler

        /// <summary>
        /// Validates the current tab before the selected tab changes.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SelectedTabChangingEventArgs</param>
        private void _ultraTabControl_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            //Pump
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabPump])
            {
                // While the change is pending, SelectedTab still refers to the tab being left, so
                // the outgoing editor is validated and a failure keeps the user on it.
                if (!this._configPumpUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //Autosampler
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabAutosampler])
            {
                if (!this._configAutosamplerUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //ColumnOven
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabColumnOven])
            {
                if (!this._configColumnOvenUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //UVDetector
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabUVDetector])
            {
                if (!this._configUVDetectorUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //PDADetector
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabPDADetector])
            {
                if (!this._configPDADetectorUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //SystemController
            if (this._ultraTabControl.SelectedTab == this._ultraTabControl.Tabs[TabSystemController])
            {
                if (!this._configSystemControllerUI.ValidateCheck())
                {
                    e.Cancel = true;
                }
            }

            //Changed an active tab before returning an error.
            if (e.Cancel)
            {
                // After a cancel, ActiveTab is set back to the tab that stays selected, so the two
                // do not point at different tabs.
                this._ultraTabControl.ActiveTab = this._ultraTabControl.SelectedTab;
            }
        }

        #endregion

        #region IDispose member

        /// <summary>
        /// Releases component.
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer; the
            // base class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region private property

        /// <summary>
        /// These indices must equal each tab's position in Tabs.AddRange: ultraTab1 (pump) is 0
        /// through ultraTab7 (system controller) at 5. Reordering the tabs requires changing these
        /// values.
        /// </summary>
        private readonly static int TabPump = 0;
        private readonly static int TabAutosampler = 1;
        private readonly static int TabColumnOven = 2;
        private readonly static int TabUVDetector = 3;
        private readonly static int TabPDADetector = 4;
        private readonly static int TabSystemController = 5;

        #endregion

        #region Windows UI Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Tabs collection is indexed by the constants above, both to hide tabs and to compare
        /// against SelectedTab.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl _ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage _ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlPump;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlAutosampler;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlOven;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlUVD;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlPDA;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlSystemController;
        /// <summary>
        /// These fields are stored as concrete editor types, and GetConfigUI hands them out through
        /// their common ConfigModuleBaseUI type.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Pump.ConfigUI _configPumpUI;
        private Calvetix.LCDriver.LC2030.Autosampler.ConfigUI _configAutosamplerUI;
        private Calvetix.LCDriver.LC2030.Oven.ConfigUI _configColumnOvenUI;
        private Calvetix.LCDriver.LC2030.UVD.ConfigUI _configUVDetectorUI;
        private Calvetix.LCDriver.LC2030.PDA.ConfigUI _configPDADetectorUI;
        private Calvetix.LCDriver.LC2030.SystemController.ConfigUI _configSystemControllerUI;

        /// <summary>
        /// Initializes component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigModuleTabUI));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this._ultraTabPageControlPump = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configPumpUI = new Calvetix.LCDriver.LC2030.Pump.ConfigUI();
            this._ultraTabPageControlAutosampler = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configAutosamplerUI = new Calvetix.LCDriver.LC2030.Autosampler.ConfigUI();
            this._ultraTabPageControlOven = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configColumnOvenUI = new Calvetix.LCDriver.LC2030.Oven.ConfigUI();
            this._ultraTabPageControlUVD = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configUVDetectorUI = new Calvetix.LCDriver.LC2030.UVD.ConfigUI();
            this._ultraTabPageControlPDA = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configPDADetectorUI = new Calvetix.LCDriver.LC2030.PDA.ConfigUI();
            this._ultraTabPageControlSystemController = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configSystemControllerUI = new Calvetix.LCDriver.LC2030.SystemController.ConfigUI();
            this._ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this._ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ultraTabPageControlPump.SuspendLayout();
            this._ultraTabPageControlAutosampler.SuspendLayout();
            this._ultraTabPageControlOven.SuspendLayout();
            this._ultraTabPageControlUVD.SuspendLayout();
            this._ultraTabPageControlPDA.SuspendLayout();
            this._ultraTabPageControlSystemController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl)).BeginInit();
            this._ultraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraTabPageControlPump
            // 
            this._ultraTabPageControlPump.Controls.Add(this._configPumpUI);
            resources.ApplyResources(this._ultraTabPageControlPump, "_ultraTabPageControlPump");
            this._ultraTabPageControlPump.Name = "_ultraTabPageControlPump";
            // 
            // _configPumpUI
            // 
            resources.ApplyResources(this._configPumpUI, "_configPumpUI");
            this._configPumpUI.Name = "_configPumpUI";
            this._configPumpUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configPumpUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabPageControlAutosampler
            // 
            this._ultraTabPageControlAutosampler.Controls.Add(this._configAutosamplerUI);
            resources.ApplyResources(this._ultraTabPageControlAutosampler, "_ultraTabPageControlAutosampler");
            this._ultraTabPageControlAutosampler.Name = "_ultraTabPageControlAutosampler";
            // 
            // _configAutosamplerUI
            // 
            resources.ApplyResources(this._configAutosamplerUI, "_configAutosamplerUI");
            this._configAutosamplerUI.Name = "_configAutosamplerUI";
            this._configAutosamplerUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configAutosamplerUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabPageControlOven
            // 
            this._ultraTabPageControlOven.Controls.Add(this._configColumnOvenUI);
            resources.ApplyResources(this._ultraTabPageControlOven, "_ultraTabPageControlOven");
            this._ultraTabPageControlOven.Name = "_ultraTabPageControlOven";
            // 
            // _configColumnOvenUI
            // 
            resources.ApplyResources(this._configColumnOvenUI, "_configColumnOvenUI");
            this._configColumnOvenUI.Name = "_configColumnOvenUI";
            this._configColumnOvenUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configColumnOvenUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabPageControlUVD
            // 
            this._ultraTabPageControlUVD.Controls.Add(this._configUVDetectorUI);
            resources.ApplyResources(this._ultraTabPageControlUVD, "_ultraTabPageControlUVD");
            this._ultraTabPageControlUVD.Name = "_ultraTabPageControlUVD";
            // 
            // _configUVDetectorUI
            // 
            resources.ApplyResources(this._configUVDetectorUI, "_configUVDetectorUI");
            this._configUVDetectorUI.Name = "_configUVDetectorUI";
            this._configUVDetectorUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configUVDetectorUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabPageControlPDA
            // 
            this._ultraTabPageControlPDA.Controls.Add(this._configPDADetectorUI);
            resources.ApplyResources(this._ultraTabPageControlPDA, "_ultraTabPageControlPDA");
            this._ultraTabPageControlPDA.Name = "_ultraTabPageControlPDA";
            // 
            // _configPDADetectorUI
            // 
            resources.ApplyResources(this._configPDADetectorUI, "_configPDADetectorUI");
            this._configPDADetectorUI.Name = "_configPDADetectorUI";
            this._configPDADetectorUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configPDADetectorUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabPageControlSystemController
            // 
            this._ultraTabPageControlSystemController.Controls.Add(this._configSystemControllerUI);
            resources.ApplyResources(this._ultraTabPageControlSystemController, "_ultraTabPageControlSystemController");
            this._ultraTabPageControlSystemController.Name = "_ultraTabPageControlSystemController";
            // 
            // _configSystemControllerUI
            // 
            resources.ApplyResources(this._configSystemControllerUI, "_configSystemControllerUI");
            this._configSystemControllerUI.Name = "_configSystemControllerUI";
            this._configSystemControllerUI.LogEntry += new LogEntryEventHandler(FireLogEntry);
            this._configSystemControllerUI.DirtyEvent += new DirtyEventHandler(FireModuleConfigDirtyEvent);
            // 
            // _ultraTabControl
            // 
            this._ultraTabControl.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None;
            this._ultraTabControl.Controls.Add(this._ultraTabSharedControlsPage1);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlPump);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlAutosampler);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlOven);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlUVD);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlPDA);
            this._ultraTabControl.Controls.Add(this._ultraTabPageControlSystemController);
            resources.ApplyResources(this._ultraTabControl, "_ultraTabControl");
            this._ultraTabControl.Name = "_ultraTabControl";
            this._ultraTabControl.SharedControlsPage = this._ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this._ultraTabPageControlPump;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "Text";
            ultraTab2.TabPage = this._ultraTabPageControlAutosampler;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "Text";
            ultraTab3.TabPage = this._ultraTabPageControlOven;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "Text";
            ultraTab4.TabPage = this._ultraTabPageControlUVD;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "Text";
            ultraTab5.TabPage = this._ultraTabPageControlPDA;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "Text";
            ultraTab7.TabPage = this._ultraTabPageControlSystemController;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.ForceApplyResources = "Text";
            this._ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab7});
            this._ultraTabControl.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this._ultraTabControl_SelectedTabChanging);
            // 
            // _ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this._ultraTabSharedControlsPage1, "_ultraTabSharedControlsPage1");
            this._ultraTabSharedControlsPage1.Name = "_ultraTabSharedControlsPage1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraTabControl);
            this.Name = "ConfigModuleTabUI";
            this._ultraTabPageControlPump.ResumeLayout(false);
            this._ultraTabPageControlAutosampler.ResumeLayout(false);
            this._ultraTabPageControlOven.ResumeLayout(false);
            this._ultraTabPageControlUVD.ResumeLayout(false);
            this._ultraTabPageControlPDA.ResumeLayout(false);
            this._ultraTabPageControlSystemController.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl)).EndInit();
            this._ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
