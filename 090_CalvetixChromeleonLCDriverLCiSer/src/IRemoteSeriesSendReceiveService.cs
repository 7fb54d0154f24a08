namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	/// <summary>
	/// コンフィグレーションSINFの利用するSendReceiveServiceSINFの定義
	/// </summary>
	public interface IRemoteSeriesSendReceiveService
	{
		/// <summary>
		/// Controlからプロトコルを送信し、RCVを受信する場合に利用する
		/// </summary>
		string SendReceive(string input);
	}
}
