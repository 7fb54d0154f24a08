/*
 * Turns each PDA spectrum into chromatogram values for up to eight channels plus a reference
 * channel and, optionally, into one resampled spectrum, and queues them per channel for a reader.
 * SetData(PdaSpectrumBuffer) walks the spectra of a batch. For each spectrum, the private SetData
 * asks each channel's IPdaMultiChromatogram for a value and subtracts the reference value where
 * that calculator asks for it. It writes the result to the monitor buffer and, for enabled
 * channels, to that channel's TraceDataBuffer, while the calculator chosen in EnableSPBuf feeds
 * the 3D buffer. The element-to-wavelength table picked by SlitWidth is pushed into every
 * calculator, so tables and calculators need to be set before data arrives, and StartTrace must
 * run before any buffer accepts points.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDA用波形バッファクラス。
    /// </summary>
	public class ADBufPDA
	{
		/// <summary>
		/// Channels 0 to 7 hold ordinary chromatograms, and index 8, just past them, is the
		/// reference channel, so every per-channel array here has nine slots.
		/// </summary>
		public static readonly int MAX2DCHANNEL = 8;			// 8チャンネル（2D用）
		public static readonly int INDEX_REFERENCE = ADBufPDA.MAX2DCHANNEL + 0;	// Referenceチャネルインデックス

		#region Privateフィールド
		private const int MAXSTEPS	= 1023;

		/// <summary>
		/// Set by StartTrace and cleared by StopTrace; while it is false, SetData handles only the
		/// last spectrum of each batch and no 3D data is produced.
		/// </summary>
		private bool _traceEnabled;
		private TraceDataBuffer[] _adBuf;
		private bool[] _useFlag;
		private IPdaMultiChromatogram[] _pda2D;
		private double[] _monitorDataBuffer;

		private SpectrumTraceDataBuffer _adBuf3D;
		private bool _useFlag3D;
		private IPDARegularSpectrum _pda3D;
		private IPDARegularSpectrum[] _pda3Dtable;

		/// <summary>
		/// One table per slit width; WavelengthTable picks the one in use.
		/// </summary>
		private PdaEleToWaveTable _wavelengthTable0;
		private PdaEleToWaveTable _wavelengthTable1;

		private int _slitWidth;
		private int[] _elementIndex0;
		private int[] _elementIndex1;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public ADBufPDA()
		{
			_traceEnabled = false;
			// Every channel gets its buffer up front, so GetTraceDataBuffer never returns null;
			// chromatogram calculators stay null until SetMultiChromatogram.
			_adBuf = new TraceDataBuffer[INDEX_REFERENCE + 1];
			_useFlag = new bool[INDEX_REFERENCE+1];
			_pda2D = new IPdaMultiChromatogram[INDEX_REFERENCE+1];
			_monitorDataBuffer = null;
			for (int i = 0; i <= INDEX_REFERENCE; i++)
			{
				_adBuf[i] = new TraceDataBuffer();
				_useFlag[i] = false;
				_pda2D[i] = null;
			}

			_adBuf3D = new SpectrumTraceDataBuffer();
			// Slot 0 resamples at the fine 50 step with interpolation, and slots 1 to 8 average
			// bins of 100 to 800, matching the wavelengthStep values EnableSPBuf uses as the
			// index. Slot 1 is the default.
			_pda3Dtable = new IPDARegularSpectrum[9];
			_pda3Dtable[0] = new RegularSpectrum0();
			for (int i = 1; i <= 8; i++)
			{
				_pda3Dtable[i] = new RegularSpectrum(i);
			}
			_pda3D = _pda3Dtable[1];
			_slitWidth = 1;

			_elementIndex0 = new int[MAXSTEPS];
			_elementIndex1 = new int[MAXSTEPS];
		}
		#endregion

		#region パブリックメソッド・プロパティ
		/// <summary>
		/// ユーザー指定スリット幅設定。
		/// </summary>
		public int SlitWidth
		{
			get
			{
				return _slitWidth;
			}
			set
			{
				// Only 1 and 2 are accepted; any other value is dropped without notice. The table
				// refresh runs only on a real change.
				if ((1 <= value) && (value <= 2))
				{
					if (_slitWidth != value)
					{
						_slitWidth = value;
						UpdateWavelengthTable();
					}
				}
			}
		}

		/// <summary>
		/// スリット幅間の素子から波長に変換テーブル設定。
		/// </summary>
		/// <param name="table0">スリット幅間0の素子→波長変換テーブル</param>
		/// <param name="table1">スリット幅間1の素子→波長変換テーブル</param>
		public void SetElementWavelengthTable( PdaEleToWaveTable table0, PdaEleToWaveTable table1 )
		{
			// Both tables are stored, then the one for the current slit width is pushed into every
			// calculator already attached.
			_wavelengthTable0 = table0;
			_wavelengthTable1 = table1;
			UpdateWavelengthTable();
		}

		/// <summary>
		/// 波長マルチクロマトグラム設定。
		/// </summary>
		public void SetMultiChromatogram( int index, IPdaMultiChromatogram chrom )
		{
			// A null clears the channel, so the private SetData skips it. A new calculator gets
			// the current table at once when one is known; otherwise it receives one later from
			// UpdateWavelengthTable.
			_pda2D[index] = chrom;
			if (_pda2D[index] != null)
			{
				PdaEleToWaveTable table = WavelengthTable;
				if( table != null )
				{
					_pda2D[index].SetElementWavelengthTable(table);
				}
			}
		}
		
		/// <summary>
		/// モニタ用最終結果データバッファ取得
		/// </summary>
		/// <param name="buffer">モニタ用最終結果データバッファ</param>
		public void SetMonitorDataBuffer(double[] buffer)
		{
			_monitorDataBuffer = buffer;
		}

		/// <summary>
		/// 使用するチャネルを設定
		/// </summary>
		/// <param name="index">チャネル番号</param>
		/// <param name="bufUse">使用する場合true</param>
		public void EnableADBuf(int index, bool bufUse = true)
		{
			// The flag only decides queuing: a channel with a calculator but the flag false still
			// updates the monitor buffer but queues nothing.
			_useFlag[index] = bufUse;
			if( _pda2D[index] != null && _useFlag[index] )
			{
				PdaEleToWaveTable table = WavelengthTable;
				if( table != null )
				{
					_pda2D[index].SetElementWavelengthTable(table);
				}
			}
		}

		/// <summary>
		/// 使用するチャネルを設定
		/// </summary>
		/// <param name="index">チャネル番号</param>
		/// <param name="bufUse">使用する場合true（基本的にUIでこの値がセットされる）</param>
		/// <param name="wavelengthStart"></param>
		/// <param name="wavelengthTo"></param>
		/// <param name="wavelengthStep"></param>
		public void EnableSPBuf(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
		{
			// 0チャネル以外は使わないので抜ける
			if (index != 0)
			{
				return;
			}

			_useFlag3D = bufUse;

			if (_useFlag3D)
			{
				// Wavelengths are scaled by 100 and rounded to integers: 190.0 to 400.0 with step
				// 2 gives from 19000, to 40000, step 200, and selects calculator slot 2. A step of
				// 0 means the fine 50 spacing of slot 0.
				int from = (int)(wavelengthStart * 100.0 + 0.5);
				int to = (int)(wavelengthTo * 100.0 + 0.5);
				int step = (wavelengthStep == 0 ? 50 : wavelengthStep * 100);
				_adBuf3D.SetWavelengthRange(from, to, step);

				// The step value itself indexes the calculator table, so it has to lie in 0 to 8.
				_pda3D = _pda3Dtable[wavelengthStep];
				_pda3D.SetWavelengthRange(from, to);
				PdaEleToWaveTable table = WavelengthTable;
				if(table != null )
				{
					_pda3D.SetElementWavelengthTable(table);
				}
			}
		}

		/// <summary>
		/// トレースバッファ取得
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ITraceDataBuffer GetTraceDataBuffer(int index)
		{
			// The same buffer object is returned for the life of this instance; ResetTrace clears
			// it rather than replacing it.
			return _adBuf[index];
		}

		/// <summary>
		/// スペクトラムトレースバッファ取得
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ISpectrumTraceDataBuffer GetSpectrumTraceDataBuffer(int index)
		{
			// The index is ignored, since there is a single 3D buffer.
			return _adBuf3D;
		}

		/// <summary>
		/// 波形データを設定
		/// </summary>
		/// <param name="buffer">最終結果データバッファ</param>
		public void SetData(PdaSpectrumBuffer buffer)
		{
			int dataNum = buffer.DataNum;
			for (int i = 0; i < dataNum; i++)
			{
				// Outside a trace only the newest spectrum of the batch is processed, which keeps
				// the monitor buffer current; during a trace each spectrum is processed in order.
				if (_traceEnabled || i == dataNum - 1)
				{
					SetData(buffer.Spectrum[i]);
				}
			}
		}

		/// <summary>
		/// ADBufのリセット
		/// </summary>
		public void ResetTrace()
		{
			for (int i = 0; i <= INDEX_REFERENCE; i++)
			{
				// Reset clears queues, flags and offsets but not _useFlag or the calculators, so
				// channel setup carries over between runs.
				_adBuf[i].Reset();
			}
			_adBuf3D.Reset();
		}

		/// <summary>
		/// ADBufの開始
		/// </summary>
		public void StartTrace(int samplingPeriod)
		{
			// A period not in this list falls back to 640, the same default the buffers take after
			// Reset.
			switch (samplingPeriod)
			{
				case 5:
				case 10:
				case 25:
				case 80:
				case 160:
				case 240:
				case 320:
				case 640:
				case 1280:
				case 2000:
					break;
				default:
					samplingPeriod = 640;
					break;
			}

			// Buffers of unused channels are not started, so their SetData keeps dropping points.
			_traceEnabled = true;
			for (int i = 0; i <= INDEX_REFERENCE; i++)
			{
				if (_useFlag[i])
				{
					_adBuf[i].Start(samplingPeriod);
				}
			}
			if (_useFlag3D)
			{
				_adBuf3D.Start(samplingPeriod);
			}
		}

		/// <summary>
		/// ADBufの停止
		/// </summary>
		public void StopTrace()
		{
			// Stop marks end of data in each used buffer; the reader sees it on its next
			// GetTraceData.
			_traceEnabled = false;
			for (int i = 0; i <= INDEX_REFERENCE; i++)
			{
				if (_useFlag[i])
				{
					_adBuf[i].Stop();
				}
			}
			if (_useFlag3D)
			{
				_adBuf3D.Stop();
			}
		}
		#endregion

		#region プライベートメソッド・プロパティ
		/// <summary>
		/// 素子から波長に変換テーブル取得
		/// </summary>
		/// <returns></returns>
		private PdaEleToWaveTable WavelengthTable
		{
			get
			{
				// Slit width 1 uses table0, and 2 uses table1.
				return (_slitWidth != 1) ? _wavelengthTable1 : _wavelengthTable0;
			}
		}

		/// <summary>
		/// 素子から波長に変換テーブル設定更新。
		/// </summary>
		private void UpdateWavelengthTable()
		{
			// With no table for the current width nothing is pushed, and calculators keep whatever
			// table they had.
			PdaEleToWaveTable table = WavelengthTable;
			if (table != null)
			{
				for (int i = 0; i <= INDEX_REFERENCE; i++)
				{
					if (_pda2D[i] != null)
					{
						_pda2D[i].SetElementWavelengthTable(table);
					}
				}
				if (_pda3D != null)
				{
					_pda3D.SetElementWavelengthTable(table);
				}
			}
		}

		/// <summary>
		/// 波形データを設定
		/// </summary>
		/// <param name="spectrum">スペクトラムデータ</param>
		private void SetData(PdaSpectrum spectrum)
		{
			IPdaMultiChromatogram chrom = null;
			int time = spectrum.Time;
			double chanRef = 0.0;
			double chanData;

			// The reference is computed first because the other channels subtract it; with no
			// reference calculator chanRef stays 0.0 and the subtraction has no effect.
			chrom = _pda2D[INDEX_REFERENCE];
			if (chrom != null)
			{
				chanRef = chrom.GetData(spectrum);
				// SetMonitorDataBuffer has to have supplied an array with room for index 8
				// whenever a reference calculator is set, and for index i whenever channel i has
				// one.
				_monitorDataBuffer[INDEX_REFERENCE] = chanRef;
				if (_useFlag[INDEX_REFERENCE])
				{
					_adBuf[INDEX_REFERENCE].SetData(time, chanRef);
				}
			}

			for (int i = 0; i < MAX2DCHANNEL; i++)
			{
				chrom = _pda2D[i];
				if (chrom != null)
				{
					chanData = chrom.GetData(spectrum);
					if (chrom.UseReference)
					{
						chanData -= chanRef;
					}
					_monitorDataBuffer[i] = chanData;
					if (_useFlag[i])
					{
						_adBuf[i].SetData(time, chanData);
					}
				}
			}

			// 3D data is produced only during a trace, whereas the 2D values also feed the monitor
			// buffer between traces.
			if (_traceEnabled)
			{
				if (_useFlag3D)
				{
					if (_pda3D != null)
					{
						double[] data = _pda3D.GetData(spectrum);
						_adBuf3D.SetData(time, data);
					}
				}
			}
		}

		/// <summary>
		/// マルチクロマトグラムデータ取得
		/// </summary>
		/// <param name="spectrum">スペクトラムデータ</param>
		/// <param name="chrom">マルチクロマトグラム</param>
		/// <returns>クロマトグラムデータ</returns>
		private double GetMultiChromatogramData(PdaSpectrum spectrum, IPdaMultiChromatogram chrom)
		{
			return chrom.GetData(spectrum);
		}
		#endregion

		#region TraceDataBufferサブクラス定義
		/// <summary>
		/// 波形バッファサブクラス。
		/// </summary>
		private class TraceDataBuffer : ITraceDataBuffer
		{
			#region Privateフィールド
			private const int MAX_QUEUE_SIZE = 1200*100;	// 波形データキューの最大サイズ

			/// <summary>
			/// Gates SetData: points arriving before Start or after Stop are dropped.
			/// </summary>
			private bool _start;				// サンプリング開始フラグ
			private bool _firstDataArrived;		// 最初のデータを受信した
			private bool _endOfData;			// 終了信号受信フラグ

			private bool _endOfDataAcquired;	// EndOfData返送済みフラグ

			Queue<int> _time;					// 時刻データキュー
			Queue<double> _data;				// 波形データキュー
			/// <summary>
			/// The first point's time modulo the sampling period, in seconds; StartOffset reports
			/// it only once a point has arrived.
			/// </summary>
			private double _startOffset;		// 5分経過後サンプリング開始時の時刻調整分
			private int _samplingPeriod;		// サンプリング周期
			#endregion
			
			#region パブリック メソッド

			/// <summary>
			/// コンストラクタ。
			/// </summary>
			public TraceDataBuffer()
			{
				_start = false;
				_firstDataArrived = false;
				_endOfData = false;
				_endOfDataAcquired = false;

				_time = new Queue<int>(MAX_QUEUE_SIZE);
				_data = new Queue<double>(MAX_QUEUE_SIZE);
				_startOffset = 0.0;
				_samplingPeriod = 640;
			}

			/// <summary>
			/// リセット
			/// </summary>
			public void Reset()
			{
				lock (_data)
				{
					_start = false;
					_firstDataArrived = false;
					_endOfData = false;
					_endOfDataAcquired = false;

					_time.Clear();
					_data.Clear();
					_startOffset = 0.0;
					_samplingPeriod = 640;
				}
			}

			/// <summary>
			/// 5分経過後サンプリング開始時の時刻補正値[秒]
			/// </summary>
			public double StartOffset
			{
				get
				{
					return _firstDataArrived ? _startOffset : 0.0;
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
				// Both queues are drained together under the lock, so times and values stay
				// paired; times go from milliseconds to seconds.
				lock (_data)
				{
					if (_data.Count > 0)
					{
						time = new double[_data.Count];
						data = new double[_data.Count];

						int n = 0;
						while (_data.Count > 0)
						{
							time[n] = (double)_time.Dequeue() / 1000.0;
							data[n] = _data.Dequeue();
							n++;
						}
					}
					else
					{
						time = new double[0];
						data = new double[0];
					}

					// End of data reaches the reader a single time; later calls give false until
					// Reset clears _endOfDataAcquired.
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
			/// 新しい波形データを設定
			/// </summary>
			/// <param name="time"></param>
			/// <param name="data"></param>
			public void SetData(int time, double data)
			{
				lock (_data)
				{
					if (_start)
					{
						// The first point is back-filled so the series starts within one period of
						// zero. With period 640 and first time 2000, n is 3 and t is 80, so copies
						// of the value are queued at 80, 720 and 1360 before the real point at
						// 2000, and _startOffset becomes 0.08 s. A first time below the period
						// queues nothing extra and becomes the offset itself.
						if (!_firstDataArrived)
						{
							// 最初のデータの補正。
							int t = time;
							if (t >= _samplingPeriod)
							{
								int n = t / _samplingPeriod;
								t -= _samplingPeriod * n;
								int adjTime = t;
								for (int i = 0; i < n; i++)
								{
									_time.Enqueue(adjTime);
									_data.Enqueue(data);
									adjTime += _samplingPeriod;
								}
							}
							_startOffset = (double)t / 1000.0;
							_firstDataArrived = true;
						}
						_time.Enqueue(time);
						_data.Enqueue(data);
					}
				}
			}

			/// <summary>
			/// 開始
			/// </summary>
			public void Start(int samplingPeriod)
			{
				// Clears _firstDataArrived so the next point is back-filled again, but leaves the
				// queues as they are; Reset empties them.
				_start = true;
				_firstDataArrived = false;
				_samplingPeriod = samplingPeriod;
			}

			/// <summary>
			/// 停止
			/// </summary>
			public void Stop()
			{
				_start = false;
				_endOfData = true;
			}
			#endregion
		}
		#endregion

		#region SpectrumTraceDataBufferサブクラス定義
		/// <summary>
		/// 3D波形バッファサブクラス。
		/// </summary>
		private class SpectrumTraceDataBuffer : ISpectrumTraceDataBuffer
		{
			#region Privateフィールド
			private const int MAX_QUEUE_SIZE = 1200*100;	// 波形データキューの最大サイズ

			private bool _start;				// サンプリング開始フラグ
			private bool _firstDataArrived;		// 最初のデータを受信した
			private bool _endOfData;			// 終了信号受信フラグ

			private bool _endOfDataAcquired;	// EndOfData返送済みフラグ

			Queue<ISpectrumData> _data;			// 波形データキュー
			private double _startOffset;		// 5分経過後サンプリング開始時の時刻調整分
			private int _samplingPeriod;		// サンプリング周期

			/// <summary>
			/// These echo the range given to SetWavelengthRange, converted back from hundredths;
			/// nothing here uses them to shape the queued data.
			/// </summary>
			double _wavelengthStart;			// 抽出波長開始
			double _wavelengthTo;				// 抽出波長終了
			double _wavelengthStep;				// 抽出波長間隔
			#endregion

			#region コンストラクタ
			/// <summary>
			/// コンストラクタ。
			/// </summary>
			public SpectrumTraceDataBuffer()
			{
				_start = false;
				_firstDataArrived = false;
				_endOfData = false;
				_endOfDataAcquired = false;

				_data = new Queue<ISpectrumData>(MAX_QUEUE_SIZE);
				_startOffset = 0.0;
				_samplingPeriod = 640;
			}
			#endregion

			/// <summary>
			/// 抽出波長開始。
			/// </summary>
			public double WavelengthStart
			{
				get
				{
					return _wavelengthStart;
				}
				set
				{
					_wavelengthStart = value;
				}
			}

			/// <summary>
			/// 抽出波長終了。
			/// </summary>
			public double WavelengthTo
			{
				get
				{
					return _wavelengthTo;
				}
				set
				{
					_wavelengthTo = value;
				}
			}

			/// <summary>
			///抽出波長間隔。
			/// </summary>
			public double WavelengthStep
			{
				get
				{
					return _wavelengthStep;
				}
				set
				{
					_wavelengthStep = value;
				}
			}

			#region パブリック メソッド
			/// <summary>
			/// 5分経過後サンプリング開始時の時刻補正値[秒]
			/// </summary>
			public double StartOffset
			{
				get
				{
					return _firstDataArrived ? _startOffset : 0.0;
				}
			}

			/// <summary>
			/// 波形データ取得
			/// </summary>
			/// <param name="data">数[N]</param>
			/// <param name="endOfData">終了信号</param>
			public void GetTraceData(out List<ISpectrumData> data, out bool endOfData)
			{
				// A new list is returned on each call, empty when nothing was queued.
				data = new List<ISpectrumData>();
				lock (_data)
				{
					while (_data.Count > 0)
					{
						data.Add(_data.Dequeue());
					}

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
			/// 新しい波形データを設定
			/// </summary>
			/// <param name="time">時刻</param>
			/// <param name="data">波形データ</param>
			public void SetData(int time, double[] data)
			{
				lock (_data)
				{
					if (_start)
					{
						if (!_firstDataArrived)
						{
							// 最初のデータの補正。
							int t = time;
							if (t >= _samplingPeriod)
							{
								int n = t / _samplingPeriod;
								t -= _samplingPeriod * n;
								int adjTime = t;
								for (int i = 0; i < n; i++)
								{
									// Each back-filled entry gets its own copy of the spectrum so
									// no two queued entries share an array; the real point queued
									// after the loop holds the caller's array.
									double[] value = (double[])data.Clone();
									_data.Enqueue(new SpectrumData(adjTime, value));
									adjTime += _samplingPeriod;
								}
							}
							_startOffset = (double)t / 1000.0;
							_firstDataArrived = true;
						}
						_data.Enqueue(new SpectrumData(time, data));
					}
				}
			}

			/// <summary>
			/// リセット
			/// </summary>
			public void Reset()
			{
				lock (_data)
				{
					_start = false;
					_firstDataArrived = false;
					_endOfData = false;
					_endOfDataAcquired = false;

					_data.Clear();
					_startOffset = 0.0;
					_samplingPeriod = 640;
				}
			}

			/// <summary>
			/// 開始
			/// </summary>
			public void Start(int samplingPeriod)
			{
				_start = true;
				_firstDataArrived = false;
				_samplingPeriod = samplingPeriod;
			}

			/// <summary>
			/// 停止
			/// </summary>
			public void Stop()
			{
				_start = false;
				_endOfData = true;
			}
			#endregion

			/// <summary>
			/// 抽出波長範囲設定
			/// </summary>
			/// <param name="from">開始</param>
			/// <param name="to">終了</param>
			/// <param name="step">刻み幅</param>
			public void SetWavelengthRange(int from, int to, int step)
			{
				// Dividing by 100 undoes the scaling EnableSPBuf applied, so 19000 becomes 190.0.
				_wavelengthStart = (double)from / 100.0;
				_wavelengthTo = (double)to / 100.0;
				_wavelengthStep = (double)step / 100.0;
			}

			/// <summary>
			/// 波形データサブクラス。
			/// </summary>
			private class SpectrumData : ISpectrumData
			{
				int _time;
				double[] _data;
				public SpectrumData(int time, double[] data)
				{
					_time = time;
					// Holds the caller's array as given, with no copy.
					_data = data;
				}

				public int Time
				{
					get
					{
						return _time;
					}
				}

				public double[] Data
				{
					get
					{
						return _data;
					}
				}
			}
		}
		#endregion
	}
}
