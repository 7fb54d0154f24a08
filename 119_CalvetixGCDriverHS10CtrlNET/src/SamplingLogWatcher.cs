using System.Collections.Generic;
using System.Threading;


using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	internal class SamplingLogWatcher
	{
		/// <summary>
		/// HS10Controlのインスタンス
		/// </summary>
		private IHS10CtrlWrap _hs10Ctrl = null;

		/// <summary>
		/// 監視対象行番号
		/// </summary>
		private List<ushort> _watchBatchLineNumber = new List<ushort>();


		/// <summary>
		/// サンプリングログが生成されたイベント通知
		/// </summary>
		public event SamplingLogInjectedEventHandler SamplingLogInjected;

		/// <summary>
		/// 停止要求中
		/// </summary>
		private bool _stopRequested = false;

		/// <summary>
		/// 監視間隔（ミリ秒）
		/// </summary>
		private int _interval = 2000;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="hs10Ctrl"></param>
		public SamplingLogWatcher(IHS10CtrlWrap hs10Ctrl)
		{
			this._hs10Ctrl = hs10Ctrl;

			// 監視間隔の取得
			HS10OptionalSettings optionalSettings = new HS10OptionalSettings();
			this._interval = optionalSettings.CheckSamplingLogEventInterval;
		}

		/// <summary>
		/// サンプリングログの有無の監視対象の追加
		/// </summary>
		/// <param name="batchLineNumber"></param>
		public void AppendWatch(ushort batchLineNumber)
		{
			// Same lock as the polling loop, so adding during a poll waits until that poll ends.
			lock(this._watchBatchLineNumber)
			{
				this._watchBatchLineNumber.Add(batchLineNumber);
			}
		}

		/// <summary>
		/// 処理の実行
		/// </summary>
		public void DoWork()
		{
			while (!this._stopRequested)
			{
				Thread.Sleep(this._interval);
				if (this._hs10Ctrl != null)
				{
					List<ushort> watchCompleteLineNumber = new List<ushort>();
					// The lock is held across all device reads and event handlers in this pass, so
					// AppendWatch blocks meanwhile.
					lock (this._watchBatchLineNumber)
					{
						foreach (ushort lineNumber in this._watchBatchLineNumber)
						{
							object serializedLog = null;
							HS10SamplingLog samplingLog;

							// A line whose log cannot be read or is not a byte array is skipped
							// and polled again on the next pass.
							try
							{
								this._hs10Ctrl.GetSamplingLog(lineNumber, out serializedLog);
								byte[] serializedBytes = serializedLog as byte[];
								if (serializedBytes == null)
								{
									continue;
								}
								samplingLog = HS10SamplingLog.FromBytes(serializedBytes);
							}
							catch (System.Exception)
							{
								continue;
							}
							if (samplingLog.GCTriggered)
							{
								if (this.SamplingLogInjected != null)
								{
									this.SamplingLogInjected(this, new SamplingLogInjectedEventArgs(samplingLog));
								}
								// A line is dropped only once its log shows a GC trigger; until
								// then it is polled every interval.
								watchCompleteLineNumber.Add(lineNumber);
							}
						}

						// Removal happens after the loop because changing the list while
						// enumerating it would throw.
						foreach (ushort num in watchCompleteLineNumber)
						{
							this._watchBatchLineNumber.Remove(num);
						}
					}
				}
			}
		}

		/// <summary>
		/// 停止要求
		/// </summary>
		public void Stop()
		{
			this._stopRequested = true;
		}
	}
}
