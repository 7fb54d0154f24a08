/*
 * Backs the module list page: it numbers the device settings of one configuration by their
 * position, lets the view ask for each module's name and ID by that number, and opens a modal
 * editor for one module. The number-to-settings table is rebuilt from DeviceSettingsList on every
 * access, so IDs follow the list's current order and nothing is cached between calls. Edits
 * accepted in the editor are written back into the same configuration through UpdateConfigXML,
 * keyed by module ID and device order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// ConfigUIの一覧を表示するフォームのViewModel
    /// </summary>
    public class ConfigModuleListViewModel
    {
        private IConfiguration _deviceConfiguration;
        private DriverLogger _logger;

        public ConfigModuleListViewModel(IConfiguration deviceConfiguration)
        {
            _deviceConfiguration = deviceConfiguration;
            // The logger is used only to record failures in ShowAndEditConfig.
            _logger = DriverLogger.CreateConfigLogger();
        }
        /// <summary>
        /// Key: Module order, Value: IDeviceSettings
        /// </summary>
        private Dictionary<int, IDeviceSettings> IDSettingsTable
        {
            get
            {
                // Keys are sequential positions starting at 0, so Add never meets a duplicate key;
                // a list of three settings yields keys 0, 1 and 2. Null entries are stored as they
                // are and filtered out by the callers.
                var idSettingsTable = new Dictionary<int, IDeviceSettings>();

                int viewID = 0;
                foreach (var setting in _deviceConfiguration.DeviceSettingsList)
                {
                    idSettingsTable.Add(viewID, setting);

                    viewID++;
                }

                return idSettingsTable;
            }
        }

        public string GetCaption()
        {
            return Properties.Resources.CaptionModulesPage;
        }

        public List<int> GetConfigViewIDs()
        {
            return (List<int>)IDSettingsTable.Keys.ToList();
        }

        public string GetConfigViewName(int configViewID)
        {
            // An unknown ID or a null entry gives an empty name rather than an exception.
            if (!IDSettingsTable.ContainsKey(configViewID) || null == IDSettingsTable[configViewID])
            {
                return string.Empty;
            }

            return IDSettingsTable[configViewID].ModelName;
        }

        public string GetModuleID(int configViewID)
        {
            if (!IDSettingsTable.ContainsKey(configViewID) || null == IDSettingsTable[configViewID])
            {
                return string.Empty;
            }

            return IDSettingsTable[configViewID].ModuleID;
        }


        public void ShowAndEditConfig(int configViewID)
        {
            if (!IDSettingsTable.ContainsKey(configViewID) || null == IDSettingsTable[configViewID])
            {
                return;
            }

            try
            {
                var cbm = IDSettingsTable[configViewID];
                var ucCreator = new UCCreator(_deviceConfiguration.PackageKey);
                // The editor control is created from the configuration's package key and this
                // module's ID; it may be a single or a combined config UI.
                var cm = ucCreator.CreateConfigUIorCombinedConfigUI(cbm.ModuleID);

                var oun = cm as IUCUIConfigModifyState;
                // A control that cannot accept settings is not shown, and the method returns
                // without any message.
                if (null == oun)
                {
                    return;
                }
                oun.SetConfigSettings(cbm.CBMConfiguration);
                // The editor opens in editable mode, seeded with this module's current
                // configuration.
                oun.SetReadOnlyMode(false);

                var control = oun as Control;
                if (null == control)
                {
                    return;
                }

                var form = new ConfigUIFrame();
                form.AddControl(control, cbm.ModelName);

                var result = form.ShowDialog();
                // Cancel or closing the dialog leaves the configuration untouched; only OK writes
                // ConfigXml back.
                if (result == DialogResult.OK)
                {
                    var id = new UCIFUniqueID(cbm.ModuleID, cbm.DeviceOrder);
                    _deviceConfiguration.UpdateConfigXML(id, form.ConfigXml);
                }
            }
            catch (Exception e)
            {
                // Any failure while building or showing the editor is logged and swallowed, so the
                // caller sees no error.
                _logger.LogMessage(EAuditLevel.Error, "Failed to load ConfigUI", e);
            }
        }
    }
}
