/*
 * Declares two enumerations: the kinds of LC instrument file, and the numeric storage types a
 * parameter value may take.
 */
#region Using directives
using Calvetix.BELRARO.CBM20A.CommonData;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// LC 機器ファイルの種別。
	/// </summary>
	public enum EnumCbmFileType
	{
		LENV,
		LPAR,
		LTBL,
		LCNF,
		LMON,
		LGLP,
		LADC,
		LCHK,
		LELU,
		LRCK,
	}

	/// <summary>
	/// データ格納用
	/// </summary>
	public enum EnumCbmParamType
	{
		I1,
		UI1,
		I2,
		UI2,
		I4,
		UI4,
		R4,
	}
}
