/*
 * Holds raw monitor trace samples until a reader drains them. SetData queues samples, and
 * GetTraceData empties the whole queue, pairing each sample with a time in seconds. That time
 * carries on from the previous read unless SetStartFlag asks for a restart at zero. Both methods
 * work under a lock on the queue.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
	public class MDBuf : IMonitorTraceDataBuffer
	{
		private const int MAX_QUEUE_SIZE = 60000;
		private static readonly double TEMP_NO_SENSOR = 655.0;

		private bool _startFlag;
		private int _startIndex;
		/// <summary>
		/// Time in milliseconds of the next sample to be read; it is saved at the end of each drain
		/// so the following read continues the time axis.
		/// </summary>
		private int _firstRT;
		private int _samplingPeriod;
		private Queue<Double> _data;

		public int TraceIndex { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <returns></returns>
		public MDBuf()
		{
			_startFlag = false;
			_startIndex = 0;
			_firstRT = 0;
			_samplingPeriod = 1000;
			_data = new Queue<double>(MAX_QUEUE_SIZE);
		}

		/// <summary>
		/// トレースデータバッファーのリセット
		/// </summary>
		public void Reset()
		{
			lock (_data)
			{
				_startFlag = false;
				_startIndex = 0;
				_firstRT = 0;
				_samplingPeriod = 1000;
				_data.Clear();
			}
		}
		/// <summary>
		/// トレースデータ取り出し
		/// </summary>
		/// <param name="time"></param>
		/// <param name="data"></param>
		/// <param name="containsStart"></param>
		/// <param name="startIndex"></param>
		public void GetTraceData(out double[] time, out double[] data, out bool containsStart, out int startIndex)
		{
			// Queueの同期
			lock (_data)
			{
				if (_data.Count > 0)
				{
					time = new double[_data.Count];
					data = new double[_data.Count];
					int i = 0;
					int rt = _firstRT;
					while (_data.Count > 0)
					{
						// With the start flag set, time restarts at zero at sample _startIndex,
						// which SetStartFlag sets to 0. For example, _firstRT 5000 and three
						// samples give 0, 1 and 2 s, and _firstRT becomes 3000.
						if (_startFlag == true && i == _startIndex)
						{
							rt = 0;
						}
						time[i] = (double)rt / 1000.0;
						data[i] = GetData(_data.Dequeue());
						++i;
						rt += _samplingPeriod;
					}
					_firstRT = rt;
					containsStart = _startFlag;
					startIndex = _startIndex;
					_startFlag = false;
				}
				else
				{
					time = new double[0];
					data = new double[0];
					containsStart = false;
					startIndex = 0;
				}
			}
		}
		private double GetData(double rawData)
		{
			// Only on the room-temperature trace, readings above 655.0 become 0.0.
			if (this.TraceIndex == MDBufMon.INDEX_MONITOR_ROOMT && TEMP_NO_SENSOR < (double)rawData)
			{
				return 0.0;
			}
			return rawData;
		}

		/// <summary>
		/// トレースデータバッファーへのスタートフラグの設定
		/// </summary>
		/// <param name="flag"></param>
		public void SetStartFlag(bool flag)
		{
			_startFlag = flag;
			_startIndex = 0;
		}

		/// <summary>
		/// トレースデータのバッファーへの設定
		/// </summary>
		/// <param name="data"></param>
		/// <returns>呼び出し側への現時点での最大データ数(60,000)ハンドル受け渡し</returns>
		internal bool SetData(double data)
		{
			bool discarded = false;
			lock (_data)
			{
				_data.Enqueue(data);
				// At 60,000 samples the oldest are dropped until 30,000 remain, and the true
				// result tells the caller that data was lost.
				if (_data.Count == MAX_QUEUE_SIZE)
				{
					discarded = true;
					while (30000 < _data.Count)
					{
						_data.Dequeue();
					}
				}
			}
			return discarded;
		}
	}
}
