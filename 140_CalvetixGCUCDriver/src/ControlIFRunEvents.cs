/*
 * Holds the handler lists for a remotable device driver's notification, request, error-log and
 * state-change events, and raises them. Each public event stores subscribers in a private
 * multicast delegate field through explicit add and remove accessors. A matching protected Fire
 * method raises each event, so only this class or a type derived from it can raise them. Every
 * Fire method follows the same path: it logs entry, calls the delegate if any handler is attached,
 * otherwise logs an error, and logs exit in a finally block. The logger is the one piece of state
 * that all Fire methods share.
 */
using System;
using System.Linq;

using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// Class holding the event declarations
    /// </summary>
    public class ControlIFRunEvents : MarshalByRefObject, IUCControlIFBaseEvents, IUCControlBasicRunStatesEvents
    {
        /// <summary>
        /// Every Fire method writes to this logger without a null check. It starts as a
        /// DefaultLogger, so events can be raised before SetLogger is ever called.
        /// </summary>
        private ILogger _logger = new DefaultLogger();
        /// <summary>
        /// Enable for logging from the control.
        /// </summary>
        /// <param name="logger"></param>
        public void SetLogger(ILogger logger)
        {
            // The value must not be null, because the next Fire call would then throw while
            // logging entry. The new logger applies only to later calls.
            this._logger = logger;
        }

        #region CodeThatShouldNotBeChanged
        /// <summary>
        /// Returning null gives this MarshalByRefObject an infinite remoting lease, so the lifetime
        /// service does not disconnect it after it sits idle while remote clients still hold
        /// references or handlers.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private DeviceNotificationEventHandler _deviceNotificationEventHandler;

        #region IUCControlIFBaseEvents メンバ

        public event DeviceNotificationEventHandler DeviceNotification
        {
            // Adding the same handler twice registers it twice, so it runs twice per fire.
            // Removing it takes out only the last matching registration.
            add { _deviceNotificationEventHandler += value; }
            remove { _deviceNotificationEventHandler -= value; }
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread and in the order they were added.
        /// </summary>
        protected void FireDeviceNotification(EDeviceNotification notifyID, string xmlNotify)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                if (null != _deviceNotificationEventHandler)
                {
                    // An exception from a handler skips any handlers after it and reaches the
                    // caller. The finally block still logs exit first.
                    this._deviceNotificationEventHandler(notifyID, xmlNotify);
                }
                else
                {
                    // A missing subscriber is not treated as a failure. The notification is
                    // dropped, only an error is logged, and the method returns normally.
                    this._logger.LogMessage(ELogLevel.Error, "DeviceNotification event was not set.");
                }

            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private DriverRequestEventHandler _driverRequestEventHandler;

        public event DriverRequestEventHandler DriverRequest
        {
            add { _driverRequestEventHandler += value; }
            remove { _driverRequestEventHandler -= value; }
        }

        /// <summary>
        /// The request array is passed by reference, so handlers can replace it and the caller
        /// receives whatever array the last handler left behind.
        /// </summary>
        protected void FireDriverRequest(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                if (null != _driverRequestEventHandler)
                {
                    // With a multicast delegate, the same ref variable threads through every
                    // handler. For example, if handler A sets it to a new two-element array,
                    // handler B sees those two elements, and the caller gets B's result.
                    this._driverRequestEventHandler(identifers, ref driverRequestList);
                }
                else
                {
                    // When no handler is attached, driverRequestList comes back exactly as the
                    // caller passed it in.
                    this._logger.LogMessage(ELogLevel.Error, "DriverRequest event was not set.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private LogErrorEventHandler _logErrorEventHandler;

        public event LogErrorEventHandler LogError
        {
            add { _logErrorEventHandler += value; }
            remove { _logErrorEventHandler -= value; }
        }

        /// <summary>
        /// Both message strings are forwarded unchanged. Nothing here checks that either one is
        /// non-empty.
        /// </summary>
        protected void FireLogError(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                if (null != _logErrorEventHandler)
                {
                    this._logErrorEventHandler(errorCode, errorMessage, ENerrorMessage);
                }
                else
                {
                    this._logger.LogMessage(ELogLevel.Error, "LogError event was not set.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion


        #region IUCControlBasicRunStatesEvents メンバ

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private ConnectionStateEventHandler _connectionStateEventHandler;

        public event ConnectionStateEventHandler SetDeviceConnectionState
        {
            add { _connectionStateEventHandler += value; }
            remove { _connectionStateEventHandler -= value; }
        }

        protected void FireSetDeviceConnectionState(EDeviceConnectionStates state)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // The state is logged through its enum ToString before dispatch, so the trace
                // records the value even when no handler is attached or a handler throws.
                this._logger.LogValue(ELogLevel.Trace, "Connection state", state.ToString());

                if (null != _connectionStateEventHandler)
                {
                    this._connectionStateEventHandler(state);
                }
                else
                {
                    this._logger.LogMessage(ELogLevel.Error, "SetDeviceConnectionState event was null.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private ErrorStateEventHandler _errorStateEvent;

        public event ErrorStateEventHandler SetDeviceErrorState
        {
            add { _errorStateEvent += value; }
            remove { _errorStateEvent -= value; }
        }

        protected void FireSetDeviceErrorState(EDeviceErrorStates state)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // Same pattern as the connection-state case. The state value goes into the trace
                // before any handler runs.
                this._logger.LogValue(ELogLevel.Trace, "Error state", state.ToString());

                if (null != _errorStateEvent)
                {
                    this._errorStateEvent(state);
                        
                }
                else
                {
                    this._logger.LogMessage(ELogLevel.Error, "SetDeviceErrorState event was null.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private ReadyStateEventHandler _readyStateEvent;

        public event ReadyStateEventHandler SetDeviceReadyState
        {
            add { _readyStateEvent += value; }
            remove { _readyStateEvent -= value; }
        }

        protected void FireSetDeviceReadyState(EDeviceReadyStates state)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // The ready state is forwarded as given, so a call with the same value twice
                // raises the event twice.
                this._logger.LogValue(ELogLevel.Trace, "Ready state", state.ToString());

                if (null != _readyStateEvent)
                {
                    this._readyStateEvent(state);
                }
                else
                {
                    this._logger.LogMessage(ELogLevel.Error, "SetDeviceReadyState event was null.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// event held for synchronized control
        /// </summary>
        private RunStateEventHandler _runStateEvent;

        public event RunStateEventHandler SetDeviceRunState
        {
            add { _runStateEvent += value; }
            remove { _runStateEvent -= value; }
        }

        /// <summary>
        /// This is the last of seven Fire methods that share the same enter, check, invoke and exit
        /// pattern. A change to logging or null handling here should be made in all seven so they
        /// behave the same.
        /// </summary>
        protected void FireSetDeviceRunState(EDeviceRunStates state)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                this._logger.LogValue(ELogLevel.Trace, "Run state", state.ToString());

                if (null != _runStateEvent)
                {
                    this._runStateEvent(state);
                }
                else
                {
                    this._logger.LogMessage(ELogLevel.Error, "SetDeviceRunState event was null.");
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion
    }
}
