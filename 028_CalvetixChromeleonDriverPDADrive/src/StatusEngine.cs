/*
 * Polls device status on a dedicated thread started by the constructor. Once per second, while the
 * control reports Online, it flushes the monitor trace, updates each monitoring property and
 * refreshes the system check, in that order. Dispose sets a stop flag and waits for the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class StatusEngine : IDisposable
    {
        private static readonly string ThreadName = "Calvetix.ChromeleonDriver.PDA.Driver.StatusEngine";
        /// <summary>
        /// Dispose waits up to 10000 ms for the thread to end before aborting it.
        /// </summary>
        private static readonly int TimeoutJoin = 10000;
        /// <summary>
        /// The sleep runs whether or not the device is online, so an offline device is rechecked
        /// each second.
        /// </summary>
        private static readonly int PollingInterval = 1000;

        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;
        private readonly ICMSystemCheck _systemCheck;
        private readonly IEnumerable<ICMMonitoringPropery> _monitoringProperties;

        private Thread _statusThread;
        private bool _terminateThread;

        public StatusEngine(IPDACMControl control,
            DriverLogger logger,
            IEnumerable<ICMMonitoringPropery> monitoringProperties,
            ICMSystemCheck systemCheck)
        {
            _control = control;
            _logger = logger;
            _monitoringProperties = monitoringProperties;
            _systemCheck = systemCheck;

            InitializeThread();
        }

        private void InitializeThread()
        {
            _statusThread = new Thread(ThreadBody);
            _statusThread.Name = ThreadName;
            _terminateThread = false;
            _statusThread.Start();
        }

        public void Dispose()
        {
            // The thread field is null after the first Dispose, so a second call does nothing.
            if (_statusThread == null)
            {
                return;
            }

            // The loop reads the flag only at the top of each pass, so stopping can take one
            // polling interval plus the current updates.
            _terminateThread = true;

            if (!_statusThread.Join(TimeoutJoin))
            {
                _statusThread.Abort();
            }
            _statusThread = null;
        }

        private void ThreadBody()
        {
            // With no control the thread ends at once, and Dispose then joins immediately.
            if (_control == null)
            {
                return;
            }

            while (true)
            {
                if (_terminateThread)
                {
                    break;
                }

                try
                {
                    if (_control.ConnectionState == DDKConnectionState.Online)
                    {
                        FlushMonitorTrace();
                        UpdateStatus();
                        UpdateSystemCheck();
                    }

                    Thread.Sleep(PollingInterval);
                }
                catch (Exception e)
                {
                    // Any exception ends the loop after two log entries, and status polling stops
                    // for the rest of this engine's life.
                    _logger.LogMessage(EAuditLevel.Error, "Exception in status thread", e);
                    _logger.LogMessage(EAuditLevel.Message, Message.ERROR_ExceptionInStatusThread);
                    break;
                }
            }
        }

        private void FlushMonitorTrace()
        {
            _control.FlushMonitorTrace();
        }

        private void UpdateStatus()
        {
            foreach (var property in _monitoringProperties)
            {
                property.Update();
            }
        }

        private void UpdateSystemCheck()
        {
            // The system check is optional; when it is null this step is skipped.
            if (_systemCheck == null)
            {
                return;
            }

            _systemCheck.UpdateStatus();
        }
    }
}
