using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Methodリソース取得クラス
	/// </summary>
	internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
	{
	}
}
