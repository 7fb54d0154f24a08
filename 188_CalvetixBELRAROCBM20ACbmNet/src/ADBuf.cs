using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 波形バッファクラス。
	/// </summary>
	public class ADBuf : ITraceDataBuffer
	{
		#region フィールド
		private const int MAX_QUEUE_SIZE = 60000;	// 波形データキューの最大サイズ

		private bool _start;					// サンプリング開始フラグ
		private int _firstRT;					// 最初の時刻[ms]
		private int _samplingPeriod;			// サンプリング周期[ms]
		private bool _endOfData;				// 終了信号受信済みフラグ

		private bool _endOfDataAcquired;		// EndOfData返送済みフラグ

		Queue<double> _data;					// 波形データキュー
		Queue<byte> _flag;						// フラグキュー

		Queue<double[]> _reserveData;
		Queue<double[]> _reserveTime;
		#endregion

		#region パブリック メソッド

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public ADBuf()
		{
			_start = false;
			_firstRT = 0;
			_samplingPeriod = 100;
			_endOfData = false;

			_endOfDataAcquired = false;

			_data = new Queue<double>(MAX_QUEUE_SIZE);
			_flag = new Queue<byte>(MAX_QUEUE_SIZE);
			_reserveData = new Queue<double[]>();
			_reserveTime = new Queue<double[]>();
		}

		/// <summary>
		/// リセット
		/// </summary>
        public void Reset()
        {
			lock (_data)
			{
				_start = false;
				_firstRT = 0;
				_samplingPeriod = 100;
				_endOfData = false;

				_endOfDataAcquired = false;

				_data.Clear();
				_flag.Clear();
				_reserveData.Clear();
				_reserveTime.Clear();
			}
        }

		/// <summary>
		/// 5分経過後サンプリング開始時の時刻補正値[秒]
		/// </summary>
		public double StartOffset
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// 終了信号受信済みフラグ
		/// </summary>
		public bool EndOfData
		{
			get
			{
				return _endOfData;
			}
		}
		/// <summary>
		/// 波形データ取得
		/// </summary>
		/// <param name="time">数[N]</param>
		/// <param name="data">数[N]</param>
		/// <param name="endOfData">終了信号</param>
		public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
		{
			lock (_data)
			{
				if (_data.Count > 0)
				{
					time = new double[_data.Count];
					data = new double[_data.Count];

					int n = 0;
					// Sample times are rebuilt from _firstRT plus one sampling period per queued
					// value, not stored per sample, so every dequeued value advances t by exactly
					// _samplingPeriod.
					int t = _firstRT;
					while (_data.Count > 0)
					{
						// time,dataフィールドは以下の条件で取得
						//   [時刻]	：最初の時刻からのサンプリング時間加算値(ms)
						//   [値]		：キューから値を取得
						time[n] = (double)t / 1000.0;
						data[n] = _data.Dequeue();
						// The flag queue is drained in step with the data queue so both stay the
						// same length.
						_flag.Dequeue();

						n++;
						t += _samplingPeriod;
					}

					// 次に取得すべき時刻の保持
					_firstRT = t;
				}
				else
				{
					time = new double[0];
					data = new double[0];
				}
				PrependReserveData(ref time, ref data);

				// End of data is reported to the reader once only; later calls return false until
				// Reset. It is read under the lock, so no points queued before it are left behind.
				if (_endOfData && !_endOfDataAcquired)
				{
					endOfData = true;
					_endOfDataAcquired = true;
				}
				else
				{
					endOfData = false;
				}
			}
		}

		/// <summary>
		/// データポイント取得
		/// </summary>
		/// <param name="lbuf">チャネルラインバッファ</param>
		/// <returns>トレース同期開始コマンドを受信して初めてサンプリングを開始した時True</returns>
		public bool SetData(LBUF lbuf)
		{
			bool ret = false;
			double data;
			byte flag;
			EnumCbmDataEvent eventCode;
			lock (_data)
			{
				while (lbuf.Size > 0)
				{
					// A false return means the line buffer entry was an event rather than a data
					// point, so eventCode decides what happens.
					if (lbuf.GetDataPoint(out data, out flag, out eventCode))
					{
						// Points that arrive before a Start event, or after Stop, are dropped.
						if (_start)
						{
							_data.Enqueue(data);
							_flag.Enqueue(flag);
						}
					}
					else
					{
						switch (eventCode)
						{
							case EnumCbmDataEvent.Start:			// サンプリング開始
								_start = true;
								_samplingPeriod = lbuf.SamplingPeriod;
								_firstRT = lbuf.FirstRT;
								ret = true;
								break;
							case EnumCbmDataEvent.Stop:				// サンプリング停止
								_start = false;
								_endOfData = true;
								break;
							case EnumCbmDataEvent.Rate:				// サンプリング周期変更
								{
									// 周期変更時、とりあえず、Queueに残っているデータをReserveへ積んでしまう
									EnqueueReserveData();

									// 残りラインバッファに格納されていたデータの時刻は旧サンクリング周期分ずれている
									// よって、この残りデータの時刻を新しい時刻に変更する処理を行う
									if (_firstRT >= _samplingPeriod)
									{
										// Step the base time back by the old period, then forward
										// by the new one, so the next sample is timed with the new
										// period; e.g. 1000 ms with old 100 and new 200 becomes
										// 1100 ms.
										_firstRT -= _samplingPeriod;
									}
									// サンプリングレートが変わる最初のデータの時刻は新しい時刻に変更
									_samplingPeriod = lbuf.SamplingPeriod;
									_firstRT += _samplingPeriod;
								}
								break;
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 終了信号受信済みフラグをセット
		/// </summary>
		public void SetEndOfData()
		{
			// Locks on the data queue so the flags change atomically with respect to SetData and
			// GetTraceData.
			lock (_data)
			{
				_start = false;
				_endOfData = true;
			}
		}
		#endregion

		#region インターナル メソッド

		/// <summary>
		/// 新しい波形データを設定 (PDA用)
		/// </summary>
		/// <param name="data">0～10Vの値</param>
		/// <param name="flag">フラグ</param>
		internal void SetData(double data, byte flag)
		{
			// Only queues while a Start event is active; otherwise the point is discarded.
			lock (_data)
			{
				if (_start)
				{
					_data.Enqueue(data);
					_flag.Enqueue(flag);
				}
			}
		}

		/// <summary>
		/// 波形トレース開始・波形トレース停止・波形周期変更 (PDA用)
		/// </summary>
		/// <param name="dataEvent"></param>
		/// <param name="samplingPeriod"></param>
		/// <param name="firstRT"></param>
		internal void SetDataEvent(EnumCbmDataEvent dataEvent, int samplingPeriod, int firstRT)
		{
			lock (_data)
			{
				switch (dataEvent)
				{
					case EnumCbmDataEvent.Start:			// サンプリング開始
						_start = true;
						_samplingPeriod = samplingPeriod;
						_firstRT = firstRT;
						break;
					case EnumCbmDataEvent.Stop:				// サンプリング停止
						_start = false;
						_endOfData = true;
						break;
					case EnumCbmDataEvent.Rate:				// サンプリング周期変更
						{
							// 周期変更時、とりあえず、Queueに残っているデータをReserveへ積んでしまう
							EnqueueReserveData();

							// 残りラインバッファに格納されていたデータの時刻は旧サンクリング周期分ずれている
							// よって、この残りデータの時刻を新しい時刻に変更する処理を行う
							if (_firstRT >= _samplingPeriod)
							{
								_firstRT -= _samplingPeriod;
							}
							// サンプリングレートが変わる最初のデータの時刻は新しい時刻に変更
							_samplingPeriod = samplingPeriod;
							_firstRT += samplingPeriod;
						}
						break;
				}
			}
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		/// 調整用予約データをEnqueue
		/// </summary>
		private void EnqueueReserveData()
		{
			// 未取得（時系取得が止まっている）データはすべてキューから吐き出す
			double[] time, data;
			bool endOfData;
			// Drains the live queue into the reserve queues before the period changes, so samples
			// already queued keep times computed with the old period.
			GetTraceData(out time, out data, out endOfData);
			// The end of data stays for the reader.
			if (endOfData)
			{
				_endOfDataAcquired = false;
			}

			// 吐き出したデータを調整用バッファへ積む
			if (data != null)
			{
				_reserveTime.Enqueue(time);
				_reserveData.Enqueue(data);
			}
		}

		/// <summary>
		/// Puts the reserved batches, oldest first, in front of the given points. Called under the
		/// data lock.
		/// </summary>
		private void PrependReserveData(ref double[] time, ref double[] data)
		{
			if (_reserveData.Count == 0) return;
			List<double> t = new List<double>();
			List<double> d = new List<double>();
			while (_reserveData.Count > 0)
			{
				t.AddRange(_reserveTime.Dequeue());
				d.AddRange(_reserveData.Dequeue());
			}
			t.AddRange(time);
			d.AddRange(data);
			time = t.ToArray();
			data = d.ToArray();
		}
		#endregion
	}
}
