/*
 * Builds a module page that lists one grid row per device setting, showing its module image and
 * model name, and adds an extra options row when the post-auto-config interface reports that
 * auto-config resolution is needed. Double-clicking a row or pressing the Properties button opens
 * a modal dialog. For a device row, the module's config UI edits that device's configuration and
 * name, and the whole device list is then written back through IConfigurationUpdatable. For the
 * options row, the post-auto-config UI edits the auto-config IDs and XMLs, device settings are
 * rebuilt from them, and the list is re-created. Grid row index equals the DeviceSettingsList
 * index, and the options row sits at the index equal to the list count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI.Properties;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// ConfigModuleList ユーザー コントロール
    /// </summary>
    public partial class ConfigModuleList : UserControl, IConfigPageUC, IConfigPage
    {
        // modify for changing of display Module size and Configuration module UI.
        private static readonly int HeightGridPixcel = 4;

        /// <summary>
        /// Read to build the rows and written back after a dialog closes with OK; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private IConfiguration _deviceConfiguration;
        /// <summary>
        /// Supplies each row's image by module ID, and the options row's image when given an empty
        /// ID.
        /// </summary>
        private IConfigModuleImage _configModuleImage; 
        private readonly DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigModuleList()
        {
            // No configuration is given here, so no rows are built.
            this.InitializeComponent();

            _logger = new DriverLogger(this, string.Empty);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="configuration"></param>
        public ConfigModuleList(IConfiguration configuration, IConfigModuleImage configModuleImage)
        {
            this.InitializeComponent();

            _logger = new DriverLogger(this, configuration.PackageKey);

            _deviceConfiguration = configuration;
            _configModuleImage = configModuleImage;

            // Must run after both fields are assigned, because building the rows reads the
            // configuration and the image source.
            InitializeUCConfigUI();
        }

        /// <summary>
        /// モジュールリストを作成する
        /// </summary>
        public void InitializeUCConfigUI()
        {
            //モジュールリスト初期化
            if (_ultraModuleDataSource != null)
            {
                // Clearing first lets the method run again after the options dialog rebuilds the
                // device list without leaving stale rows.
                _ultraModuleDataSource.Rows.Clear();
            }

            UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);

            int i = 0;
            // Row i is paired with DeviceSettingsList entry i; DisplayConfigUI relies on this to
            // map the active row back to its setting.
            foreach (IDeviceSettings deviceSetting in _deviceConfiguration.DeviceSettingsList)
            {
                Image moduleImage = _configModuleImage.GetModuleImage(deviceSetting.ModuleID);
                _ultraModuleDataSource.Rows.Add();
                // The grid is bound to the data source in the designer, so the row just added is
                // grid row i. Its height is the image height plus 4 pixels: a 32-pixel image gives
                // a 36-pixel row.
                _ultraModuleGrid.Rows[i].Height = moduleImage.Height + HeightGridPixcel;
                _ultraModuleGrid.Rows[i].Cells[0].Appearance.Image = moduleImage;
                _ultraModuleDataSource.Rows[i].SetCellValue(0, deviceSetting.ModelName);

                i++;
            }

            // The options row is appended at index DeviceSettingsList.Count, which is how
            // DisplayConfigUI recognises it.
            if (this.IsOptionsUINeeded())
            {
                Image options = _configModuleImage.GetModuleImage("");

                _ultraModuleDataSource.Rows.Add();
                _ultraModuleGrid.Rows[i].Height = options.Height + HeightGridPixcel;
                _ultraModuleGrid.Rows[i].Cells[0].Appearance.Image = options;
                _ultraModuleDataSource.Rows[i].SetCellValue(0, Resources.DisplayStringOptionsUI);
            }

            // Rebinds so the grid reflects the rows that were just rebuilt.
            _ultraModuleGrid.SetDataBinding(_ultraModuleDataSource, "");
        }

        /// <summary>
        /// UpdateInternalValue
        /// </summary>
        public void UpdateInternalValue()
        {
        }

        public bool Skip { get; set; }

        public string Caption
        {
            get { return Resources.CaptionModulesPage; }
        }

        /// <summary>
        /// Returns false when either auto-config list is null or empty, or when the creator yields
        /// nothing implementing IUCPostAutoConfigIF. Otherwise the post-auto-config interface
        /// decides.
        /// </summary>
        private bool IsOptionsUINeeded()
        {
            if (_deviceConfiguration.AutoConfigIDList == null || _deviceConfiguration.AutoConfigIDList.Count == 0 ||
                _deviceConfiguration.AutoConfigSettingsList == null || _deviceConfiguration.AutoConfigSettingsList.Count == 0)
                return false;

            UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);
            IUCPostAutoConfigIF postAutoConfig = creator.CreatePostAutoConfigIF() as IUCPostAutoConfigIF;
            if (postAutoConfig == null)
                return false; // コントロールの生成に失敗した
            if (_deviceConfiguration == null)
                return false;
            if (_deviceConfiguration.AutoConfigIDList == null || _deviceConfiguration.AutoConfigIDList.Count == 0)
                return false;
            if (_deviceConfiguration.AutoConfigSettingsList == null || _deviceConfiguration.AutoConfigSettingsList.Count == 0)
                return false;
            // The IDs and settings are passed as parallel arrays in list order.
            return postAutoConfig.IsAutoConfigResolutionNeeded(_deviceConfiguration.AutoConfigIDList.ToArray(), _deviceConfiguration.AutoConfigSettingsList.ToArray());
        }

        /// <summary>
        /// There is nothing on this page to validate, so it always passes.
        /// </summary>
        public bool ValidatePage()
        {
            return true;
        }

        #region Event-handler

        /// <summary>
        /// デバイス設定UIを表示する。
        /// </summary>
        private void _ultraPropertyButton_Click(object sender, EventArgs e)
        {
            DisplayConfigUI();
        }

        /// <summary>
        /// モデル名をダブルクリックする
        /// </summary>
        private void _ultraModuleGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            DisplayConfigUI();
        }

        #endregion

        #region Functions

        /// <summary>
        /// コンフィグ画面を表示する
        /// </summary>
        private void DisplayConfigUI()
        {
            try
            {
                // If no row is active, this dereference throws, and the catch below logs it.
                int selectedIndex = _ultraModuleGrid.ActiveRow.Index;

                // An index one past the last device can only be the options row.
                if (selectedIndex == _deviceConfiguration.DeviceSettingsList.Count)
                {
                    DisplayOptionsUI();
                    return;
                }

                IDeviceSettings selectedDeviceSettings = _deviceConfiguration.DeviceSettingsList[selectedIndex];
                if (selectedDeviceSettings == null)
                {
                    return;
                }
                else
                {
                    UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);
                    // If the module's UI does not implement IUCUIConfigModifyState, the click does
                    // nothing.
                    var configUI = creator.CreateConfigUIorCombinedConfigUI(selectedDeviceSettings.ModuleID) as IUCUIConfigModifyState;
                    if (configUI == null)
                    {
                        return;
                    }
                    configUI.SetConfigSettings(selectedDeviceSettings.CBMConfiguration);
                    configUI.SetReadOnlyMode(false);

                    ConfigUIFrame configDialog = new ConfigUIFrame();
                    // The dialog receives the names of every other device, plus whether this
                    // module's device name may be edited on this page.
                    configDialog.AddControl(configUI, selectedDeviceSettings.ModelName, selectedDeviceSettings.DeviceName,
                        _deviceConfiguration.DeviceSettingsList.Except(new[] { selectedDeviceSettings })
                                                               .Select(x => x.DeviceName)
                                                               .ToList(),
                        _deviceConfiguration.CanEditDeviceNameOnModulePage(selectedDeviceSettings.ModuleID));

                    // Cancelling leaves the setting untouched; changes are copied back only on OK.
                    if (configDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // The edited XML and name go into the existing setting object, and the full
                    // list is then pushed back to the configuration.
                    selectedDeviceSettings.CBMConfiguration = configDialog.ConfigXml;
                    selectedDeviceSettings.DeviceName = configDialog.DeviceName;

                    (_deviceConfiguration as IConfigurationUpdatable).UpdateDeviceSettings(_deviceConfiguration.DeviceSettingsList);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or applying either dialog ends here, so the page stays
                // usable.
                this._logger.LogMessage(EAuditLevel.Error, "Failed to load ConfigUI", ex);
            }
        }

        /// <summary>
        /// 追加システム設定を表示する
        /// </summary>
        private void DisplayOptionsUI()
        {
            UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);
            // If the creator yields no IUCUIPostAutoConfig, no dialog is shown.
            IUCUIPostAutoConfig postAutoConfigUI = creator.CreatePostAutoConfigUI() as IUCUIPostAutoConfig;
            if (postAutoConfigUI == null)
            {
                return;
            }

            // The dialog starts from the configuration's current auto-config IDs and settings.
            postAutoConfigUI.SetDeviceInformation(_deviceConfiguration.AutoConfigIDList.ToArray(), _deviceConfiguration.AutoConfigSettingsList.ToArray());

            PostAutoConfigUIFrame postAutoConfigUIFrame = new PostAutoConfigUIFrame();
            postAutoConfigUIFrame.AddControl(postAutoConfigUI, Resources.Caption_SystemSettings);

            if (postAutoConfigUIFrame.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The edited IDs and XMLs come back as parallel arrays.
            string[] editIDs = postAutoConfigUIFrame.AutoConfigIDList;
            string[] editXmls = postAutoConfigUIFrame.AutoConfigSettingsList;

            UpdateDeviceSettings(editIDs, editXmls);

            // The rows are rebuilt because the number and order of devices may have changed.
            InitializeUCConfigUI();
        }

        /// <summary>
        /// 追加システム設定から、デバイス設定を変更する
        /// </summary>
        /// <param name="autoConfigIDs"></param>
        private void UpdateDeviceSettings(string[] autoConfigIDs, string[] autoConfigXmls)
        {
            // Updating assumes the configuration implements IConfigurationUpdatable.
            IConfigurationUpdatable configurationUpdatable = _deviceConfiguration as IConfigurationUpdatable;
            string packageKey = configurationUpdatable.PackageKey;

            //新しいレゴブロックを基にコンフィグを構成する
            IDeviceSettingsFactory deviceSettingsFactory = configurationUpdatable.GetDeviceSettingsFactory();

            // The ID count drives the loop, and the XML array is indexed by the same i, so it must
            // be at least as long.
            int listCount = autoConfigIDs.Length;
            List<DeviceAutoConfigSettings> deviceAutoConfigSettingsList = new List<DeviceAutoConfigSettings>();

            for (int i = 0; i < listCount; i++)
            {
                deviceAutoConfigSettingsList.Add(new DeviceAutoConfigSettings(autoConfigIDs[i], autoConfigXmls[i]));
            }

            Dictionary<DeviceAutoConfigSettings, IDeviceSettings> deviceAutoConfigSettingDictionary = new Dictionary<DeviceAutoConfigSettings, IDeviceSettings>();
            // Holds one order value per auto-config ID, in the same order as the IDs.
            var unitNumberList = configurationUpdatable.GetUnitOrderList(autoConfigIDs);

            // Unit numbers start at 1 and advance as each setting is created.
            int unitNumber = 1;
            int entryIndex = 0;
            foreach (var setting in deviceAutoConfigSettingsList)
            {
                // The order list holds one value per auto-config ID, so it is read at the entry's
                // position, independent of the unit number.
                IDeviceSettings newDeviceSettings = setting.CreateDeviceSettings(packageKey, unitNumber, unitNumberList[entryIndex], configurationUpdatable.DeviceName, deviceSettingsFactory);
                entryIndex++;
                if (newDeviceSettings == null)
                {
                    // If any setting cannot be created, the method returns before either update
                    // call, so the configuration keeps its previous auto-config lists and devices.
                    return;
                }

                IDeviceSettingsCombined combinedDeviceSettings = newDeviceSettings as IDeviceSettingsCombined;
                // A combined setting takes one unit number per sub-device. For example, a first
                // setting with three sub-devices uses units 1 to 3, and the next setting starts at
                // 4.
                unitNumber += combinedDeviceSettings != null ? combinedDeviceSettings.GetSubDeviceSettings().Count() : 1; 

                // Each input entry is mapped to the device settings built from it; the values
                // become the new device list.
                deviceAutoConfigSettingDictionary.Add(setting, newDeviceSettings);
            }

            //デバイスセッティングの更新
            configurationUpdatable.UpdateAutoConfigSettingsList(
                autoConfigIDs.ToList(),
                autoConfigXmls.ToList());
            // Device settings are replaced only after the auto-config lists are stored, and both
            // updates use the same edited IDs.
            configurationUpdatable.UpdateDeviceSettings(deviceAutoConfigSettingDictionary.Values.ToList());
        }

        #endregion
    }
}
