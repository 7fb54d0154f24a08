/*
 * Runs queued run steps on a background thread that waits for a start or stop event. Start fills
 * the queue with an optional auto-purge step and a run step, then wakes the thread. The thread
 * then works through each step in turn. For each step it keeps retrying StartStep every 500 ms
 * until the device accepts it, then polls IsStepComplete. A stop signal clears the queue and
 * cancels the step in progress through the communication engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// The parameterless constructor leaves ID at the enum's default value.
    /// </summary>
    internal class RunStepItem
    {
        private EnumStepItemID _id;
        public RunStepItem()
        {
        }

        public RunStepItem(EnumStepItemID id)
        {
            _id = id;
        }

        public EnumStepItemID ID
        {
            get { return (_id); }
        }
    }

	/// <summary>
	/// Injectionエンジン
	/// </summary>
	internal class InjectionEngine
	{
        private UnifiedControlIF _control;
        private CommunicationEngine _cbm;

		/// <summary>Ｉｎｊスレッド</summary>
		private Thread _performInjectionThread;

		/// <summary>Ｉｎｊ開始指示</summary>
		private AutoResetEvent _injectionStartEvent;

		/// <summary>Ｉｎｊ中断指示</summary>
		private AutoResetEvent _injectionStopEvent;

		/// <summary>動作リスト</summary>
		private Queue<RunStepItem> _stepItemQueue;

		/// <summary>WAITRACK 発生したラック</summary>
		private int _waitRack;

        private InjectionEngine()
        {
        }

        public InjectionEngine(UnifiedControlIF control, CommunicationEngine cbm)
		{
            // Both events start unsignaled, and _waitRack is -1 until a rack wait is seen.
            _control = control;
            _cbm = cbm;

            _injectionStartEvent = new AutoResetEvent(false);
			_injectionStopEvent = new AutoResetEvent(false);
			_stepItemQueue = new Queue<RunStepItem>();
			_waitRack = -1;
		}

		/// <summary>
		/// エンジンの初期化
		/// </summary>
		public void InitializeEngine()
		{
			if (_performInjectionThread == null)
			{
				_performInjectionThread = new Thread(PerformInjectionThreadProc);
			}
			_performInjectionThread.IsBackground = true;   // true:バックグラウンドスレッドに設定します
			_performInjectionThread.Start();               // PerformInjectionThreadProc が開始
		}

		/// <summary>
		/// 動作該当を開始
		/// </summary>
		public void Start()
		{
			// Rebuilds the queue from scratch: an AutoPurge step first when ExecuteBeforeRun is
			// set, then always a Run step.
			_stepItemQueue.Clear();
            if (_cbm.AutoPurge.ExecuteBeforeRun)
            {
                _stepItemQueue.Enqueue(new RunStepItem(EnumStepItemID.AutoPurge));
            }
			_stepItemQueue.Enqueue(new RunStepItem(EnumStepItemID.Run));

			_waitRack = -1;
			_injectionStartEvent.Set();
		}

		/// <summary>
		/// 動作該当を停止
		/// </summary>
		public void Stop()
		{
			// The worker sees this either during its 500 ms poll inside a step or in its outer
			// wait.
			_injectionStopEvent.Set();
		}

		/// <summary>
		/// Ｉｎｊスレッドの処理
		/// </summary>
		private void PerformInjectionThreadProc()
		{
			// Stop is first in the array, so WaitAny returns 0 for stop and 1 for start, and stop
			// wins when both are set.
			WaitHandle[] handles = { _injectionStopEvent, _injectionStartEvent };
			while (true)
			{
				int index;
				try
				{
					index = WaitHandle.WaitAny(handles);
				}
				catch (Exception)
				{
					// An exception from the wait ends the loop and the thread.
					break;
				}

				if (index == 1)
				{
					// Ｉｎｊ開始シグナル
					while (0 < _stepItemQueue.Count)
					{
						ExecuteStep(_stepItemQueue.Dequeue());
					}
				}
				else if (index == 0)
				{
					// Ｉｎｊ停止シグナル
					_stepItemQueue.Clear();
				}
			}
		}

		/// <summary>
		/// Ｉｎｊ該当内容の実行
		/// </summary>
		/// <param name="runStepItem"></param>
		private void ExecuteStep(RunStepItem runStepItem)
		{
			// Retries StartStep every 500 ms until it accepts the step, for example while the
			// device is not ready or a rack wait is pending. After that it polls IsStepComplete
			// until it returns true.
			bool isStarted = false;

			// 該当終了、エラーまたは中断指示が来るまでループを続ける
			while (true)
			{
				try
				{
					// The stop event auto-resets, so consuming it here means the outer loop will
					// not also see it.
					if (_injectionStopEvent.WaitOne(500))
					{
						_stepItemQueue.Clear();
						CancelStep(runStepItem);
						break;
					}
				}
				catch (Exception)
				{
                    _stepItemQueue.Clear();
					break;
				}

				if (!isStarted)
				{
					isStarted = StartStep(runStepItem);
				}
				else
				{
                    if (IsStepComplete(runStepItem))
                    {
                        break;
                    }
				}
			}
		}

		/// <summary>
		/// Ｉｎｊ該当内容の開始処理
		/// </summary>
		/// <param name="runStepItem">Ｉｎｊ該当内容</param>
		/// <returns></returns>
		private bool StartStep(RunStepItem runStepItem)
		{
			switch (runStepItem.ID)
			{
                case EnumStepItemID.Run:
                    {
                        return StartRunStep();
                    }
                case EnumStepItemID.AutoPurge:
                    {
                        return StartAutoPurge();
                    }
			}

			// Unknown step IDs count as started.
			return true;
		}

        /// <summary>
        /// オートパージ動作開始指示を発行
        /// </summary>
        /// <returns></returns>
        private bool StartAutoPurge()
        {
            if (!_control.IsDeviceInitializedForRun())
            {
                return false;
            }

            EDeviceReadyForInjection deviceStatus = _control.IsDeviceReadyForInjection();
            if (deviceStatus == 0)
            {
                return false;
            }

            // The purge is started as part of a run, not standalone; false above means retry on
            // the next poll.
            _cbm.DoAutoPurge(false);
            return true;
        }

        /// <summary>
        /// 分析開始指示を発行
        /// </summary>
        /// <returns></returns>
        private bool StartRunStep()
        {
            if (!_control.IsDeviceInitializedForRun())
            {
                return false;
            }

            EDeviceReadyForInjection deviceStatus = _control.IsDeviceReadyForInjection();
            if (deviceStatus == 0)
            {
                return false;
            }

            // While the CBM reports a rack wait, the first tick count is kept in _waitRack with
            // the sign bit masked off, so it stays non-negative, and the step is retried.
            if(_cbm.WaitRack)
            {
                if (_waitRack < 0)
                {
                    _waitRack = Environment.TickCount & int.MaxValue;
                }
                return false;
            }

			// 通信エンジンへＩｎｊ開始通知
            _cbm.Start();
			// Once the run has started, any steps still queued are dropped.
			_stepItemQueue.Clear();
            return true;
        }

		/// <summary>
		/// 該当の終了判定
		/// </summary>
		/// <param name="runStepItem"></param>
		/// <returns></returns>
		private bool IsStepComplete(RunStepItem runStepItem)
		{
			switch (runStepItem.ID)
			{
				case EnumStepItemID.Run:
					return true;
				case EnumStepItemID.AutoPurge:
					{
						// On Error this sets the stop event and returns false. The next poll then
						// clears the queue and cancels the purge with line -2.
						if (_cbm.AutoPurge.State == EnumAutoPurgeRunState.Error)
						{
							_injectionStopEvent.Set();
							break;
						}
						if (_cbm.AutoPurge.State == EnumAutoPurgeRunState.Run)
						{
							return false;
						}
						return true;
					}
			}

			return false;
		}

		/// <summary>
		/// 該当を中断
		/// </summary>
		/// <param name="runStepItem"></param>
		private void CancelStep(RunStepItem runStepItem)
		{
			switch (runStepItem.ID)
			{
				case EnumStepItemID.Run:
                    // Run steps are stopped through the engine; purge steps are cancelled with -2.
                    _cbm.Stop();
					break;
				case EnumStepItemID.AutoPurge:
                    _cbm.CancelAutoPurge(-2);
					break;
			}
		}

		/// <summary>
		/// エンジンの終了処理
		/// </summary>
		public void TerminateEngine()
		{
			if (_performInjectionThread != null)
			{
				// The worker loop only clears the queue on stop, so ending the thread relies on
				// the 1000 ms Join timeout and then Abort. Any exception from either is ignored.
				_injectionStopEvent.Set();
				try
				{
					if (!_performInjectionThread.Join(1000))
					{
						_performInjectionThread.Abort();
					}
				}
				catch (Exception)
				{
				}
				// Clearing the reference lets a later InitializeEngine create a new thread.
				_performInjectionThread = null;
			}
		}
	}
}
