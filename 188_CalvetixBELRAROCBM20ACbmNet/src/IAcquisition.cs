#region Using directives
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 収録状態の変化通知。
	/// </summary>
	/// <param name="running">収録中かどうかを表す値。</param>
	public delegate void AcquisitionStateChangedEventHandler(bool running);

	/// <summary>
	/// バッファデータ受信通知。
	/// </summary>
	/// <param name="chNo">データを受信したチャンネル番号。</param>
	public delegate void BufferDataReceivedEventHandler(int chNo);

	/// <summary>
	/// 収録イベントの種類。
	/// </summary>
	public enum EnumCbmDataEvent : int
	{
		/// <summary>収集なし。</summary>
		None = 0,
		/// <summary>収録開始。</summary>
		Start = 1,
		/// <summary>収録停止。</summary>
		Stop = 2,
		/// <summary>外部レート入力。</summary>
		Rate = 3,
		/// <summary>LR 入力で収録データ保存。</summary>
		Fact = 4
	}
}
