/*
 * Declares two step item identifiers with explicit values zero and one.
 */
namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
	enum EnumStepItemID
	{
		/// <summary>分析開始</summary>
		Run					= 0,
		/// <summary>自動パージ</summary>
		AutoPurge			= 1
	}
}
