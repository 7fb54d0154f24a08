/*
 * Runs a start sequence on a CBM connection from a background worker thread. Start fills the step
 * queue with an optional auto-purge step and then a run step, and signals the start event. The
 * worker thread, created and started by InitializeEngine, takes the steps off the queue in order.
 * For each step it polls every 500 ms: it retries the step's start until that succeeds, then
 * checks whether the step has finished. Stop signals the stop event, which cancels the current
 * step and empties the queue. TerminateEngine signals the same event and waits for the thread,
 * aborting it after one second; the caller thread and the worker both touch the queue and
 * _waitRack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UnifiedControl
{
	/// <summary>
	/// ステップ内容を表すクラス
	/// </summary>
	internal class RunStepItem
	{
		/// <summary>ステップID</summary>
		private EnumStepItemID _id;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RunStepItem()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ステップID</param>
		public RunStepItem( EnumStepItemID id )
		{
			_id = id;
		}

		/// <summary>
		/// ステップIDを取得する
		/// </summary>
		public EnumStepItemID ID
		{
			get { return _id; }
		}
	}

	/// <summary>
	/// 注入を制御するクラス
	/// </summary>
	internal class InjectionEngine
	{
		/// <summary>ControlIFのクラス</summary>
		private UnifiedControlIF _control;

		/// <summary>CBMインスタンス</summary>
		private CbmConnection _cbm;

		/// <summary>スレッド</summary>
		private Thread _performInjectionThread = null;

		/// <summary>開始イベント</summary>
		private AutoResetEvent _injectionStartEvent;

		/// <summary>停止イベント</summary>
		private AutoResetEvent _injectionStopEvent;

		/// <summary>ステップキュー</summary>
		private Queue<RunStepItem> _stepItemQueue;

		/// <summary>ラック待ち開始時間</summary>
		private int _waitRack;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private InjectionEngine()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="control">ControlIFのクラス</param>
		/// <param name="cbm">CBMインスタンス</param>
		public InjectionEngine( UnifiedControlIF control, CbmConnection cbm )
		{
			_control = control;
			_cbm = cbm;

			// Both events are AutoResetEvent, so each Set releases a single wait and then resets;
			// a stop consumed by ExecuteStep is not seen again by the outer loop.
			_injectionStartEvent = new AutoResetEvent( false );
			_injectionStopEvent = new AutoResetEvent( false );
			_stepItemQueue = new Queue<RunStepItem>();
			// -1 means no rack-wait start time has been recorded; StartRunStep only stores
			// nonnegative values.
			_waitRack = -1;
		}

		/// <summary>
		/// エンジンを初期化する
		/// </summary>
		public void InitializeEngine()
		{
			// A Thread can be started only once, so InitializeEngine must not be called again
			// until TerminateEngine has set the field back to null.
			if (_performInjectionThread == null)
			{
				// 動作スレッドを生成
				_performInjectionThread = new Thread(new ThreadStart(this.PerformInjectionThreadProc));
			}

			// スレッドをバックグラウンドで動作
			_performInjectionThread.IsBackground = true;

			// スレッドを開始
			_performInjectionThread.Start();
		}

		/// <summary>
		/// 開始する
		/// </summary>
		public void Start()
		{
			// キューを初期化
			_stepItemQueue.Clear();

			// 分析開始前に自動パージを実行するかを確認
			if (_cbm.AutoPurge.ExecuteBeforeRun )
			{
				// Queued ahead of the run step, so the purge has to finish before injection can
				// begin.
				var stepItem = new RunStepItem( EnumStepItemID.AutoPurge );
				_stepItemQueue.Enqueue(stepItem);
			}

			// The run step is always queued, and always last.
			var runStepItem = new RunStepItem(EnumStepItemID.Run);
			_stepItemQueue.Enqueue(runStepItem);


			// ラック待ち開始時間をクリアする
			_waitRack = -1;

			// 開始イベントをセット
			_injectionStartEvent.Set();
		}

		/// <summary>
		/// 停止する
		/// </summary>
		public void Stop()
		{
			// 停止イベントをセット
			_injectionStopEvent.Set();
		}

		/// <summary>
		/// 動作する関数
		/// </summary>
		private void PerformInjectionThreadProc()
		{
			// The order matters: WaitAny returns the lowest index among signaled handles, so a
			// pending stop (index 0) wins over a pending start (index 1).
			var events = new WaitHandle[] { _injectionStopEvent, _injectionStartEvent };

			// スレッドの終了要求を待つ
			while (true)
			{
				int index;

				// 処理開始か終了要求を待つ
				try
				{
					// Any exception thrown by the wait ends the worker loop and with it the
					// thread.
					index = WaitHandle.WaitAny(events);
				}
				catch (Exception )
				{
					break;
				}

				// 処理開始？
				if (index == 1)
				{
					// StartRunStep, a stop or a purge error empty the queue, which ends this loop
					// early.
					while (0 < _stepItemQueue.Count)
					{
						// ステップ実行
						var stepItem = _stepItemQueue.Dequeue();
						// Blocks until the step completes or is cancelled.
						ExecuteStep(stepItem);
					}
				}

				// 終了要求？
				else if (index == 0)
				{
					// キューをクリアして終了
					_stepItemQueue.Clear();
				}
			}
		}

		/// <summary>
		/// ステップを実行する
		/// </summary>
		/// <param name="runStepItem">ステップ内容</param>
		private void ExecuteStep(RunStepItem runStepItem)
		{
			// Stays false until StartStep succeeds; after that, each 500 ms pass polls
			// IsStepComplete instead.
			bool stepStarted = false;

			while (true)
			{
				// 停止要求をチェック
				try
				{
					// 少し待つ
					if (_injectionStopEvent.WaitOne(500))
					{
						// Dropping the remaining steps means a stop during the purge also keeps
						// the run step from starting.
						_stepItemQueue.Clear();

						// ステップをキャンセルする
						CancelStep(runStepItem);

						// ステップ終了
						break;
					}
				}
				catch (Exception )
				{
					// On a wait failure the remaining steps are dropped and the step is left
					// without being cancelled.
					_stepItemQueue.Clear();
					break;
				}

				// ステップを開始
				if (!stepStarted)
				{
					// A false return is retried every 500 ms with no time limit, for example while
					// the device is not ready or is waiting for a rack.
					stepStarted = StartStep(runStepItem);
				}

				// ステップが終了した？
				else if (IsStepComplete(runStepItem))
				{
					// ステップ終了
					break;
				}
			}
		}

		/// <summary>
		/// ステップを開始する
		/// </summary>
		/// <param name="runStepItem">ステップ内容</param>
		/// <returns>開始したかどうか</returns>
		private bool StartStep(RunStepItem runStepItem)
		{
			switch (runStepItem.ID)
			{
				case EnumStepItemID.Run:
					return StartRunStep();
				case EnumStepItemID.AutoPurge:
					return StartAutoPurge();
				default:
					break;
			}
			// IDs other than Run and AutoPurge count as started at once.
			return true;
		}

		/// <summary>
		///  自動洗浄を開始する
		/// </summary>
		private bool StartAutoPurge()
		{
		   // Both start methods need the device to be initialized for a run and ready for
		   // injection; zero from the readiness call means not ready.
		   if (!_control.IsDeviceInitializedForRun())
			{
				return false;
			}
			if (_control.IsDeviceReadyForInjection() == 0)
			{
				return false;
			}

			var purge = _cbm.AutoPurge;
			  purge.DoAutoPurge(false);

			// 開始完了
			return true;
		}


		/// <summary>
		/// RUNステップを開始する
		/// </summary>
		/// <returns>開始したかどうか</returns>
		private bool StartRunStep()
		{
			if (!_control.IsDeviceInitializedForRun())
			{
				return false;
			}
			if (_control.IsDeviceReadyForInjection() == 0)
			{
				return false;
			}


			// ラック待ちの場合
			if (_cbm.WaitRack)
			{
				// Records the time only when the rack wait first begins. Masking with int.MaxValue
				// clears the sign bit of TickCount, which goes negative after about 24.9 days, so
				// the value never matches the -1 sentinel.
				if (_waitRack < 0)
				{
					_waitRack = System.Environment.TickCount & int.MaxValue;
				}
				return false;
			}

			// CBMインジェクション開始
			_cbm.Start();

			// ステップキューをクリアする
			_stepItemQueue.Clear();

			// 開始完了
			return true;
		}

		/// <summary>
		/// ステップが終了しているかどうか
		/// </summary>
		/// <param name="runStepItem">ステップ終了しているかどうか</param>
		/// <returns>終了しているかどうか</returns>
		private bool IsStepComplete(RunStepItem runStepItem)
		{
			// The run step counts as complete as soon as it has started.
			switch (runStepItem.ID)
			{
				case EnumStepItemID.Run:
					return true;
				case EnumStepItemID.AutoPurge:
					var purge = _cbm.AutoPurge;
					if (purge.State == EnumAutoPurgeRunState.Error)
					{
						// An error raises the stop event, so the next pass of ExecuteStep cancels
						// the purge and empties the queue; until then the step reports not
						// complete.
						_injectionStopEvent.Set();	
					}
					else if(purge.State == EnumAutoPurgeRunState.Run)
					{
						return false;
					}
					else
					{
						// Any state other than Error or Run counts as finished.
						return true;
					}
				  break;
			}
			return false;
		}

		/// <summary>
		/// ステップをキャンセルする
		/// </summary>
		/// <param name="runStepItem">ステップ内容</param>
		private void CancelStep(RunStepItem runStepItem)
		{
			switch (runStepItem.ID)
			{
				case EnumStepItemID.Run:
					_cbm.Stop();
					break;
				case EnumStepItemID.AutoPurge:
					_cbm.AutoPurge.CancelAutoPurge( -2 );
					break;
			}
		}

		/// <summary>
		/// 動作スレッドを終了する
		/// </summary>
		public void TerminateEngine()
		{
			if (_performInjectionThread != null)
			{
				// 停止イベントをセット
				_injectionStopEvent.Set();

				// スレッド停止の確認
				try
				{
					// Waits up to 1000 ms for the thread to leave its loop. Exceptions from Join
					// or Abort are swallowed.
					if (!_performInjectionThread.Join(1000))
					{
						// 動作スレッドを終了
						_performInjectionThread.Abort();
					}
				}
				catch (Exception )
				{
				}

				// Clearing the field lets a later InitializeEngine create a new thread.
				_performInjectionThread = null;
			}

		}
	 }
}
