namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
	/// CbmControllerコンストラクタのタイプで使用される文字列をまとめたクラスです。
	/// </summary>
	public class CbmControllerType
	{
		/// <summary>
		/// CBM10A、CBM20Aコントローラを示す文字列
		/// </summary>
		public static readonly string CBM20A = "CBM20A";
		/// <summary>
		/// LC-2030コントローラを示す文字列
		/// </summary>
		public static readonly string LC2030 = "LC2030";
	}
}
