/*
 * Runs a background polling loop that repeatedly refreshes device status, and the system check's
 * status too when one is supplied, sleeping for the polling interval between rounds. The thread
 * starts as soon as the engine is constructed. Dispose stops it by setting a flag that the loop
 * checks once per round, waiting up to ten seconds before aborting the thread. On a normal stop
 * the loop tells the device control it is disconnected. An exception in any round is logged and
 * ends the loop without that notification.
 */
using System.Threading;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// ステータスを定期的に更新するエンジン
    /// </summary>
    public class StatusEngine
    {
        #region Field

        // スレッド終了タイムアウト
        private static readonly int TimeoutJoin = 10000;

        /// <summary>
        /// If this is null, the thread exits at once without polling or sending any notification.
        /// </summary>
        private ICMControlEngineStatus _deviceControl;		// デバイス制御
        private readonly ICMSystemCheck _systemCheck;		// システムチェック機能
        private readonly DriverLogger _logger;			// ロガー
        private Thread _statusThread;			// 定期処理用スレッド
        /// <summary>
        /// Set by Dispose on the caller's thread and read by the polling loop once per round,
        /// before the status update.
        /// </summary>
        private bool _terminateThread;			// 定期処理停止フラグ
        /// <summary>
        /// Passed to Thread.Sleep, so the value is in milliseconds. A stop request can wait up to
        /// one interval plus the time of an update.
        /// </summary>
        private int _pollingInterval;           // ポーリング間隔(ms)
        #endregion Field

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="StatusEngine"/> class.
        /// </summary>
        /// <param name="threadName">Name of the thread.</param>
        /// <param name="pollingInterval">The polling interval.</param>
        /// <param name="deviceControl">The device control.</param>
        /// <param name="systemCheck">The system check.</param>
        /// <param name="logger">The logger.</param>
        public StatusEngine(string threadName, int pollingInterval,ICMControlEngineStatus deviceControl,ICMSystemCheck systemCheck, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _systemCheck = systemCheck;
            _logger = logger;
            _pollingInterval = pollingInterval;
            // The thread is started inside the constructor, so polling may begin before the
            // constructor returns.
            InitializeThread(threadName);
        }
        #endregion Constructor

        #region Public Method
        /// <summary>
        /// Initializes the thread.
        /// </summary>
        /// <param name="threadName">Name of the thread.</param>
        private void InitializeThread(string threadName)
        {
            _statusThread = new Thread(ThreadBody);
            _statusThread.Name = threadName;
            _terminateThread = false;
            _statusThread.Start();
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            if (_statusThread == null)
            {
                return;
            }
            _terminateThread = true;
            // Join waits at most TimeoutJoin (10000 ms). Because the loop checks the flag only
            // between rounds, a stop always waits out the current sleep first.
            if (!_statusThread.Join(TimeoutJoin))
            {
                _statusThread.Abort();
            }
            // Clearing the reference makes any later Dispose call return early.
            _statusThread = null;
        }

        /// <summary>
        /// Bodies this instance.
        /// </summary>
        private void ThreadBody()
        {
            if(_deviceControl == null)
            {
                return;
            }

            while (true)
            {
                //終了？
                if (_terminateThread)
                {
                    _deviceControl.NotifyDisconnected();
                    break;
                }
                try
                {
                    _deviceControl.UpdateStatus();
                    UpdateSystemCheck();
                    // The sleep sits inside the try, so the stop flag is seen only after a full
                    // update-and-sleep round.
                    Thread.Sleep(_pollingInterval);
                }
                catch (Exception ex)
                {
                    _logger.LogMessage(EAuditLevel.Error,"Exception in status thread", ex);
                    _logger.LogMessage(EAuditLevel.Message,Message.ERROR_ExceptionInStatusThread);
                    // Breaking here ends polling for good: nothing restarts the thread, and
                    // NotifyDisconnected is not called on this path.
                    break;
                }
            }
        }
        /// <summary>
        /// Updates the system check.
        /// </summary>
        private void UpdateSystemCheck()
        {
            // The system check is optional; without one, each round updates only the device
            // status.
            if (_systemCheck == null)
            {
                return;
            }
            _systemCheck.UpdateStatus();
        }
        #endregion Public Method
    }
}
