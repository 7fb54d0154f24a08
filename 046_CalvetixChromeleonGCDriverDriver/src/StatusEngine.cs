/*
 * Polls one device's status on its own named thread, started by the constructor. After each device
 * update it advances the shared system check, then sleeps a second. Dispose sets a flag and waits
 * up to 10 seconds for the thread to finish, aborting it after that. On its exit pass the thread
 * notifies disconnection and polls once more. Any exception in the normal loop is logged and ends
 * the thread without a restart.
 */
using System;
using System.Threading;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Instance of the class represents (1)thread for status update and status data for each device.
    /// </summary>
    public class StatusEngine
    {
        private IStatusControl _deviceControl;
        private CMSystemCheck _systemCheck;
        private readonly DriverLogger _logger;
        private Thread _statusThread;
        /// <summary>
        /// Read by the thread on each pass and set only by Dispose.
        /// </summary>
        private bool _terminateThread;
        /// <summary>
        /// Milliseconds Dispose waits for the thread before aborting it.
        /// </summary>
        private readonly int TimeoutJoin = 10000;
        private readonly int PollingInterval = 1000;

        public StatusEngine(string threadName, IStatusControl deviceControl, CMSystemCheck systemCheck, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _systemCheck = systemCheck;
            _logger = logger;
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
        /// Because the thread reference is set to null at the end, a second call returns at once.
        /// </summary>
        public void Dispose()
        {
            if (_statusThread == null)
            {
                return;
            }
            
            _terminateThread = true;
            
            if (!_statusThread.Join(TimeoutJoin))
                _statusThread.Abort();

            _statusThread = null;
        }

        private void ThreadBody()
        {
            // Without a device control the thread ends at once, so the system check is never
            // updated.
            if (_deviceControl == null)
                return;
            
            while(true)
            {
                // Exit pass: disconnection is reported before the last update, and the loop ends
                // whether or not that update throws.
                if (_terminateThread)
                {
                    _deviceControl.NotifyDisconnected();
                    try
                    {
                        _deviceControl.UpdateStatus();
                        UpdateSystemCheck();
                    }
                    catch (Exception e)
                    {
                        _logger.LogMessage(EAuditLevel.Abort, "Exception in status updation at end of status updation thread.", e);
                    }
                    break;
                }
                try
                {
                    _deviceControl.UpdateStatus();
                    UpdateSystemCheck();
                    // The sleep comes after the update, so a stop flag set during the sleep is
                    // seen up to one second later.
                    Thread.Sleep(PollingInterval);
                }
                catch (Exception e)
                {
                    _logger.LogMessage(EAuditLevel.Abort, "Exception in status thread", e);
                    //System error occured in Driver.
                    _logger.LogMessage(EAuditLevel.Error, Messages.ERROR_ExceptionInStatusThread);
                    // The thread ends here, and status updates stop for this engine.
                    break;
                }
            }
        }

        private void UpdateSystemCheck()
        {
            // A null system check is allowed; only the device is then polled.
            if (_systemCheck == null)
            {
                return;
            }
            _systemCheck.UpdateStatus();
        }
    }
}
