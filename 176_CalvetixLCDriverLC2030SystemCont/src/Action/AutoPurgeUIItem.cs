/*
 * Connects a non-modal auto-purge window to the host's event-based driver channel. The host pushes
 * status XML through SetDeviceStatus. That call refreshes the cached status, method and progress
 * objects and, when a window exists, hands them to it along with a recomputed ready state.
 * CreateControl builds a new window that uses this object as its service provider. Start and
 * cancel commands are serialized as ControlRequest XML and sent through the RequestResponse event.
 * Replies come back through ReturnedRequestResponse and are routed by their Command element to one
 * of two response events, while the request helper's queries go out through the DriverRequest
 * event.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public class AutoPurgeUIItem : UCGenericItem,
                              IUCGenericItemUI,
                              IUCGenericIFCommonControl,
                              IUCGenericIFCommonEvents,
                              IUCGenericIFCommonControlEvents,
                              IAutoPurgeServiceProvider
    {
        private static readonly string ACTION_ID = "AutoPurgeUI";
        private static readonly string NAME = LC2030.SystemController.Properties.Resources.Action_Name_AutoPurgeUI;
        /// <summary>
        /// The English name is read with the invariant culture, so it stays fixed whatever UI
        /// culture is active, while NAME and DESCRIPTION follow the current culture.
        /// </summary>
        private static readonly string EN_NAME = LC2030.SystemController.Properties.Resources.ResourceManager.GetString("Action_Name_AutoPurgeUI", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = LC2030.SystemController.Properties.Resources.Action_Desc_AutoPurgeUI;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Last status deserialized in SetDeviceStatus. It is null until the first status arrives,
        /// and both OnValidate and IsReadyForAutoPurge return false while it is null.
        /// </summary>
        private StatusData _statusData;
        private ConfigData _configData;
        /// <summary>
        /// Current window, replaced and disposed each time CreateControl runs. While it is null,
        /// SetDeviceStatus updates only the cached data.
        /// </summary>
        private AutoPurgeUI _autoPurgeUI;
        
        /// <summary>
        /// Both objects are fed the same status XML in SetDeviceStatus. _method's MethodData drives
        /// IsExecutableMethod, and both objects are handed to the window.
        /// </summary>
        private AutoPurgeMethod _method;
        private AutoPurgeStatus _status;

        private Calvetix.LCDriver.DataHelper.DriverRequestHelper _driverRequestHelper;
        /// <summary>
        /// Snapshot of access rights taken in the constructor and refreshed only by Update, which
        /// OnValidate calls once.
        /// </summary>
        private DeviceAccessRights _deviceAccessRights;

        private string _systemType;

        /// <summary>
        /// Set by the first OnValidate so the helper's information is refreshed once per instance
        /// rather than on every validation.
        /// </summary>
        private bool _updated; 
        /// <summary>
        /// Recomputed on every read of HasRequestResponseHandler, so it reflects the subscribers at
        /// that moment.
        /// </summary>
        private bool _hasRequestResponseHandler;

        private AutoPurgeUIItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
        }

        public AutoPurgeUIItem(ConfigData configData) : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
            _configData = configData;

            _method = new AutoPurgeMethod();
            _status = new AutoPurgeStatus();
            // The helper calls back into DoDriverRequest, so DriverRequest subscribers answer its
            // queries.
            _driverRequestHelper = new DriverRequestHelper(DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;

            _updated = false;
        }
        #region 汎用アクションクラス メソッド
        /// <summary>
        /// UIを閉じようとしたときのイベント
        /// </summary>
        /// <returns>true:閉じて良し、false:閉じるのダメ</returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// 右クリック表示テキスト
        /// </summary>
        public string Caption
        {
            get
            {
                return LC2030.SystemController.Properties.Resources.Caption_AutoPurgeUI;
            }
        }
        #endregion

        #region IUCGenericItemUI メンバ

        public Calvetix.UniversalControl.IUCIFBase CreateControl()
        {
            // Disposing the previous window before building a new one keeps at most one window
            // referenced by this item.
            if (_autoPurgeUI != null)
            {
                _autoPurgeUI.Dispose();
            }

            _autoPurgeUI = new AutoPurgeUI();
            // The window is seeded with the system type, this provider and the config before it is
            // returned. It starts not ready until a status arrives through SetDeviceStatus.
            _autoPurgeUI.SetSystemType(_systemType);
            _autoPurgeUI.SetAutoPurgeServiceProvider(this);
            _autoPurgeUI.SetConfigData(_configData);
            _autoPurgeUI.SetReadyState(false);
            // The window's Close is relayed to this item's own Close event through OnClose.
            _autoPurgeUI.Close += new EventHandler(OnClose);

            return _autoPurgeUI;
        }

        private void OnClose(object sender, EventArgs e)
        {
            if (Close != null)
            {
                Close();
            }
        }

        public EUIMode Mode
        {
            get
            {
                return EUIMode.NonModal;
            }
        }

        #endregion

        #region IUCGenericIFCommonControl メンバ

        /// <summary>
        /// Enables the action only when all of these hold: a RequestResponse handler is subscribed,
        /// a status is cached, the device is online, manual control is not IdleOnly, no run is in
        /// progress under Anytime, and the system is not powered down. For example, a device that
        /// is online in Anytime mode with IsRunning true gives false.
        /// </summary>
        protected override bool OnValidate()
        {
            // Only the first call pulls fresh information from the helper, so later calls reuse
            // that access-rights snapshot.
            if (!_updated)
            {
                Update(); 
                _updated = true;
            }
            
            if (!HasRequestResponseHandler)
            {
                return false;
            }

            if (_statusData == null)
            {
                return false;
            }

            if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly)
            {
                return false;
            }

            // The IsRunning query is issued only in Anytime mode. Modes other than IdleOnly and
            // Anytime skip it and are not blocked by a run.
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Anytime && IsRunning())
            {
                return false;
            }

            if (StatusUIData.IsSystemPowerDown(_statusData.Status6))
            {
                return false;
            }

            return true;
        }

        private void Update()
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        protected bool IsRunning()
        {
            // A null result or a non-success return both count as not running, so a failed query
            // alone does not disable the action.
            IUCDriverRequestBoolean driverRequest = _driverRequestHelper.QueryIsRunning();

            if (driverRequest == null)
            {
                return false;
            }

            if (driverRequest.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }

            return driverRequest.RequestValue;
        }

        /// <summary>
        /// The value is used by the next CreateControl. An already open window keeps the type it
        /// was given.
        /// </summary>
        public void SetSystemType(string systemType)
        {
            _systemType = systemType;
        }

        public event CloseEventHandler Close;

        /// <summary>
        /// Throws the ExceptionHelper argument exception when StatusData cannot read the XML root.
        /// Otherwise the same string updates the status cache and the method and progress objects.
        /// NotifyChanged runs before the window check, so it is called even when no window is open.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(xmlStatus));

            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }

            _statusData = serializer.Deserialize(reader) as StatusData;
            _method.SetStatusSettings(xmlStatus);
            _status.SetStatusSettings(xmlStatus);
            NotifyChanged();

            if (_autoPurgeUI == null)
            {
                return;
            }

            _autoPurgeUI.SetMethodData(_method);
            _autoPurgeUI.SetStatusData(_status);
            // The ready state is recomputed from the fresh status and method on every status
            // update.
            _autoPurgeUI.SetReadyState(this.IsReadyForAutoPurge());
        }

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// Reading this property re-evaluates the subscription through CheckRequestResponseHander
        /// before returning the flag.
        /// </summary>
        private bool HasRequestResponseHandler
        {
            get
            {
                CheckRequestResponseHander();
                return _hasRequestResponseHandler; 
            }
        }

        private void CheckRequestResponseHander()
        {
            _hasRequestResponseHandler = false;

            if (RequestResponse != null)
            {
                _hasRequestResponseHandler = true;
            }
        }
        
        /// <summary>
        /// Routes a reply by its Command element. DoAutoPurge goes to DoAutoPurgeResponse, and
        /// every other command value goes to CancelAutoPurgResponse. A reply with no Command
        /// element makes Element return null, and reading Value then throws.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            System.Xml.Linq.XElement xmlElement = System.Xml.Linq.XElement.Parse(xmlResponse);
            if (xmlElement.Element("Command").Value == EnumActionCommand.DoAutoPurge.ToString())
            {
                if (DoAutoPurgeResponse != null)
                {
                    DoAutoPurgeResponse(xmlResponse);
                }
            }
            else
            {
                if (CancelAutoPurgResponse != null)
                {
                    CancelAutoPurgResponse(xmlResponse);
                }
            }            
        }
        #endregion

        #region IAutoPurgeServiceProvider メンバ

        /// <summary>
        /// Stricter than OnValidate. It also requires no key lock, no error or busy flag, zero
        /// ErrorStatus and NotReadyStatus, and a method that IsExecutableMethod says has work to
        /// do.
        /// </summary>
        public bool IsReadyForAutoPurge()
        {
            if (_statusData == null)
            {
                return false;
            }
            else if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (_statusData.KeyLock)
            {
                return false;
            }

            if (_statusData.IsError)
            {
                return false;
            }

            if (_statusData.IsBusy)
            {
                return false;
            }

            if (_statusData.ErrorStatus != 0)
            {
                return false;
            }

            if (_statusData.NotReadyStatus != 0)
            {
                return false;
            }

            if (StatusUIData.IsSystemPowerDown(_statusData.Status6))
            {
                return false;
            }

            return IsExecutableMethod();
        }

        /// <summary>
        /// Returns true as soon as any step is configured: a nonzero purge line entry, sampler
        /// purge, InitConc, a positive WaitTime, oven or pump on after purge, or either RI detector
        /// purge. For example, all lines at 0, every flag false and WaitTime 0 give false, so the
        /// window stays not ready.
        /// </summary>
        private bool IsExecutableMethod()
        {
            if (_method.MethodData.PurgeLine.Any(line => line != 0))
            {
                return true;
            }

            if (_method.MethodData.PurgeSampler)
            {
                return true;
            }

            if (_method.MethodData.InitConc)
            {
                return true;
            }

            if (0 < _method.MethodData.WaitTime)
            {
                return true;
            }

            if (_method.MethodData.OvenOnAfterPurge)
            {
                return true;
            }

            if (_method.MethodData.PumpOnAfterPurge)
            {
                return true;
            }

            if (_method.MethodData.RIDetectorA_ExecutePurge || _method.MethodData.RIDetectorB_ExecutePurge)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing when RequestResponse has no subscriber. The request carries only Command,
        /// with no Data, and the reply arrives later through ReturnedRequestResponse.
        /// </summary>
        public void DoAutoPurge()
        {
            if (!HasRequestResponseHandler)
            {
                return;
            }

            ControlRequest controlRequest = new ControlRequest();
            controlRequest.Command = EnumActionCommand.DoAutoPurge.ToString();
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, controlRequest);
            DoRequestResponse(writer.ToString());
        }

        public void CancelAutoPurge(int cancelLine)
        {
            if (!HasRequestResponseHandler)
            {
                return;
            }

            // When cancelLine is -3, the window's SkipButtonTriggered is called with the current
            // progress data before the request is sent.
            if (cancelLine == -3)
            {
                _autoPurgeUI.SkipButtonTriggered(_status);
            }

            // The cancel payload is serialized to its own XML string and placed in the Data of the
            // outer ControlRequest, so the sent request carries XML inside XML.
            CancelAutoPurgeRequest cancelAutoPurgeRequest = new CancelAutoPurgeRequest();
            cancelAutoPurgeRequest.CancelLine = cancelLine;
            XmlSerializer serializer = CancelAutoPurgeRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, cancelAutoPurgeRequest);
            ControlRequest controlRequest = new ControlRequest();
            controlRequest.Command = EnumActionCommand.CancelAutoPurge.ToString();
            controlRequest.Data = writer.ToString();
            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            StringWriter controlRequestWriter = new StringWriter();
            controlRequestSerializer.Serialize(controlRequestWriter, controlRequest);
            DoRequestResponse(controlRequestWriter.ToString());
        }

        public event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;

        public event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;
        #endregion

        /// <summary>
        /// Returns null when nobody handles DriverRequest, because the ref array is then left
        /// unassigned.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            IUCDriverRequest[] ucDriverRequests = null;
            FireDriverRequest(identifiers, ref ucDriverRequests);
            return ucDriverRequests;
        }

        private void DoRequestResponse(string requestXml)
        {
            FireRequestResponse(requestXml);
        }

        #region Fire系メソッド

        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, logEnMessage);
            }
        }

        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                this.DirectControl(xmlData);
            }
        }

        /// <summary>
        /// The array is passed by ref so a handler can supply the answer array back to the helper.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireRequestResponse(string xmlData)
        {
            if (this.RequestResponse != null)
            {
                this.RequestResponse(xmlData);
            }
        }
        #endregion        
    }
}
