/*
 * Presents one command as a generic item in the host UI, with Name, Description and Caption all
 * taken from the command's display name. The item always reports itself as enabled, closable,
 * non-modal and not check-style. CreateControl builds the visible control in three steps: the one
 * command goes through the view-model factory with this object as the XML sender, the view models
 * go through the UI command factory, and the result is wrapped in DefaultUIGenericItem. The SendAs
 * methods forward XML by raising the DirectControl or RequestResponse events. Replies come back
 * through ReturnedRequestResponse, and CloseUI raises Close.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverUI
{
    public class DefaultGenericItemCommandUI : IUCGenericIFCommonControl, IUCGenericItemUI, IDirectControlXMLSender, IGenericItemCommandUI
    {
        #region IDirectControlXMLSender Members

        /// <summary>
        /// Traces entry and exit of the event-raising methods, and records an error when
        /// DriverRequest or LogEntry has no subscriber.
        /// </summary>
        private ILogger _logger;
		/// <summary>
		/// The only command this item shows; it also parses replies when it implements
		/// ICommandResponseProvider.
		/// </summary>
		private ICommandWithArg _command;
        /// <summary>
        /// Holds the last parsed reply, and is overwritten on every reply the provider handles.
        /// </summary>
        private ICommandResponse _response;
		
        /// <summary>
        /// This constructor leaves ID as the empty string set by the field initializer.
        /// </summary>
        public DefaultGenericItemCommandUI(ILogger logger, ICommandWithArg command)
        {
            _logger = logger;
			_command = command;
        }

        private string _id = string.Empty;

        /// <summary>
        /// Runs the logger/command constructor first, then sets ID. A null id makes ID return null.
        /// </summary>
        public DefaultGenericItemCommandUI(string id, ILogger logger, ICommandWithArg command)
            : this(logger, command)
        {
            _id = id;
        }

        public string Description
        {
            get { return _command.GetDisplayName(); }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string ID
        {
            get { return _id; }
        }

        public bool IsCheckStyleItem
        {
            get { return false; }
        }

        public string Name
        {
            get { return _command.GetDisplayName(); }
        }

        public event ObjectChangedEventHandler Changed;

        /// <summary>
        /// Raises Changed with no arguments, and does nothing when no handler is attached.
        /// </summary>
        private void NotifyObjectChanged()
        {
            if (this.Changed == null)
            {
                return;
            }
			Changed.Invoke();
        }

        /// <summary>
        /// A command that is not an ICommandResponseProvider leaves the reply unused and _response
        /// unchanged.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            ICommandResponseProvider provider = _command as ICommandResponseProvider;
            if (provider == null)
            {
                return;
            }

            // The out argument is always assigned, so _response changes even when parsing fails.
            // The bool result is not checked.
            provider.TryParseResponse(xmlResponse, out _response);
        }

        #endregion

        #region IUCGenericIFCommonControlEvents Members

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// The array is passed by ref, so a subscriber may replace it. With no subscriber it stays
        /// as the caller passed it. The finally block logs the exit on both paths.
        /// </summary>
        private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (DriverRequest == null)
                {
                    _logger.LogMessage(ELogLevel.Error, "DriverRequest event was null");
                    return;
                }
				DriverRequest.Invoke(identifers, ref driverRequestList);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Forwards a message pair to LogEntry subscribers. With none, it writes an error to
        /// _logger instead.
        /// </summary>
        public void DoLogEntry(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (LogEntry == null)
                {
                    _logger.LogMessage(ELogLevel.Error, "LogEntryt event was null.");
                    return;
                }

                LogEntry.Invoke(strLogMessage, strENErrorMessage);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;
		
        /// <summary>
        /// With no subscriber the XML is dropped without any error being logged, unlike
        /// DriverRequest and LogEntry.
        /// </summary>
        public void SendAsDirectControl(string directControlXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (DirectControl == null)
                {
                    return;
                }
				DirectControl.Invoke(directControlXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Behaves like SendAsDirectControl: with no subscriber the XML is dropped without logging.
        /// </summary>
        public void SendAsRequestResponse(string requestResponseXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                if (RequestResponse == null)
                {
                    return;
                }
				RequestResponse.Invoke(requestResponseXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        #region IUCGenericItemBase Members

        /// <summary>
        /// Always true, so this item never blocks the host from closing it.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        public string Caption
        {
            get { return this.Name; }
        }

        #endregion

        #region IUCGenericItemUI Members

        /// <summary>
        /// Each call builds new view models and UI objects from a one-item command list. Neither
        /// default factory returns null, so the result holds exactly one UI command.
        /// </summary>
        public IUCIFBase CreateControl()
        {
            DefaultViewModelCommandFactory viewModelFactory = new DefaultViewModelCommandFactory();
            List<ICommand> commandCollection = new List<ICommand>();
            commandCollection.Add(_command);
            List<IDirectControlViewModel> viewModelCollection = viewModelFactory.Create(commandCollection, this);

            DefaultIDDataCommandUIFactory factory = new DefaultIDDataCommandUIFactory();
            List<IUICommand> uiCollection = factory.Create(viewModelCollection);
            DefaultUIGenericItem ret = new DefaultUIGenericItem(this, uiCollection);

            return ret;
        }

        #endregion

        #region IUCGenericItemUIProperties Members

        public EUIMode Mode
        {
            get { return EUIMode.NonModal; }
        }

        #endregion

        #region IUCGenericItemObjectClosedEvent Members

        public event CloseEventHandler Close;

        #endregion

        #region IGenericItemCommandUI Members

        /// <summary>
        /// Raises Close for subscribers, and does nothing when there are none.
        /// </summary>
        public void CloseUI()
        {
            if (Close != null)
            {
                Close.Invoke();
            }
        }

        #endregion
    }
}
