/*
 * Fans a multi-channel line buffer out to twenty per-channel ADBuf buffers. SetData drains the
 * line buffer: each data point carries one value per channel and a shared flag, and value i goes
 * to buffer i. Each event is sent to every buffer, and the return value says whether a Start event
 * was seen. The use flags do not filter data; they only decide which buffers BufUse and EndOfData
 * consider.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// チャネル毎の波形バッファクラスを配列にしたもの
	/// </summary>
	public class ADBufSt
	{
		private const int MAXADCHANNEL = 20;	// チャネルの最大数

		private ADBuf[] _adBuf;			// 波形バッファ配列

		private bool[] _useFlag;		// ADBuf.SetDataを呼ぶことによってそのチャネルを使用することになるが、
										// それを除外するためのフラグ

		public ADBufSt()
		{
			// チャネルの最大数の数だけバッファを作成
			_adBuf = new ADBuf[MAXADCHANNEL];
			_useFlag = new bool[MAXADCHANNEL];
			for (int i = 0; i < MAXADCHANNEL; i++)
			{
				_adBuf[i] = new ADBuf();
				_useFlag[i] = false;
			}
		}

		/// <summary>
		/// リセット
		/// </summary>
		public void Reset()
		{
			for( int i = 0; i < MAXADCHANNEL; i++ ) {
				_adBuf[i].Reset();
			}
		}

		/// <summary>
		/// 使用するチャネルを設定 ※ADBuf.SetDataを呼ぶことによってそのチャネルを使用
		/// </summary>
		/// <param name="index">チャネル番号</param>
		/// <param name="bufUse">使用する場合true</param>
		public void EnableADBuf(int index, bool bufUse = true)
		{
			_useFlag[index] = bufUse;
		}

		/// <summary>
		/// 指定のチャネルの波形バッファを取得
		/// </summary>
		/// <param name="index">チャネル番号</param>
		/// <returns>ADBuf</returns>
		public ADBuf GetADBuf(int index)
		{
			return _adBuf[index];
		}

		/// <summary>
		/// 波形データを設定
		/// </summary>
		/// <param name="lbuf">ラインバッファ</param>
		/// <returns>トレース同期開始コマンドを受信して初めてサンプリングを開始した時True</returns>
		public bool SetData(LBufSt lbuf)
		{
			bool ret = false;
			double[] data;
			byte flag;
			EnumCbmDataEvent eventCode;
			while (lbuf.Size > 0)
			{
				if (lbuf.GetDataPoint(out data, out flag, out eventCode))
				{
					for (int i = 0; i < MAXADCHANNEL; i++)
					{
						// The point array has to hold at least twenty values; every buffer gets
						// its value, used or not, and drops it unless a Start event has reached
						// it.
						_adBuf[i].SetData(data[i], flag);
					}
				}
				else
				{
					if (eventCode != EnumCbmDataEvent.None)
					{
						for (int i=0; i<_adBuf.Length; i++){
							_adBuf[i].SetDataEvent(eventCode, lbuf.SamplingPeriod, lbuf.FirstRT);
						}

						// サンプリング開始
						if (eventCode == EnumCbmDataEvent.Start)
						{
							ret = true;
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		///  終了信号受信済みフラグをセット
		/// </summary>
		public void SetEndOfData()
		{
			for( int i=0; i<MAXADCHANNEL; i++ )
			{
				_adBuf[i].SetEndOfData();
			}
		}

		/// <summary>
		/// ADBufを使用しているか
		/// </summary>
		public bool BufUse
		{
			get
			{
				for (int i = 0; i < MAXADCHANNEL; i++)
				{
					if (_useFlag[i])
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// 終了信号受信済みフラグ
		/// </summary>
		public bool EndOfData
		{
			get
			{
				for (int i = 0; i < MAXADCHANNEL; i++)
				{
					if (_useFlag[i])
					{
						// End of data is reported only when every used channel has ended; with no
						// used channel this returns true.
						if (!_adBuf[i].EndOfData)
						{
							return false;
						}
					}
				}
				return true;
			}
		}
	}
}
