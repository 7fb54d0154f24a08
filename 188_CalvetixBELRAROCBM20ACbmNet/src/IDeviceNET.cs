namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// デバイスプロトコルインターフェイスクラス
	/// </summary>
	public interface IDeviceNET
	{
		#region --- メソッド ---

		/// <summary>
		/// WLAN 含め、ネットワーク接続先を開く
		/// </summary>
		/// <param name="address">接続先を表す文字列</param>
		/// <returns>成功したかどうかを表す値</returns>
		int Open(string address);

		/// <summary>
		/// 開いた WLAN 含め、ネットワーク接続先からの切断
		/// </summary>
		/// <returns>成功したかどうかを表す値</returns>
		int Close();

		/// <summary>
		/// WLAN 含め、ネットワーク接続先からの流れてきたデータを読む
		/// </summary>
		/// <param name="buffer">受信したデータを格納するためのバッファ</param>
		/// <param name="actual">受信したデータ数</param>
		/// <returns>成功したかどうかを表す値</returns>
		int Read(byte[] buffer, int offset, int count, out int actual);

		/// <summary>
		/// WLAN 含め、ネットワーク接続先へのデータ送出
		/// </summary>
		/// <param name="buffer">送信するデータ</param>
		/// <param name="actual">送信数</param>
		/// <returns>成功したかどうかを表す値</returns>
		int Write(byte[] buffer, int offset, int count, out int actual);

		#endregion

		/// <summary>
		/// 最大パケットサイズを取得します。
		/// </summary>
		/// <returns>最大パケットサイズ</returns>
		int MaxPacketSize { get; }

		/// <summary>
		/// 設定しているエラーコードを取得します。
		/// </summary>
		int ErrorCode { get; }
	}
}
