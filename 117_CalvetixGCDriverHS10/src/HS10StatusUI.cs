using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCInformation;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    public partial class HS10StatusUI : StatusUI<HS10StatusData>, IExtensionUIStatusControlConnection
    {
        /// <summary>
        /// Starts as NoRights, which is not CanPerform, so the panel stays read-only until a
        /// CanPerform state is set.
        /// </summary>
        private EDirectControlRW _readOnlyState = EDirectControlRW.NoRights;

        public HS10StatusUI()
            : base(
                new HS10StatusData(),
                new HS10CommandProvider(),
                new DefaultViewModelFactory<HS10StatusData>(
                    new HS10VialViewModelCreator(),
                    new HS10PressureViewModelCreator()),
                new DefaultViewModelCommandFactory(),
                new HS10StatusUIContents(),
                new HS10Logger()
            )
        {
            InitializeComponent();
        }

        private bool _forceReadOnly;

        public EDllID GetID()
        {
            return EDllID.HS10;
        }

        public string GetName()
        {
            return StatusData.GetDisplayName();
        }

        private void UpdateReadonly()
        {
            // The panel is read-only if any of four conditions holds: forced by disconnection, a
            // system check is running, the access state is anything but CanPerform (NoRights included), or
            // the device reports it cannot be operated.
            bool isReadonly = _forceReadOnly || _unifiedSystemChecking
                              || _readOnlyState != EDirectControlRW.CanPerform
                              || (StatusData != null && !StatusData.IsOperatable());
            SetReadonlyMode(isReadonly);

            var commands = this.CommandViewModelCollection;
            if (commands != null && StatusData != null)
            {
                // ResetValve is enabled only while the device is connected and its summary status
                // is Ready. This runs after SetReadonlyMode, so the Enabled value set here is the
                // last one applied in this method.
                var resetValve = commands.Find(one => one.ID == "ResetValve");
                if (resetValve != null)
                {
                    bool isConnected = StatusData.IsConnected();
                    var sysStatus = StatusData.HS10StatusSummary.GetEnumValue<SystemStatusID>();
                    bool readonlyState = isConnected && sysStatus == SystemStatusID.Ready;
                    resetValve.Enabled =  readonlyState;
                }
            }
        }

        public override void SetReadonly(EDirectControlRW readOnlyState)
        {
            _readOnlyState = readOnlyState;
            UpdateReadonly();
        }

        public void SetReadonly(bool isReadonly)
        {
            // True maps to ReadOnly and false to CanPerform. NoRights is never produced by this overload.
            _readOnlyState = isReadonly ? EDirectControlRW.ReadOnly : EDirectControlRW.CanPerform;
            UpdateReadonly();
        }

        private bool _unifiedSystemChecking;

        public override void SetSystemChecking(bool isInSystemCheck)
        {
            _unifiedSystemChecking = isInSystemCheck;
            UpdateReadonly();
        }

        public void UpdateStatus(string xmlStatus)
        {
            base.SetDeviceStatus(xmlStatus);
            if (StatusData != null)
            {
                // A disconnected device forces read-only. The flag is read only inside
                // UpdateReadonly.
                _forceReadOnly = !StatusData.IsConnected();
            }
            UpdateReadonly();
        }

        public void UpdateConfig(string xmlConfigSettings)
        {
            base.SetConfigSettings(xmlConfigSettings);
        }

        public void SetResponse(string xmlResponse)
        {
            base.ReturnedRequestResponse(xmlResponse);
        }

        public void SetSender(IExtDirectControlSender sender)
        {
            base.SetExternalDirectControlSender(new HSExternalDirectControlSender(EDllID.HS10, sender));
        }

        private EUIContentsMode GetInternalContentsMode(EExtUIContentsMode contentsMode)
        {
            // Detail and Normal keep their mode. Any other value shows the abstract view.
            return contentsMode == EExtUIContentsMode.Detail ? EUIContentsMode.Detail :
                contentsMode == EExtUIContentsMode.Normal ? EUIContentsMode.Normal :
                EUIContentsMode.Abstruct;
        }

        private EUISizeMode GetInternalSizeMode(EExtUISizeMode sizeMode)
        {
            // Only Large stays large; every other size falls back to Small.
            return sizeMode == EExtUISizeMode.Large ? EUISizeMode.Large :
                EUISizeMode.Small;
        }

        public void SetUIMode(EExtUIContentsMode contentsMode, EExtUISizeMode sizeMode)
        {
            EUIContentsMode internalContents = GetInternalContentsMode(contentsMode);
            EUISizeMode internalSize = GetInternalSizeMode(sizeMode);
            base.SetUIMode(internalContents, internalSize);
        }

        public void Connect()
        {
            var comm = new ConnectCommand();
            SendAsRequestResponse(comm.CreateXML());
        }

        public void Disconnect()
        {
            var comm = new DisconnectCommand();
            SendAsRequestResponse(comm.CreateXML());
        }

        public IExtensionStatusSummary GetSummary()
        {
            return new HS10StatusSummaryData(StatusData.HS10StatusSummary.GetEnumValue<SystemStatusID>(), StatusData.Aborting.GetBoolValue());
        }

        public List<ExtErrorData> GetError()
        {
            return StatusData.ErrorMessages.Create();
        }

        public bool GetConnetion()
        {
            var status = StatusData.HS10StatusSummary.GetEnumValue<SystemStatusID>();
            // Any status other than NotConnected counts as connected, error states included.
            return status != SystemStatusID.NotConnected;
        }

        public ExtSysCheckStatus GetSystemCheckStatus()
        {
            return StatusData.SystemCheck.CreateViewModel();
        }

        public void ClearError()
        {

            var comm = HS10CommandProvider.CreateClearError(null);
            SendAsRequestResponse(comm.CreateXML());
        }
    }
}
