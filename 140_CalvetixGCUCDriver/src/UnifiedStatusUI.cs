/*
 * A WinForms user control that keeps a list of registered status elements and routes
 * configuration, status and response XML to them, either by device number or by whichever element
 * recognises the XML. It raises events to pass outgoing direct-control XML, request-response XML
 * and log entries to the host. After each configuration or status update it raises DriverRequest
 * to ask the host whether manual control is allowed, and pushes the resulting read-only state to
 * every element. Elements must be registered before XML arrives, because every lookup searches
 * only the registered list. Resource lookups go to the first element that can supply them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.UnifiedStatusInterfaces;

namespace Calvetix.GCUCDriver
{
    public class UnifiedStatusUI : UserControl, IUCUIUnifiedStatusControl, IUCUIUnifiedStatusBase, IUCUIUnifiedStatusBaseEvents, IUCUIUnifiedStatusControlEvents, IUCIFBase, IUnifiedDirectControlSender,IUnifiedErrorLogger, IUCResourcesProvider
    {
        /// <summary>
        /// Matches the signature of SetConfigSettings so that Control.Invoke can call it again on
        /// the UI thread.
        /// </summary>
        private delegate void DelegateSetConfigSettings(int deviceNum, string xmlConfigSettings);

        private System.ComponentModel.IContainer components;

        private ILogger _logger;

        /// <summary>
        /// Kept in registration order. Every lookup takes the first match, so this order decides
        /// which element wins when several match.
        /// </summary>
        private List<UnifiedStatusUIElement> _statusUIElements = new List<UnifiedStatusUIElement>();

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check keeps Dispose from
            // throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UnifiedStatusUI
            // 
            this.AutoScaleMode =System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UnifiedStatusUI";
            this.ResumeLayout(false);

        }

        public UnifiedStatusUI(ILogger logger)
        {
            InitializeComponent();
            // The logger is not null-checked, so a null logger makes the first logging call throw
            // a NullReferenceException.
            _logger = logger;
        }

        /// <summary>
        /// Falls back to a DefaultLogger when no logger is supplied.
        /// </summary>
        public UnifiedStatusUI()
            : this(new DefaultLogger())
        {
        }

        #region UIElement

        public void RegisterUIElement(IStatusUIElement statusUIElement)
        {
            // Each call adds a new wrapper. Registering the same element twice gives two entries,
            // and lookups return the first one.
            _statusUIElements.Add(new UnifiedStatusUIElement(statusUIElement));
        }

        /// <summary>
        /// Keeps only the wrappers whose element Equals one of exceptElements, in the order of that
        /// argument. For example, with A, B, C registered, a call with (C, A) leaves C, A. A
        /// repeated argument keeps its wrapper twice, and no arguments clear the whole list.
        /// </summary>
        public void ClearUIElementExcecpt(params IStatusUIElement[] exceptElements)
        {
            List<UnifiedStatusUIElement> dataList = new List<UnifiedStatusUIElement>();
            foreach (var oneNoClear in exceptElements)
            {
                var data = _statusUIElements.FindAll(one => one.StatusUIElement.Equals(oneNoClear));
                dataList.AddRange(data);
            }

            // The kept wrappers are collected before the list is cleared, so they survive with
            // whatever state they already hold.
            _statusUIElements.Clear();
            _statusUIElements.AddRange(dataList);
        }

        #endregion

        #region IUCUIUnifiedStatusControl メンバー

        protected ILogger Logger
        {
            get
            {
                return _logger;
            }
        }

        public virtual void SetConfigSettings(int deviceNum, string xmlConfigSettings)
        {          
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Debug, LogName.LOGVALUE_CONFIG, xmlConfigSettings);


                // On a worker thread the call is marshalled to the UI thread and waits for it to
                // finish. The UI-thread pass does all the work, and this pass only logs and
                // returns.
                if (InvokeRequired)
                {
                    Invoke(new DelegateSetConfigSettings(SetConfigSettings), new object[]{deviceNum, xmlConfigSettings});
                    Logger.LogMessage(ELogLevel.Debug, "InvokeRequired");
                    return;
                }
                // Null or empty XML returns here, before the read-only state is refreshed.
                if(string.IsNullOrEmpty(xmlConfigSettings))
                {
                    return;                
                }

                // Only the first element whose IsCorresponding accepts the XML is configured. This
                // control passes itself for both trailing arguments.
                UnifiedStatusUIElement statusUIElement = _statusUIElements.Where(one => one.IsCorresponding(xmlConfigSettings)).FirstOrDefault();
                if (statusUIElement != null)
                {
                    statusUIElement.Configure(deviceNum, xmlConfigSettings, this, this);
                }

                // Runs even when no element matched, so every element's read-only state follows
                // the host's latest answers.
                EDirectControlRW readOnlyState = IsCDSReadOnlyState();
                _logger.LogMessage(ELogLevel.Debug, "CDS readonly state:" + readOnlyState.ToString());
                _statusUIElements.ForEach(oneUIElement => oneUIElement.SetCDSReadonly(readOnlyState));
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        public virtual void SetCurrentRunInfo(string vialNumber, double volume)
        {
            //none
        }

        /// <summary>
        /// Routes the status first, then queries the host again so that each element's read-only
        /// state reflects the current online and run state.
        /// </summary>
        public virtual void SetDeviceStatus(int deviceNum, string xmlStatus)
        {
            SetStatusXMLToDevice(deviceNum, xmlStatus);
            SetCDSReadOnlyState();
        }

        protected IStatusUIElement GetStatusUIElement(int deviceNum)
        {
            // Returns null when no registered element reports this device number.
            UnifiedStatusUIElement statusUIElement = _statusUIElements.Where(one => one.GetDevieID() == deviceNum).FirstOrDefault();
            if (statusUIElement == null)
            {
                return null;
            }
            return statusUIElement.StatusUIElement;           
        }

        public virtual void ShowHelp()
        {
            //none
        }

        public event UnifiedDriverRequestEventHandler DriverRequest = null;

        public event UnifiedLogEntryEventHandler LogEntry;

        /// <summary>
        /// The array is passed by ref, so handlers fill it in. With several subscribers, each one
        /// sees the array as the previous handler left it.
        /// </summary>
        private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifers, ref driverRequestList);
            }
        }

        public void DoLogEntry(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                //イベントが登録されていなければ終了
                if (LogEntry == null)
                {
                    Logger.LogMessage(ELogLevel.Debug, "Event handler was not set.");
                    return;
                }

                // Forwards the entry when at least one of the two strings has text, and skips it
                // only when both are null or empty.
                if (!string.IsNullOrEmpty(strLogMessage) || !string.IsNullOrEmpty(strENErrorMessage))
                {
                    LogEntry(strLogMessage, strENErrorMessage);
                }
                else
                {
                    Logger.LogMessage(ELogLevel.Debug, "GCUnifiedStatusUI.DoLogEntry() : string is empty.");
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public virtual void ReturnedRequestResponse(int deviceNum, string xmlResponse)
        {
            // A response for a device number that no element reports is dropped.
            UnifiedStatusUIElement statusUIElement = _statusUIElements.Where(one => one.GetDevieID() == deviceNum).FirstOrDefault();
            if (statusUIElement != null)
            {
                statusUIElement.ReturnedRequestResponse(xmlResponse);
            }
        }

        #endregion

        #region IUCUIUnifiedStatusControlEvents メンバー

        public event UnifiedDirectControlEventHandler UnifiedDirectControl;

        public event UnifiedRequestResponseEventHandler UnifiedRequestResponse;

        /// <summary>
        /// Outgoing direct-control XML goes from the elements to the host. With no subscriber, the
        /// XML is only logged and then dropped.
        /// </summary>
        public void SendAsDirectControl(int deviceNo, string directControlXML)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogMessage(ELogLevel.Debug, directControlXML);

                if (UnifiedDirectControl != null)
                {
                    UnifiedDirectControl(deviceNo, directControlXML);
                    return;
                }

                Logger.LogMessage(ELogLevel.Debug, "Event handler was not set.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Same path as SendAsDirectControl, but for request-response XML.
        /// </summary>
        public void SendAsRequestResponse(int deviceNo, string requestResponseXML)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogMessage(ELogLevel.Debug, requestResponseXML);

                if (UnifiedRequestResponse != null)
                {
                    UnifiedRequestResponse(deviceNo, requestResponseXML);
                    return;
                }

                Logger.LogMessage(ELogLevel.Debug, "Event handler was not set.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        protected void SetIsSystemChecking(bool isSystemChecking)
        {
            // The system-check flag is applied to every registered element.
            _statusUIElements.ForEach(one => one.SetSystemCheckReadonly(isSystemChecking));
        }

        protected void SetStatusXMLToDevice(int deviceNum, string xmlStatus)
        {
            // First looks up the element by device number. If none has that number, it falls back
            // to the first element that recognises the status XML and passes it the device number
            // together with the status. When neither lookup matches, the status is ignored.
            UnifiedStatusUIElement statusUIElement = _statusUIElements.Where(one => one.GetDevieID() == deviceNum).FirstOrDefault();
            if (statusUIElement == null)
            {
                statusUIElement = _statusUIElements.Where(one => one.IsCorrespondingStatus(xmlStatus)).FirstOrDefault();
                if (statusUIElement == null)
                {
                    return;
                }
                statusUIElement.SetDeviceStatusWithConfig(deviceNum, xmlStatus, this, this);
                return;
            }
            statusUIElement.SetDeviceStatus(xmlStatus);
        }

        protected void SetCDSReadOnlyState()
        {
            // Same refresh as the end of SetConfigSettings, for callers outside the configuration
            // path.
            EDirectControlRW readOnlyState = IsCDSReadOnlyState();
            _logger.LogMessage(ELogLevel.Debug, "CDS readonly state:" + readOnlyState.ToString());
            _statusUIElements.ForEach(oneUIElement => oneUIElement.SetCDSReadonly(readOnlyState));
        }

        /// <summary>
        /// Works out how far manual control is allowed, from replies the host puts in the request
        /// array. A missing reply or one that is not OK gives CanPerform, so the check never locks
        /// when nothing answers. Offline gives NoRights, running gives NoRights, and when not running
        /// the direct-control reply picks CanPerform (true) or ReadOnly (false).
        /// </summary>
        private EDirectControlRW IsCDSReadOnlyState()
        {
            IUCDriverRequest[] driverRequestList = null;

            FireDriverRequestEventHandler(StatusUIDriverRequestID.DRIVER_REQUEST_IDENTIFERS, ref driverRequestList);
            // No DriverRequest handler, or a handler that leaves the array null, means CanPerform.
            if (driverRequestList == null)
            {
                return EDirectControlRW.CanPerform;
            }

            //オンラインモードであるかを調査
            IUCDriverRequestBoolean onlineMode = driverRequestList.Where(one => one.Identifier == StatusUIDriverRequestID.ONLINE_MODE).FirstOrDefault() as IUCDriverRequestBoolean;
            if (onlineMode == null || onlineMode.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return EDirectControlRW.CanPerform;
            }

            if (onlineMode.RequestValue == false)
            {
                return EDirectControlRW.NoRights;
            }

            IUCDriverRequestBoolean onlineRun = driverRequestList.Where(one => one.Identifier == StatusUIDriverRequestID.IN_RUN).FirstOrDefault() as IUCDriverRequestBoolean;
            // The reply counts as running only when it exists, succeeded and is true. For example,
            // if online succeeds with true and no IN_RUN reply is present, isInRun is false and
            // the direct-control reply decides the result.
            bool isInRun = (onlineRun != null && onlineRun.ReturnValue == EDriverRequestReturnValue.eSuccess && onlineRun.RequestValue == true);
            if (isInRun)
            {
                return EDirectControlRW.NoRights;
            }

            IUCDriverRequestBoolean isDirectControlInNotRun = driverRequestList.Where(one => one.Identifier == StatusUIDriverRequestID.DIRECTCONTROL_IN_NOTRUNNING).FirstOrDefault() as IUCDriverRequestBoolean;
            // A missing or failed direct-control reply allows control, in keeping with the
            // method's rule of never locking on missing answers.
            if (isDirectControlInNotRun == null || isDirectControlInNotRun.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return EDirectControlRW.CanPerform;
            }

            if (isDirectControlInNotRun.RequestValue)
            {
                return EDirectControlRW.CanPerform;
            }

            return EDirectControlRW.ReadOnly;
        }

        /// <summary>
        /// Asks each element in registration order that also provides resources, and returns the
        /// first non-null result. When none supplies one, resources is set to null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            foreach (UnifiedStatusUIElement one in _statusUIElements)
            {
                IUCResourcesProvider oneResourceProvider = one.StatusUIElement as IUCResourcesProvider;
                if (oneResourceProvider != null)
                {
                    IUCResources oneResources;
                    oneResourceProvider.GetResourceInterface(identifier, out oneResources);
                    if (oneResources != null)
                    {
                        resources = oneResources;
                        return;
                    }
                }
            }

            resources = null;
        }
    }
}
