/*
 * Hosts an inner configuration control and adapts it to the combined-config interfaces. Settings
 * go in through SetConfigSettings to the inner control's UpdateUI, and come back out as XML from a
 * data object that the inner control's Create builds. The XML last loaded is kept as a baseline,
 * and IsDirty compares it with freshly generated XML, raising DirtyEvent when they differ.
 * Connection info is only stored and handed back. Methods that use _ui need the instance to be
 * built with the two-argument constructor, since only that constructor assigns it.
 */
using System.Windows.Forms;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericUI;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCUCDriver
{
    public partial class CombinedConfigUI: UserControl, IUCUICombinedConfigModifyState, IUIDirtyFlagReceiver
    {
        IUCConnectionInfo _connectionInfo;
        ICombinedConfigUIControl _ui;
        /// <summary>
        /// When _logger is null (for example, a null logger passed to the two-argument
        /// constructor), a new DefaultLogger is created on every access rather than cached.
        /// </summary>
        protected ILogger Logger { get { if (_logger == null) return new DefaultLogger(); return _logger; } }
        ILogger _logger;

        /// <summary>
        /// Baseline for IsDirty. It starts empty, so before SetConfigSettings runs, any non-empty
        /// XML generated from the UI counts as dirty.
        /// </summary>
        string _originalXML = string.Empty;
        public CombinedConfigUI()
          {
            InitializeComponent();
            _logger = new DefaultLogger();
        }        

        /// <summary>
        /// SetParent is called first so the inner control can reach this host. If the inner control
        /// is a UserControl, it is embedded at its margin offset and the host is sized to fit it
        /// plus its margins. For example, a 300x200 child with 3-pixel margins on every side gives
        /// a 306x206 host.
        /// </summary>
        public CombinedConfigUI(ICombinedConfigUIControl ui, ILogger logger)
        {
            InitializeComponent();
            _logger = logger;
            _ui = ui;
            _ui.SetParent(this);
            UserControl asControl = ui as UserControl;
            if (asControl != null)
            {
                this.Controls.Add(asControl);
                asControl.Top = asControl.Margin.Top;
                asControl.Left = asControl.Margin.Left;
                this.Width = asControl.Width + asControl.Margin.Horizontal;
                this.Height = asControl.Height + asControl.Margin.Vertical;
            }
        }

        #region IUCUICombinedConfigBase Members

        public void GetConfigSettings(out string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            // Create builds a new data object from the current UI state. A null result yields null
            // XML and a warning rather than an exception.
            ICombinedConfigData combinedConfigData = _ui.Create();
            if (combinedConfigData == null)
            {
                Logger.LogMessage(ELogLevel.Warn, "failed to create the new data from this UI.");
                xmlConfigSettings = null;
            }
            else
                xmlConfigSettings = combinedConfigData.GetXml();

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            // The stored value is returned as is and is never used by this control itself.
            connectionInfo = _connectionInfo;

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        public void SetConfigSettings(string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);
            Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_CONFIG, xmlConfigSettings);

            // The given string becomes the baseline as is, not a re-serialized form. If the UI's
            // own output differs textually from it, IsDirty reports dirty without any user edit.
            _originalXML = xmlConfigSettings;
            _ui.UpdateUI(xmlConfigSettings);

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            _connectionInfo = connectionInfo;

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        public virtual void ShowHelp()
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        public bool ValidateConfigSettings()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                // The finally block logs the exit even when validation throws.
                return _ui.ValidateConfigSettings();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region Events

        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// The error is logged only when nobody has subscribed. The ref array lets a handler
        /// replace the request list seen by the caller.
        /// </summary>
        void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                if (DriverRequest != null)
                {
                    DriverRequest(identifers, ref driverRequestList);
                    return;
                }

                Logger.LogMessage(ELogLevel.Error, "DriverRequest event was null");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public event LogEntryEventHandler LogEntry;

        void FireLogEntryEventHandler(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                if (LogEntry != null)
                {
                    LogEntry(strLogMessage, strENErrorMessage);
                    return;
                }

                Logger.LogMessage(ELogLevel.Error, "LogEntry event was null");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion


        #region IUCUICombinedConfigModifyState Members

        /// <summary>
        /// The comparison is an exact string match on the whole XML, so any textual difference
        /// counts. If Create returns null, the result is false. Each call that finds a difference
        /// raises DirtyEvent again, so repeated polling raises it repeatedly.
        /// </summary>
        public bool IsDirty()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                ICombinedConfigData createdData = _ui.Create();
                if (createdData == null)
                {
                    Logger.LogMessage(ELogLevel.Warn, "failed to create the new data from this UI.");
                    return false;
                }

                string newXml = createdData.GetXml();
                bool isDirty = _originalXML != newXml;
                if (isDirty)
                {
                    FireDirtyEvent();
                }
                Logger.LogValue(ELogLevel.Trace, "Is dirty:", isDirty.ToString());
                return isDirty;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);
            Logger.LogValue(ELogLevel.Trace, "Is readonly:", readOnly.ToString());

            _ui.SetReadOnly(readOnly);

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCUIConfigBaseEvents Members

        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Raised both from IsDirty and from SetDirty. A missing subscriber is logged as an error
        /// and nothing else happens.
        /// </summary>
        void FireDirtyEvent()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                if (DirtyEvent != null)
                {
                    DirtyEvent();
                    return;
                }
                Logger.LogMessage(ELogLevel.Error, "DirtyEvent event was null.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region IUCUIConfigModifyStateEvents Members

        /// <summary>
        /// Marks the control dirty unconditionally, without comparing XML against the baseline.
        /// </summary>
        public void SetDirty()
        {
            FireDirtyEvent();
        }

        #endregion 

        #region IUCUICombinedConfigBase Members


        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Resources are available only when the inner control also implements
            // ICombinedConfigUIControlResources. Otherwise the output is null.
            ICombinedConfigUIControlResources resProvider = _ui as ICombinedConfigUIControlResources;
            if (resProvider != null)
            {
                resources = resProvider.GetResourceInterface(identifier);
                return;
            }
            resources = null;
            return;
        }
        #endregion
    }//end class
}//end namespace
