using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	/// Config設定データ、プロパティ記述のリソース
	/// </summary>
	class ConfigResources: UCResources<ConfigData, ConfigPropertyManager>
    {
    }
}
