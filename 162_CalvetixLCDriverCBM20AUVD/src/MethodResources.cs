//
// リソース操作のためのクラス
//

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.UVD
{
	/// <summary>
	/// Binds MethodData to MethodPropertyManager through the generic UCResources base, adding only
	/// an empty constructor.
	/// </summary>
	class MethodResources : UCResources<MethodData, MethodPropertyManager>
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodResources()
		{
		}
	}
}
