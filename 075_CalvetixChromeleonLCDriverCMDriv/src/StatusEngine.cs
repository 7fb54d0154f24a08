/*
 * Polls device status on a background thread started as soon as the object is built. Each cycle
 * calls the device control's UpdateStatus, then the optional system check's UpdateStatus, then
 * sleeps for the polling interval. Dispose sets a stop flag that the loop checks at the start of
 * each cycle; the loop then reports the device as disconnected and ends. If the thread does not
 * end within the join timeout, it is aborted. An exception in a cycle is logged and ends polling
 * without the disconnect call.
 */
using System;
using System.Threading;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// ステータス取得を行うスレッド
    /// </summary>
    public class StatusEngine
    {
        /// <summary>
        /// Milliseconds Dispose waits for the thread before aborting it.
        /// </summary>
        private static readonly int TimeoutJoin = 10000;
        private ICMControlEngineStatus _deviceControl;
        private ICMSystemCheck _systemCheck;
        private readonly DriverLogger _logger;
        private Thread _statusThread;
        private bool _terminateThread;
        private int _pollingInterval;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="threadName">スレッド名</param>
        /// <param name="pollingInterval">ポーリング間隔</param>
        /// <param name="deviceControl">ステータスの取得をしたいデバイスのデバイスコントロール</param>
        /// <param name="systemCheck">システムチェック</param>
        /// <param name="logger">ロガー</param>
        public StatusEngine(string threadName, int pollingInterval, ICMControlEngineStatus deviceControl, ICMSystemCheck systemCheck, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _systemCheck = systemCheck;
            _logger = logger;
            _pollingInterval = pollingInterval;
            // The thread starts inside the constructor, so polling begins before the constructor
            // returns.
            InitializeThread(threadName);
        }

        private void InitializeThread(string threadName)
        {
            _statusThread = new Thread(ThreadBody);
            _statusThread.Name = threadName;
            _terminateThread = false;
            _statusThread.Start();
        }

        /// <summary>
        /// スレッドのキャンセル
        /// ※このメソッドの呼出後は、このクラスインスタンスは利用できない
        /// </summary>
        public void Dispose()
        {
            // A second call finds the thread already cleared and returns at once.
            if (_statusThread == null) { return; }

            _terminateThread = true;

            // Because the flag is read only between cycles, stopping can take up to one update
            // plus one polling interval; if that exceeds 10000 ms, the thread is aborted.
            if (!_statusThread.Join(TimeoutJoin))
            {
                _statusThread.Abort();
            }
            _statusThread = null;
        }

        private void ThreadBody()
        {
            // Without a device control the thread ends at once and nothing is polled or reported.
            if (_deviceControl == null) return;

            while (true)
            {
                if (_terminateThread)
                {
                    // The disconnect notice is sent only on a requested stop, from the polling
                    // thread itself.
                    _deviceControl.NotifyDisconnected();
                    return;
                }

                try
                {
                    _deviceControl.UpdateStatus();
                    UpdateSystemCheck();
                    Thread.Sleep(_pollingInterval);
                }
                catch (Exception ex)
                {
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_ExceptionInStatusThread, ex);
                    // Any exception ends the loop for good, so status is no longer polled and
                    // NotifyDisconnected is not called.
                    break;
                }
            }
        }

        private void UpdateSystemCheck()
        {
            // The system check is optional and is skipped when none was given.
            if (_systemCheck == null) { return; }
            _systemCheck.UpdateStatus();
        }

    }
}
