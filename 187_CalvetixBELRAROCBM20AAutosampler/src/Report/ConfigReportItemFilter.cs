/*
 * Decides for each config item ID whether the config report shows it, using the stored config's
 * model, rack changer state and injection type; any ID not listed is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Report
{
    /// <summary>
    /// パラメータ表示をオートサンプラの設定環境に応じて制御
    /// </summary>
    public class ConfigReportItemFilter : IReportItemFilter
    {
        /// <summary>設定データ</summary>
        private ConfigData _config;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="config">設定データ</param>
        public ConfigReportItemFilter(ConfigData config)
        {
            _config = config;
        }


        /// <summary>
        /// レポート作成にて利用するパラメータの表示条件を判定
        /// </summary>
        /// <param name="rcKeyValueID">RCの設定項目ID</param>
        /// <returns>レポートに表示する場合true</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "RinsePumpOption":
                    // The rinse pump option applies to both SIL30AC and SIL30ACMP, while RackOrder
                    // below is shown for SIL30AC alone.
                    return (_config.Model == EnumSamplerType.SIL30AC
                            || _config.Model == EnumSamplerType.SIL30ACMP);
                case "UseRackChanger":
                    return _config.Attribute_RackChangerInstalled;
                case "RackChanger_ModelName":
                case "RackChanger_SerialNumber":
                case "RackChanger_ROMVersion":
                case "RackChanger_UnitID":
                    // Changer detail items need the changer to be both installed and enabled; an
                    // installed changer alone shows only the UseRackChanger switch.
                    return _config.Attribute_RackChangerInstalled
                           && _config.UseRackChanger;
                case "NeedleLoopVolume":
                case "ValveLoopVolume":
                    // Loop volumes show only for Loop injection and the maximum volume only for
                    // Direct, so any other injection type hides all three.
                    return (_config.InjectionType == ConfigData.EnumInjectionType.Loop);
                case "MaximumInjectionVolume":
                    return (_config.InjectionType == ConfigData.EnumInjectionType.Direct);
                case "RackOrder":   // RackOrderはSIL-30ACのときだけの設定項目
                    return (_config.Model == EnumSamplerType.SIL30AC);
                default: return true;
            }
        }

    }
}
