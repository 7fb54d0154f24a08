/*
 * Builds and backs the modal system check window of the HS-20 used on its own. CreateControl makes
 * the view model, bound to the HS-20-only folder and file settings, and the check UI. Device
 * status and request replies from the host are then relayed into that view model. Messages the
 * check UI hands to this object as sender go out as DirectControl or RequestResponse events. The
 * view model field is null until the first CreateControl, and SetDeviceStatus,
 * ReturnedRequestResponse and CanClose treat null as "no window yet".
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// System check menu item of the sampler used on its own: a system check window for the HS-20
    /// alone whose commands go out through the DirectControl / RequestResponse events; results are
    /// kept in the HS-20-only system check folder, in a sub folder named after the associated GC.
    /// </summary>
    public class HS20GenericItemUISystemCheck : IUCGenericItemUI, IUCGenericItemStatus, IUCGenericIFCommonControl, IExtDirectControlSender, ISystemCheckPlugInUIParent
    {
        private const string ITEM_ID = "SystemCheck";
        private readonly ILogger _logger;
        /// <summary>
        /// Passed to the path creator in the sub folder position, between the HS-20-only folder
        /// name and the file names.
        /// </summary>
        private readonly string _associatedGC;
        /// <summary>
        /// Null until CreateControl first runs; every method that reads it checks for null first.
        /// </summary>
        private SystemCheckUIPlugInViewModel _viewModel;

        public HS20GenericItemUISystemCheck(ILogger logger, string associatedGC)
        {
            _logger = logger;
            _associatedGC = associatedGC;
        }

        public string ID { get { return ITEM_ID; } }
        public string Name { get { return HS20UIResource.SystemCheck; } }
        public string Description { get { return HS20UIResource.SystemCheck; } }
        public string Caption { get { return HS20UIResource.SystemCheck; } }
        public bool IsCheckStyleItem { get { return false; } }
        public bool Enabled { get { return true; } }
        public EUIMode Mode { get { return EUIMode.Modal; } }

        public event ObjectChangedEventHandler Changed;
        public event CloseEventHandler Close;
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// Each call builds a new window; status and replies then go to the newest one.
        /// </summary>
        public IUCIFBase CreateControl()
        {
            var settings = new HS20OptionalSettings();
            // The path creator takes the HS-20-only folder name, the associated GC, and the
            // latest-file name, extension, title format and setting file name. Together these
            // decide where results are written and read.
            var pathCreator = new SystemCheckPathCreator(
                settings.SystemCheckFolderNameHS20Only,
                _associatedGC,
                settings.SystemCheckLatestFileNameHS20Only,
                settings.SystemCheckFileExtensionHS20Only,
                settings.SystemCheckTitleFormatHS20Only,
                settings.SystemCheckSettingFileNameHS20Only);
            // Only the HS-20 is listed as a device, so status and replies below are always filed
            // under EDllID.HS20. The pressure unit shown comes from a newly built
            // HS20ConfigData(false).
            _viewModel = new SystemCheckUIPlugInViewModel(
                new List<EDllID>() { EDllID.HS20 },
                pathCreator,
                new ExtSysCheckReportInfo(),
                settings.DriverName,
                settings.Version,
                new HS20ConfigData(false).PressureUnit.GetDisplayValue(),
                _logger);

            // This object is passed in as the IExtDirectControlSender whose Send methods raise the
            // DirectControl and RequestResponse events.
            var systemCheckUI = new HS20SystemCheckUI(this, new SystemCheckPerformCommand(), new SystemCheckStopCommand(), new SystemCheckReqResultCommand());
            var plugInUI = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck>() { systemCheckUI }, _viewModel, this);
            // Raised only after _viewModel has been replaced, so a handler that calls back into
            // this object already reaches the new window.
            if (Changed != null)
            {
                Changed();
            }
            return new DefaultUIGenericItem(plugInUI);
        }

        /// <summary>
        /// Nothing is pending before the window exists.
        /// </summary>
        public bool CanClose()
        {
            return (_viewModel == null) || _viewModel.CanClose();
        }

        /// <summary>
        /// Status that arrives before CreateControl is dropped.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            if (_viewModel != null)
            {
                _viewModel.UpdateStatus(EDllID.HS20, xmlStatus);
            }
        }

        /// <summary>
        /// Replies that arrive before CreateControl are dropped, as status is.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            if (_viewModel != null)
            {
                _viewModel.SetResponse(EDllID.HS20, xmlResponse);
            }
        }

        /// <summary>
        /// Every message is logged at Debug level before it is raised; with no handler attached it
        /// is logged and then dropped.
        /// </summary>
        public void SendAsDirectControl(EDllID dllID, string directControlXML)
        {
            _logger.LogMessage(ELogLevel.Debug, "SystemCheck direct control: " + directControlXML);
            if (DirectControl != null)
            {
                DirectControl(directControlXML);
            }
        }

        /// <summary>
        /// Logged and raised like SendAsDirectControl, but through the RequestResponse event.
        /// </summary>
        public void SendAsRequestResponse(EDllID dllID, string requestResponseXML)
        {
            _logger.LogMessage(ELogLevel.Debug, "SystemCheck request: " + requestResponseXML);
            if (RequestResponse != null)
            {
                RequestResponse(requestResponseXML);
            }
        }

        public void DoLogEntry(string strLogMessage, string strENLogMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENLogMessage);
            }
        }

        public void DoClose()
        {
            if (Close != null)
            {
                Close();
            }
        }

        public void ShowHelp()
        {
            HS20HelpLauncher.ShowHelp(null, HS20Definitions.EnumDefinitions.HS20HelpID.Config_SystemCheck);
        }
    }
}
