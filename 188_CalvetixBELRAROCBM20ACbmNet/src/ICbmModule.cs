#region Using directives
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// CBM 識別のための情報を含む。
	/// </summary>
	public interface ICbmModule
	{
		/// <summary>
		/// CBM 参照値を設定する。
		/// </summary>
		/// <param name="cbm">設定する CBM 参照値。</param>
		void SetCbm(ICbmConnection cbm);

		/// <summary>
		/// Connection details for the module.
		/// </summary>
		bool IsSyscon { get; }
		string Address { get; }
		string SubAddress { get; }
		string ConnectionType { get; }
		bool DemoMode { get; }

	}
}
