/*
 * Lets the user pick one of a package's combined module categories from a combo box and turns that
 * choice into the configuration's device settings. Initialize must run first: it stores the
 * configuration, fills _comboList from the package definition and binds the combo to it.
 * UpdateConfiguration later reads the selected key, builds default settings for that model and
 * replaces the configuration's device settings with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	public partial class InstrumentsControlUI : UserControl, IInstrumentsControlUI
    {
        IConfiguration _configuration;
        /// <summary>
        /// Maps each combined module category ID (the combo's value) to its filtered display text.
        /// </summary>
        Dictionary<string, string> _comboList;
        

        public InstrumentsControlUI()
        {
            InitializeComponent();
            _comboList = new Dictionary<string, string>();
        }

        #region IInstrumentsControlUI メンバ

        public void Initialize(IConfiguration configuration)
        {
            _configuration = configuration;

            //パッケージ定義を取得してコンボボックスにセット
            IPackageDefinition packageDef = PackageDefinitionFactory.GetPackage(_configuration.PackageKey);
            IEnumerable<ICombinedModuleCategory> combModuleCategory = packageDef.CombinedModuleCategory;

            if (combModuleCategory == null)
            {
                return;
            }

            // Dictionary.Add throws on a repeated key, so a duplicate category ID, or a second
            // Initialize call on the same instance, fails here.
            foreach (var comb in combModuleCategory)
            {
                string filtedName = DeviceNameFilter.Filter(comb.ID);
                _comboList.Add(comb.ID, filtedName);
            }

            // Binding through a BindingSource exposes each KeyValuePair, so "Value" is shown and
            // "Key" becomes the item's value.
            _ultraInstrumentsCombo.DataSource = new BindingSource(_comboList, null);
            _ultraInstrumentsCombo.DisplayMember = "Value";
            _ultraInstrumentsCombo.ValueMember = "Key";

            // Preselects the entry whose filtered display text is "LC-2030+".
            SetInitializeModule("LC-2030+");            
        }

        /// <summary>
        /// Matching is on display text, not ID; with no match, the first key the dictionary
        /// enumerates is selected instead.
        /// </summary>
        private void SetInitializeModule(string defaultModuleName)
        {
            if (!(_comboList.ContainsValue(defaultModuleName)))
            {
                _ultraInstrumentsCombo.Value = _comboList.Keys.ToList()[0] as string;
                return;
            }

            //UCのDefaultモデルを選択
            var kvp = _comboList
                    .FirstOrDefault(m => m.Value == defaultModuleName);
                _ultraInstrumentsCombo.Value = kvp.Key;
        }

        /// <summary>
        /// configration画面から呼ばれる。
        /// モデル依存のDeviceSettingをconfigurationのDeviceSettingFactoryからつくってつくりかえる
        /// </summary>
        public void UpdateConfiguration()
        {
            IConfigurationUpdatable asUpdatable = _configuration as IConfigurationUpdatable;
            if (asUpdatable == null)
            {
                return;
            }

            if (_ultraInstrumentsCombo.SelectedItem == null)
            {
                return;
            }

            // Clears the "IP Address:" connection entry before the new settings are built.
            asUpdatable.UpdateConnectionInfo("IP Address:",String.Empty);

            UCCreator ucCreator = new UCCreator(_configuration.PackageKey);
            // Because ValueMember is "Key", this is the category ID, not the display text.
            string selectedUCModel = _ultraInstrumentsCombo.SelectedItem.DataValue.ToString();

            UniversalControl.ConfigInterfaces.IUCConfigIFBase configIF =
                ucCreator.CreateConfigIForCombinedConfigIF(selectedUCModel) as UniversalControl.ConfigInterfaces.IUCConfigIFBase;

            string defaultSetting;
            // The model's default settings string is applied to the config interface and then
            // reused for the device settings below.
            configIF.GetDefaultConfigSettings(out defaultSetting);
            configIF.SetConfigSettings(defaultSetting);

            List<IDeviceSettings> newSettings = new List<IDeviceSettings>();
            IDeviceSettingsFactory deviceSettingsFactory = _configuration.GetDeviceSettingsFactory();

            PackageDefinitionFactory.GetPackage(_configuration.PackageKey);

            //Combine機器登録

            if (configIF is UniversalControl.ConfigInterfaces.IUCConfigIFCombinedConfig)
            {
                IDeviceSettingsCombined combSettings =
                deviceSettingsFactory.CreateCombinedDeviceSettings
                   (_configuration.PackageKey, selectedUCModel, defaultSetting,
                       _configuration.DeviceName, 1, 1);
                newSettings.Add(combSettings);
            }

            asUpdatable.UpdateDeviceSettings(newSettings);
        }

        #endregion
	}
}
