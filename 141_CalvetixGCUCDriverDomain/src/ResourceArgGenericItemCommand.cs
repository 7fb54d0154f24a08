/*
 * Adapts an ICommand to a generic item that raises events instead of calling a device directly.
 * Execute turns the command into XML and raises RequestResponse, and an answer passed back through
 * ReturnedRequestResponse is parsed by the command, if it can parse responses, and kept in
 * _response. The command's argument data lives in an "Arguments" struct that GetResourceInterface
 * hands out under "args". Execute reads that struct's current value to build a changed command.
 * The "system_check_report" resource is available only once a parsed response offers it.
 */
using System;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
    public class ResourceArgGenericItemCommand : IUCGenericItemAction, IUCGenericIFCommonEvents, IUCGenericIFCommonControl, IUCResourcesProvider
    {
        private ILogger _logger;
        private ICommand _command;
        private String _id = String.Empty;
        private ICommandResponse _response;
        /// <summary>
        /// Root struct holding either no members or exactly one, the command's argument data.
        /// </summary>
        private StructData _arguments;
        /// <summary>
        /// ID of the argument member inside _arguments; empty when the command supplies no argument
        /// data.
        /// </summary>
        private String _argID = String.Empty;
        private readonly String ARGUMENT_ROOT_ID = "Arguments";

        #region Initializing
        /// <summary>
        /// If the command is not ICommandWithArgData, or CreateCurrentData returns null, the struct
        /// stays empty and _argID stays empty, so Execute sends the plain command XML.
        /// </summary>
        public ResourceArgGenericItemCommand( ILogger logger, ICommand command)
        {
            _logger = logger;
            _command = command;
            _id = command.GetID();
            ICommandWithArgData commandWithArgData = _command as ICommandWithArgData;
            IIDData argData = commandWithArgData == null ? null : commandWithArgData.CreateCurrentData();
            if (argData == null)
            {
                _arguments = new StructData(ARGUMENT_ROOT_ID, ARGUMENT_ROOT_ID, available: true, isReadonly:false, members: new IIDData[]{});

            }
            else
            {
                _arguments = new StructData(ARGUMENT_ROOT_ID, ARGUMENT_ROOT_ID, available: true, isReadonly: false, members: new IIDData[]{argData});
            }
            _argID = argData == null ? String.Empty : argData.GetID();
        }

        /// <summary>
        /// Runs the other constructor first, then replaces _id so the item's ID can differ from the
        /// command's ID.
        /// </summary>
        public ResourceArgGenericItemCommand(String id, ILogger logger, ICommand command) : this(logger, command)
        {
            _id = id;
        }
        #endregion


        #region IUCGenericItemAction implements
        public EItemCheckState CheckState
        {
            get {return EItemCheckState.Unchecked;}
        }

        /// <summary>
        /// Each missing piece, whether no argument ID, a command without arguments, no member found
        /// or a null value, falls back to sending the unchanged command XML.
        /// </summary>
        public void Execute()
        {
            if (String.IsNullOrEmpty(_argID))
            {
                string xml = _command.CreateXML();
                SendAsRequestResponse(xml);
                return;
            }
            ICommandWithArg commandWithArg = _command as ICommandWithArg;
            IIDData iidData = _arguments.FirstOrDefault(one => one.GetID() == _argID);
            if (commandWithArg == null || iidData == null)
            {
                string xml = _command.CreateXML();
                SendAsRequestResponse(xml);
                return;
            }
            IValueAbstruct value = iidData.GetValue();
            if (value == null)
            {
                string xml = _command.CreateXML();
                SendAsRequestResponse(xml);
                return;
            }
            // The changed command is used only for this send; _command is not replaced, so every
            // Execute starts again from the original command.
            ICommandWithArg changedCommand = commandWithArg.CreateChangedByArg(value);
            string xmlWithArg = changedCommand.CreateXML();
            SendAsRequestResponse(xmlWithArg);
        }

        public String Description
        {
            get { return _command.GetDisplayName(); }
        }

        public Boolean Enabled
        {
            get { return true; }
        }

        public String ID
        {
            get
            {
                return _id;
            }
        }

        public Boolean IsCheckStyleItem
        {
            get { return false; }
        }

        public String Name
        {
            get { return _command.GetDisplayName(); }
        }
        #endregion

        #region IUCGenericItemObjectChangedEvent implements
        public event ObjectChangedEventHandler Changed;

        private void NotifyObjectChanged()
        {
            if (Changed == null)
            {
                return;
            } 
            Changed();
        }
        #endregion

        #region IUCGenericItemDataEvents
        /// <summary>
        /// When the command cannot parse responses, any earlier _response is kept unchanged.
        /// </summary>
        public void ReturnedRequestResponse(String xmlResponse)
        {
            ICommandResponseProvider responseProvider = _command as ICommandResponseProvider;
            if (responseProvider == null)
            {
                return;
            }
            // The return value of TryParseResponse is ignored, so _response takes whatever the out
            // parameter carries.
            responseProvider.TryParseResponse(xmlResponse, out _response);
        }
        #endregion

        #region IUCGenericIFCommonEvents
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// The finally block logs function exit even if a handler throws; the ref array lets
        /// handlers replace the caller's request list.
        /// </summary>
        private void FireDriverRequestEventHandler(String[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Trace);
                if (DriverRequest == null)
                {
                    _logger.LogMessage(ELogLevel.Trace, "DriverRequest event was null");
                    return;
                }
                DriverRequest(identifers, ref  driverRequestList);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public event LogEntryEventHandler LogEntry;

        public void DoLogEntry(String strLogMessage, String strENErrorMessage)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Trace);
                // With no subscriber, the message is dropped and only a trace line is logged.
                if (LogEntry == null)
                {
                    _logger.LogMessage(ELogLevel.Trace, "LogEntryt event was null.");
                    return;
                }
                LogEntry(strLogMessage, strENErrorMessage);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public event DirectControlEventHandler DirectControl;

        public void SendAsDirectControl(string directControlXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Trace);
                // With no subscriber, the XML is dropped silently without any log message.
                if (DirectControl == null)
                {
                    return;
                }
                DirectControl(directControlXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public event RequestResponseEventHandler RequestResponse;

        public void SendAsRequestResponse(string requestResponseXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Trace);
                // With no subscriber, the XML is dropped silently, so Execute has no effect and no
                // response will arrive.
                if (RequestResponse == null)
                {
                    return;
                }
                RequestResponse(requestResponseXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region IUCResourcesProvider implements

        public void GetResourceInterface(String identifier, out IUCResources resources)
        {
            if (identifier == "args")
            {
                // Each call returns a new UCResources wrapper, but all of them wrap the same
                // _arguments struct that Execute later reads.
                resources = new UCResources(new DefaultValueConverter(), _arguments);
                return;
            }
            // This resource exists only when the last parsed response implements the system-check
            // interface; any other identifier yields null.
            ICommandResponseSystemCheckResource responseSystemCheckResource = _response as ICommandResponseSystemCheckResource;
            if (responseSystemCheckResource != null && identifier == "system_check_report")
            {
                resources = responseSystemCheckResource.GetReportResources();
                return;
            }

            resources = null;
        }
        #endregion
    }
}
