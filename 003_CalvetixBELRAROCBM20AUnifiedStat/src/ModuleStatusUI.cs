using System;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Proxy class for recording status UI events.
    /// </summary>
    public class ModuleStatusUI
    {
        #region Event declarations

        /// <summary>
        /// Event to publish log message.
        /// </summary>
        public event EventHandler<AddActivityLogEventArgs> AddLogEvent;

        /// <summary>
        /// Event to publish response to request.
        /// </summary>
        public event EventHandler<RequestResponseEventArgs> RequestResponseEvent;

        /// <summary>
        /// Event to publish direct control request.
        /// </summary>
        public event EventHandler<UnifiedDriverRequestEventArgs> DriverRequestEvent;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets DeviceNumber. (0 or 1)
        /// </summary>
        public int DeviceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets StatusUI. The status UI object currently loaded in the device client.
        /// </summary>
        public IUCUIStatusControl StatusUI
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ActionAboutUI. The method to show the Action About window.
        /// </summary>
        public IUCGenericItemUI ActionAboutUI
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleStatusUI"/> class.
        /// </summary>
        public ModuleStatusUI() : this(0, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleStatusUI"/> class.
        /// </summary>
        /// <param name="deviceNum">
        /// Device number.
        /// </param>
        /// <param name="statusUI">
        /// The status UI.
        /// </param>
        public ModuleStatusUI(int deviceNum, IUCUIStatusControl statusUI)
        {
            // Only a non-null StatusUI gets handlers here; setting StatusUI later through the
            // property subscribes nothing, so events from a panel assigned afterwards are never
            // relayed.
            DeviceNumber = deviceNum;
            StatusUI = statusUI;

            if (StatusUI != null)
            {
                Initialize();
            }
        }

        // ensure that we release all resources when we are disposed but not released
        ~ModuleStatusUI()
        {
            // The finalizer unsubscribes from whatever StatusUI holds at that moment. A panel
            // swapped in through the property after construction was never subscribed.
            FinalRelease();
        }

        /// <summary>
        /// Initialize UI Event.
        /// </summary>
        private void Initialize()
        {
            // The parameterless constructor passes a null StatusUI, so this guard makes Initialize
            // a no-op instead of a NullReferenceException.
            if (StatusUI == null) return;
            StatusUI.LogEntry += new LogEntryEventHandler(LogEntry);
            StatusUI.DirectControl += new DirectControlEventHandler(DirectControl);
            StatusUI.RequestResponse += new RequestResponseEventHandler(RequestResponse);
            StatusUI.DriverRequest += new DriverRequestEventHandler(DriverRequest);
        }

        /// <summary>
        /// Release UI Event.
        /// </summary>
        private void FinalRelease()
        {
            // The finalizer calls this for every instance, including ones built with no StatusUI,
            // so the null check must come before any unsubscribe.
            if (StatusUI == null) return;
            // Removal works with fresh delegate instances because delegates to the same method on
            // the same target compare equal.
            StatusUI.LogEntry -= new LogEntryEventHandler(LogEntry);
            StatusUI.DirectControl -= new DirectControlEventHandler(DirectControl);
            StatusUI.RequestResponse -= new RequestResponseEventHandler(RequestResponse);
            StatusUI.DriverRequest -= new DriverRequestEventHandler(DriverRequest);
        }

        /// <summary>
        /// Handler to LogEntry Event.
        /// </summary>
        ///
        /// <param name="strLogMessage">
        /// The str Log Message.
        /// </param>
        /// <param name="strENErrorMessage">
        /// The str EN Error Message.
        /// </param>
        private void LogEntry(string strLogMessage, string strENErrorMessage)
        {
            // The handler runs only when a subscriber exists; with none, the log entry is dropped
            // and no event args are built.
            if (AddLogEvent != null)
            {
                AddActivityLogEventArgs eventArgs = new AddActivityLogEventArgs(strLogMessage, strENErrorMessage);
                AddLogEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Handler to DriverRequest Event.
        /// </summary>
        ///
        /// <param name="identifiers">
        /// The identifiers.
        /// </param>
        /// <param name="driverRequestList">
        /// [in,out] List of driver requests.
        /// </param>
        private void DriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequestEvent != null)
            {
                // The request array is passed by ref, so subscribers can replace the list the
                // status panel reads back after this handler returns.
                UnifiedDriverRequestEventArgs eventArgs = new UnifiedDriverRequestEventArgs(identifiers, ref driverRequestList, DeviceNumber);
                DriverRequestEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Handler to DirectControl Event.
        /// </summary>
        ///
        /// <param name="xmlData">
        /// Information describing the XML.
        /// </param>
        private void DirectControl(string xmlData)
        {
            if (RequestResponseEvent != null)
            {
                // DirectControl is reported on the same event as RequestResponse, with
                // IsRequestResponse false and no status UI. The cast to IRCUIStatusControl selects
                // the constructor overload, because a bare null would match both.
                RequestResponseEventArgs eventArgs = new RequestResponseEventArgs(false, xmlData, (IUCUIStatusControl)null, DeviceNumber);
                RequestResponseEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Handler to RequestResponse Event.
        /// </summary>
        /// <param name="xmlData">
        /// Information describing the XML.
        /// </param>
        private void RequestResponse(string xmlData)
        {
            if (RequestResponseEvent != null)
            {
                // RequestResponse passes the live StatusUI so a subscriber can send its reply to
                // the panel that asked.
                RequestResponseEventArgs eventArgs = new RequestResponseEventArgs(true, xmlData, StatusUI, DeviceNumber);
                RequestResponseEvent(this, eventArgs);
            }
        }
    }
}
