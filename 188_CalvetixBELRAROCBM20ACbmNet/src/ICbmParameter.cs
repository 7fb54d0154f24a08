#region Using directives
using System.Reflection;
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// CBM（LC）のパラメータ処理を実装するインターフェース。
	/// </summary>
	public interface ICbmParameter
	{
		/// <summary>
		/// LC のパラメータ値取得メソッド。
		/// </summary>
		/// <param name="dst">格納先。</param>
		/// <param name="info"></param>
		/// <param name="cbm">取得先の CBM 参照値。</param>
		void GetValue(object dst, PropertyInfo info, ICbmConnection cbm); 

		/// <summary>
		/// LC パラメータ構造を生成するメソッド。
		/// </summary>
		/// <param name="src">取得元。</param>
		/// <param name="info"></param>
		/// <returns>新規に生成された LCPAR 構造。</returns>
		LCPAR GetLCPar(object src, PropertyInfo info);

		/// <summary>
		/// LC のパラメータ設定メソッド。
		/// </summary>
		/// <param name="dst">格納先。</param>
		/// <param name="info"></param>
		/// <param name="par"></param>
		/// <remarks>
		/// 内部処理は GetLCPar と逆。
		/// </remarks>
		void SetLCPar(object dst, PropertyInfo info, LCPAR par); 

		/// <summary>
		/// コード
		/// </summary>
		int Code { get; }
	}
}
