using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// Polls the sampling logs of the batch lines created during a batch: SamplingLogInjected once
	/// a line's GC was triggered, SamplingLogFixed once its log is final, after which the line is no
	/// longer polled. Stop does not cut the interval short: a pass always runs after it, even when
	/// the batch finished before the first pass.
	/// </summary>
	internal class SamplingLogWatcher
	{
		private IHS20CtrlWrap _hs20Ctrl = null;

		/// <summary>
		/// 監視対象行番号
		/// </summary>
		private List<ushort> _watchBatchLineNumber = new List<ushort>();

		/// <summary>
		/// 注入済みを通知した行番号
		/// </summary>
		private List<ushort> _injectedLineNumber = new List<ushort>();

		public event SamplingLogInjectedEventHandler SamplingLogInjected;

		public event SamplingLogInjectedEventHandler SamplingLogFixed;

		private volatile bool _stopRequested = false;

		/// <summary>
		/// 監視間隔（ミリ秒）: the status poll's interval, the only one the optional settings hold
		/// </summary>
		private int _interval;

		public SamplingLogWatcher(IHS20CtrlWrap hs20Ctrl)
		{
			this._hs20Ctrl = hs20Ctrl;
			this._interval = new HS20OptionalSettings().CheckStateChangeEventInterval;
		}

		/// <summary>
		/// サンプリングログの有無の監視対象の追加
		/// </summary>
		public void AppendWatch(ushort batchLineNumber)
		{
			lock (this._watchBatchLineNumber)
			{
				this._watchBatchLineNumber.Add(batchLineNumber);
			}
		}

		/// <summary>
		/// 処理の実行
		/// </summary>
		public void DoWork()
		{
			do
			{
				Thread.Sleep(this._interval);
				lock (this._watchBatchLineNumber)
				{
					foreach (ushort lineNumber in this._watchBatchLineNumber.ToArray())
					{
						HS20SamplingLog samplingLog;
						try
						{
							object serializedLog;
							this._hs20Ctrl.GetSamplingLog(lineNumber, out serializedLog);
							samplingLog = HS20SamplingLog.FromBytes((byte[])serializedLog);
						}
						catch (Exception)
						{
							// A log that cannot be read now is read again at the next pass.
							continue;
						}
						if (samplingLog.GCTriggerred && !this._injectedLineNumber.Contains(lineNumber))
						{
							this._injectedLineNumber.Add(lineNumber);
							if (this.SamplingLogInjected != null)
							{
								this.SamplingLogInjected(this, new SamplingLogInjectedEventArgs(samplingLog));
							}
						}
						if (samplingLog.SamplingLogFixed)
						{
							this._watchBatchLineNumber.Remove(lineNumber);
							if (this.SamplingLogFixed != null)
							{
								this.SamplingLogFixed(this, new SamplingLogInjectedEventArgs(samplingLog));
							}
						}
					}
				}
			} while (!this._stopRequested);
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
