/*
 * Decides, by key ID, whether a configuration item appears on the sampler report, based on the
 * model, the rack-changer state and the injection type held in the given configuration. Any ID not
 * listed is shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
	/// <summary>
	/// レポートのフィルタ
	/// </summary>
	public class ConfigReportItemFilter : IReportItemFilter
	{
        /// <summary>
        /// サンプラー装置の機器情報
        /// </summary>
        private ConfigData _config;

        /// <summary>
        ///	ConfigReportFilter
        /// </summary>
        /// <param name="config">コンフィグデータ</param>
		public ConfigReportItemFilter(ConfigData config) 
        {
            _config = config;
        }

		public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                // リンスポンプ
                case "RinsePumpOption":
                     // The rinse pump option is shown only for these four sampler models and
                     // hidden for all others.
                     return (_config.Model == EnumSamplerType.SIL20A)	||
							(_config.Model == EnumSamplerType.SIL20AC)		||
                            (_config.Model == EnumSamplerType.SIL20AXR)		||
                            (_config.Model == EnumSamplerType.SIL20ACXR);

                //  ラックチェンジャを使うか
                case "UseRackChanger":
                    return _config.Attribute_RackChangerInstalled;

                //  ラックチェンジャのモデル名
                case "RackChanger_ModelName":
                case "RackChanger_SerialNumber":
                case "RackChanger_ROMVersion":
                case "RackChanger_UnitID":
                    // These details need the changer to be both installed and in use. If it is
                    // installed but not in use, only UseRackChanger is still shown.
                    return _config.Attribute_RackChangerInstalled && _config.UseRackChanger;

				// ニードルループ容量
				case "NeedleLoopVolume":
				// バルブループ容量
				case "ValveLoopVolume":
					// Loop volumes show only for loop injection and the maximum volume only for
					// direct injection. Any other injection type hides all three.
					return _config.InjectionType == ConfigData.EnumInjectionType.Loop;

				// 最大注入量
				case "MaximumInjectionVolume":
					return _config.InjectionType == ConfigData.EnumInjectionType.Direct;

                //  ラック順
                case "RackOrder":
                    return _config.Model == EnumSamplerType.SIL30ACMP;


                default:
                    return true;
            }
        }
    }
}
