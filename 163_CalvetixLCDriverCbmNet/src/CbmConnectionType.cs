namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
	/// コネクションタイプを示す文字列をまとめたクラスです。
	/// CbmApplication.Connectクラスに渡すのに使用します。
	/// </summary>
	public class CbmConnectionType
	{
	    /// <summary>
		/// TCP/IPにて通信を行うデバイスへ接続する際に使用する文字列を、Cbmapplication.Connect()メソッドに渡します
		/// </summary>
		public static readonly string TCPIP = "TCPIP";
	}
}
