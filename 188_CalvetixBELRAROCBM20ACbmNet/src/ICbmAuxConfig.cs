#region Using directives
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// CBM の補助機能情報を取得するインターフェース。
	/// </summary>
	public interface ICbmAuxConfig
	{
		/// <summary>
		/// 最大注入量。
		/// </summary>
		double MaximumInjectionVolume { get; }

		/// <summary>
		/// ニードルループ容量。
		/// </summary>
		double NeedleLoopVolume { get; }

		/// <summary>
		/// バルブループ容量。
		/// </summary>
		double ValveLoopVolume { get; }

		/// <summary>
		/// ラックの並び順。
		/// </summary>
		int RackOrder { get; }

	}
}
