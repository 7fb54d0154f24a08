/*
 * Shows one grid row per device setting in the configuration, with the module image and model
 * name, and opens that module's configuration editor in a dialog when a row is double-clicked or
 * the Properties button is pressed. Only the two-argument constructor fills the grid, and
 * InitializeUCConfigUI needs the configuration and image source it stores. When the dialog returns
 * OK, the edited configuration replaces the matching setting's value and the whole settings list
 * is passed back for update.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public partial class ConfigModuleList : UserControl, IConfigPageUC
    {
        private IConfiguration _deviceConfiguration;
        private IConfigModuleImage _configModuleImage;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Extra pixels added to each row's height beyond its image height, so a 32-pixel image
        /// gives a 36-pixel row.
        /// </summary>
        private static readonly int HeightGridPixcel = 4;

        public ConfigModuleList()
        {
            InitializeComponent();
            _logger = new DriverLogger(this, string.Empty);
        }

        public ConfigModuleList(IConfiguration configuration, IConfigModuleImage configModuleImage)
        {
            InitializeComponent();
            _logger = new DriverLogger(this, configuration.PackageKey);
            _deviceConfiguration = configuration;
            _configModuleImage = configModuleImage;

            InitializeUCConfigUI();
        }

        public void InitializeUCConfigUI()
        {
            // Clearing first lets the method be called again to rebuild the list without
            // duplicating rows.
            if (_ultraModuleDataSource != null)
            {
                _ultraModuleDataSource.Rows.Clear();
            }

            var creator = new UCCreator(_deviceConfiguration.PackageKey);

            var rowNumber = 0;
            foreach (var one in _deviceConfiguration.DeviceSettingsList)
            {
                var img = _configModuleImage.GetModuleImage(one.ModuleID);

                _ultraModuleDataSource.Rows.Add();
                // The grid is bound to the data source, so after each Add the same index addresses
                // the new row in both, matching the setting's position in the list.
                _ultraModuleGrid.Rows[rowNumber].Height = img.Height + HeightGridPixcel;
                _ultraModuleGrid.Rows[rowNumber].Cells[0].Appearance.Image = img;
                // Column 0 is DeviceName, which DisplayConfigUI reads back to find the setting
                // again.
                _ultraModuleDataSource.Rows[rowNumber].SetCellValue(0, one.ModelName);
                rowNumber++;
            }

            _ultraModuleGrid.SetDataBinding(_ultraModuleDataSource, String.Empty);
        }

        public void UpdateInternalValue()
        {}

        public string Caption => Resources.CaptionModulesPage;

        public bool Skip { get; set; }

        public bool ValidatePage()
        {
            return true;
        }

        private void _ultraPropertyButton_Click(object sender, EventArgs e)
        {
            DisplayConfigUI();
        }

        private void _ultraModuleGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            DisplayConfigUI();
        }

        private void DisplayConfigUI()
        {
            if (_ultraModuleGrid.ActiveRow == null)
            {
                return;
            }

            // ActiveRow being non-null is checked above, so only the cell value lookup remains.
            var selectedName = _ultraModuleGrid.ActiveRow.GetCellValue("DeviceName").ToString();

            try
            {
                // Settings are matched by model name, so with duplicate names the first one is
                // edited; if none match, First throws and the catch below logs it.
                var deviceSetting =
                    _deviceConfiguration.DeviceSettingsList.First(one => one.ModelName == selectedName);
                if (deviceSetting != null)
                {
                    var creator = new UCCreator(_deviceConfiguration.PackageKey);
                    var configImage =
                        creator.CreateConfigUIorCombinedConfigUI(deviceSetting.ModuleID) as Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigModifyState;
                    if (configImage != null)
                    {
                        configImage.SetConfigSettings(deviceSetting.CBMConfiguration);
                        configImage.SetReadOnlyMode(false);
                        var configUc = configImage as Control;
                        var cuiFrame = new ConfigUIFrame();
                        cuiFrame.AddControl(configUc, deviceSetting.ModelName);
                        var result = cuiFrame.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The setting object is changed in place inside the list, so passing
                            // the full list carries the edit.
                            deviceSetting.CBMConfiguration = cuiFrame.ConfigXml;
                            var one = _deviceConfiguration as IConfigurationUpdatable;
                            var all = _deviceConfiguration.DeviceSettingsList;
                            one.UpdateDeviceSettings(all);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while finding, building or showing the editor is logged and the page
                // stays as it was.
                _logger.LogMessage(EAuditLevel.Error, "Failed to load ConfigUI", ex);
            }
        }
    }
}
