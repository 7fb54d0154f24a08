/*
 * Runs an analysis start sequence on a background worker thread, which the caller starts with
 * InitializeEngine and ends with TerminateEngine. Start fills a queue with an optional auto purge
 * step followed by a run step and then signals the worker. The worker takes the steps in order and
 * polls each one every 500 ms until it has started and completed. Stop sets a shared auto-reset
 * stop event, and whichever wait sees it first consumes it. During a step, ExecuteStep clears the
 * queue and cancels that step; while idle, the worker only clears the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>Injection制御用クラス</summary>
    internal class InjectionEngine
    {
        /// <summary>
        /// Device state checks that decide whether a step may be started.
        /// </summary>
        private UnifiedControlIF _control;
        /// <summary>
        /// Carries out the purge, run, stop and cancel requests, and exposes the purge settings,
        /// purge state and rack wait flag.
        /// </summary>
        private CommunicationEngine _cbm;

        // InjectionEngine制御用
        private Thread _performInjectionThread;             // インジェクションエンジンスレッド
        private AutoResetEvent _injectionStartEvent;        // インジェクション開始用イベント
        /// <summary>
        /// Auto-reset, so one Set wakes only one wait; IsStepComplete also sets it itself to end a
        /// purge step.
        /// </summary>
        private AutoResetEvent _injectionStopEvent;         // インジェクション停止用イベント
        /// <summary>
        /// Filled by Start and drained by the worker; StartRunStep and the stop paths clear it so
        /// that no later step runs.
        /// </summary>
        private Queue<RunStepItem> _stepItemQueue;          // ステップアイテム
        /// <summary>
        /// -1 means no rack wait is being timed; otherwise it holds a non-negative tick count,
        /// recorded the first time a run step finds the rack wait flag set.
        /// </summary>
        private int _waitRack;                              // ラック待ち用カウンタ

        /// <summary>コンストラクタ</summary>
        private InjectionEngine( )
        {
        }

        /// <summary>コンストラクタ</summary>
        public InjectionEngine( UnifiedControlIF control, CommunicationEngine cbm )
        {
            _control = control;
            _cbm = cbm;
            _injectionStartEvent = new AutoResetEvent( false );
            _injectionStopEvent = new AutoResetEvent( false );
            _stepItemQueue = new Queue<RunStepItem>( );
            _waitRack = -1;
        }

        /// <summary>初期化エンジン起動</summary>
        public void InitializeEngine( )
        {
            /* * * * * * * * * * * * * * * * * * * * * *
             *  インジェクションエンジンスレッドの起動
             * * * * * * * * * * * * * * * * * * * * * */
            if ( _performInjectionThread == null )
            {
                // Created only when absent; TerminateEngine sets the field back to null, so a
                // later call builds a new thread.
                _performInjectionThread = new Thread( new ThreadStart( this.PerformInjectionThreadProc ) );
            }
            // Background, so the worker does not keep the process alive on exit.
            _performInjectionThread.IsBackground = true;
            _performInjectionThread.Start( );
        }

        /// <summary>分析開始</summary>
        public void Start( )
        {
            /* * * * * * * * * * * * * * * * * * * *
             *  1つ目のステップアイテムを開始
             * * * * * * * * * * * * * * * * * * * */
            _stepItemQueue.Clear( );
            // The purge step is queued only when the purge settings ask for it before the run,
            // giving either [AutoPurge, Run] or just [Run].
            if ( _cbm.AutoPurge.ExecuteBeforeRun )
            {
                _stepItemQueue.Enqueue( new RunStepItem( EnumStepItemID.AutoPurge ) );
            }
            _stepItemQueue.Enqueue( new RunStepItem( EnumStepItemID.Run ) );
            // Resets the rack wait timing for the new analysis.
            _waitRack = -1;
            // The queue is filled before this signal, so the worker finds every item when it
            // wakes.
            _injectionStartEvent.Set( ); // インジェクションスレッド内で行う
        }

        /// <summary>分析停止</summary>
        public void Stop( )
        {
            // Consumed either by the 500 ms poll inside ExecuteStep, which cancels the active
            // step, or by the idle wait in the worker loop.
            _injectionStopEvent.Set( );
        }

        /// <summary>インジェクションスレッド</summary>
        private void PerformInjectionThreadProc( )
        {
            /* * * * * * * * * * * * * * * * * * * *
             *  起動イベントを待つ
             * * * * * * * * * * * * * * * * * * * */
            WaitHandle[] waitEvent = { _injectionStopEvent, _injectionStartEvent };

            while ( true )
            {
                int waitResult;
                try
                {
                    // WaitAny returns the lowest signalled index, so when stop and start are both
                    // set, stop (index 0) wins and clears the queue; the still-set start then
                    // wakes the worker with an empty queue.
                    waitResult = WaitHandle.WaitAny( waitEvent );
                }
                catch ( Exception )
                {
                    // A failed wait is the only way out of this loop other than an abort.
                    break;
                }

                if ( waitResult == 1 ) // START_INDEX
                {
                    /* * * * * * * * * * * * * * * * * * * *
                     *  StepItemの実行
                     * * * * * * * * * * * * * * * * * * * */
                    while ( 0 < _stepItemQueue.Count )
                    {
                        // Each call blocks until its step completes or is cancelled; a cancel
                        // clears the queue, which ends this loop.
                        ExecuteStep( _stepItemQueue.Dequeue( ) );
                    }
                }
                else if ( waitResult == 0 ) // STOP_INDEX
                {
                    /* * * * * * * * * * * * * * * * * * * *
                     *  単にStepItemをクリアする
                     *  個別のStepItemは ExecuteStep 内で停止させる
                     * * * * * * * * * * * * * * * * * * * */
                    _stepItemQueue.Clear( );
                }
            }

            return;
        }

        private void ExecuteStep( RunStepItem runStepItem )
        {
            /* * * * * * * * * * * * * * * * * * * * * * * * *
             *  Stepの開始と停止を監視する<br/>
             *  開始時(True)はStepの状態を監視中と表示する
             * * * * * * * * * * * * * * * * * * * * * * * * */
            bool isStepStart = false;

            // Each pass waits up to 500 ms for a stop, then either retries starting the step or
            // checks whether it is complete.
            while ( true )
            {
                /* * * * * * * * * * * * * * * *
                 *  キャンセル/エラーの監視
                 * * * * * * * * * * * * * * * */
                try
                {
                    // Example: if the device stays not ready for 3 s, StartStep is retried about
                    // six times before it succeeds.
                    if ( _injectionStopEvent.WaitOne( 500 ) )
                    {
                        /* * * * * * * * * * * * * * * * * * * * * * * *
                         *  停止イベント検出
                         *  -> StepItemをクリアして、スレッドを終了させる
                         * * * * * * * * * * * * * * * * * * * * * * * */
                        _stepItemQueue.Clear( );
                        CancelStep( runStepItem ); // この中でStepを停止させる
                        break;
                    }
                }
                catch ( Exception )
                {
                    /* * * * * * * * * * * * * * * * * * * * * * * * * *
                     *  エラー検知
                     *  -> Queueをクリアしてスレッドを終了させる
                     * * * * * * * * * * * * * * * * * * * * * * * * * */
                    _stepItemQueue.Clear( );
                    // An error during the wait drops the remaining steps without sending a cancel
                    // request for this step.
                    break;
                }

                /* * * * * * * * * * * * * * * *
                 *  KeepGoingの監視
                 * * * * * * * * * * * * * * * */
                if ( !isStepStart )
                {
                    /* * * * * * * * * * * * * * * *
                     *  Stepの開始要求
                     * * * * * * * * * * * * * * * */
                    isStepStart = StartStep( runStepItem );
                }
                else
                {
                    /* * * * * * * * * * * * * * * *
                     *  Stepが完了していれば終了
                     * * * * * * * * * * * * * * * */
                    if ( IsStepComplete( runStepItem ) )
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>Stepの開始要求</summary>
        private bool StartStep( RunStepItem runStepItem )
        {
            // Unknown step IDs count as started at once.
            switch ( runStepItem.ID )
            {
                case EnumStepItemID.Run:
                    return StartRunStep( );
                case EnumStepItemID.AutoPurge:
                    return StartAutoPurge( );
                default:
                    return true;
            }
        }

        /// <summary>AutoPurge実行要求</summary>
        private bool StartAutoPurge( )
        {
            if ( !_control.IsDeviceInitializedForRun( ) ) return false;
            // Both checks must pass; a false return makes ExecuteStep retry on its next 500 ms
            // pass.
            if ( _control.IsDeviceReadyForInjection( ) == EDeviceReadyForInjection.DeviceNotReady ) return false;

            _cbm.DoAutoPurge( false );

            return true;
        }

        /// <summary>Run実行要求</summary>
        private bool StartRunStep( )
        {
            /* * * * * * * * * * * * * * * * * * * *
             *  FWがRDY状態ではない場合は
             *  Injection待ち処理
             * * * * * * * * * * * * * * * * * * * */
            if ( !_control.IsDeviceInitializedForRun( ) ) return false;
            if ( _control.IsDeviceReadyForInjection( ) == EDeviceReadyForInjection.DeviceNotReady ) return false;

            // While the rack wait flag is set, the run is not started and the step keeps retrying.
            if ( _cbm.WaitRack )
            {
                /* * * * * * * * * * * * * * * *
                 *  すでにインジェクション待ち
                 * * * * * * * * * * * * * * * */
                if ( _waitRack < 0 )
                {
                    // Masking off the sign bit keeps the stamp non-negative even after TickCount
                    // wraps, so it never collides with the -1 sentinel; for example, a tick count
                    // of -5 is stored as 2147483643.
                    _waitRack = Environment.TickCount & Int32.MaxValue;
                }
                return false;
            }

            /* * * * * * * * * * * * * * * * * * * * * * * * *
            *  インジェクション実行
            * * * * * * * * * * * * * * * * * * * * * * * * */
            _cbm.Start( );

            /* * * * * * * * * * * * * * * * * * * * * * * * *
             *  実行が完了したらそのまま（止まらない）
             * * * * * * * * * * * * * * * * * * * * * * * * */
            _stepItemQueue.Clear( );
            // Clearing the queue here means nothing runs after the run step; IsStepComplete then
            // reports the run step done on the next pass.
            return true;
        }

        private bool IsStepComplete( RunStepItem runStepItem )
        {
            switch ( runStepItem.ID )
            {
                case EnumStepItemID.Run:
                    return true;
                case EnumStepItemID.AutoPurge:
                    // StandbyDone sets the stop event, so the next pass of ExecuteStep clears the
                    // queue, including a pending run step, and calls CancelAutoPurge;
                    // InitialStandby keeps polling; any other state completes the step and lets
                    // the run step follow.
                    if ( _cbm.AutoPurge.State == EnumAutoPurgeRunState.StandbyDone )
                    {
                        _injectionStopEvent.Set( );
                    }
                    else if ( _cbm.AutoPurge.State == EnumAutoPurgeRunState.InitialStandby )
                    {
                        // ラックチェンジ待ち中(初期状態に戻ってしまう)
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                    break;
            }
            // Reached for StandbyDone and for unknown IDs, so the step is reported as not yet
            // complete.
            return false;
        }

        private void CancelStep( RunStepItem runStepItem )
        {
            switch ( runStepItem.ID )
            {
                case EnumStepItemID.Run:
                    _cbm.Stop( );
                    break;
                case EnumStepItemID.AutoPurge:
                    _cbm.CancelAutoPurge( -2 );
                    break;
            }
        }

        /// <summary>インジェクションエンジン停止</summary>
        public void TerminateEngine( )
        {
            if ( _performInjectionThread != null )
            {
                // The worker never leaves its loop on this signal; it only clears the queue or
                // cancels the active step. Unless its wait fails, it therefore ends through the
                // abort below once the 1000 ms join times out.
                _injectionStopEvent.Set( );
                try
                {
                    if ( !_performInjectionThread.Join( 1000 ) )
                    {
                        _performInjectionThread.Abort( );
                    }
                }
                catch ( Exception )
                {
                }
                // Cleared so that InitializeEngine creates a new thread.
                _performInjectionThread = null;
            }
        }
    }
}
