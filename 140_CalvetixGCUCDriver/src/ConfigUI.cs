/*
 * Hosts a data UI for editing driver configuration of type T inside a Windows Forms user control
 * and moves that configuration between XML and a view model. SetConfigSettings resolves XML, or
 * another T, into the held configuration. It then builds a new view model through the factory,
 * registers this control as its dirty-flag receiver and pushes it to the UI. GetConfigSettings
 * goes the other way: CreateUIData lets the view model write the UI values into an object made
 * from the configuration, which is then serialized, with the default XML as fallback. IsDirty,
 * ValidateConfigSettings, SetReadOnlyMode and GetConfigSettings use the view model that only
 * SetConfigSettings assigns, so one of its overloads has to run first.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;


namespace Calvetix.GCUCDriver
{
   /// <summary>
   /// ＵＩ表示用の汎用Userコントロール基底クラスです。
   /// </summary>
   public partial class ConfigUI<T> : UserControl, IUCUIConfigModifyState, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCUIConfigModifyStateEvents, IUCIFBase, IUIDirtyFlagReceiver
   where T : class, IConfigData
   {
#region Private_Field

      /// <summary>
      /// Only stored by SetConnectionInfo and handed back unchanged by GetConnectionInfo; nothing
      /// else in this class reads it.
      /// </summary>
      private IUCConnectionInfo _connectionInfo;
      /// <summary>
      /// Null until SetConfigSettings runs, then replaced on every call of either overload.
      /// </summary>
      private IViewModelStruct _configViewModel;
      /// <summary>
      /// Updated in place by SetConfigSettings, and used as the template whose value map
      /// CreateUIData passes to CreateChanged.
      /// </summary>
      private T _config;
      private IRootDataUI _ui;
      private readonly IViewModelFactory<T> _viewModelFactory;
      private ILogger _logger;

#endregion

#region Protected_Property

      protected ILogger Logger
      {
         get
         {
            // With no logger supplied, each access creates a new DefaultLogger rather than storing
            // one.
            if (_logger == null)
            {
               return new DefaultLogger();
            }

            return _logger;
         }
      }

      protected IRootDataUI RootDataUI
      {
         get
         {
            return _ui;
         }
      }


      /// <summary>
      /// Searches the current view model structure for the given id, so the result reflects
      /// whatever SetConfigSettings last built.
      /// </summary>
      protected IViewModel GetCurrentViewModel( string id )
      {
         var viewModelFinder = new ViewModelFindService();

         return viewModelFinder.Find( id, _configViewModel );
      }
#endregion      
#region public_method
   
      public ConfigUI()
      {
         InitializeComponent();
         _logger = new DefaultLogger();
      }

      /// <summary>
      /// Chains to the three-argument constructor for the fields, then hosts the UI; the view model
      /// is still null at this point, and SetupUI does not use it.
      /// </summary>
      public ConfigUI( T defaultConfig, IViewModelFactory<T> viewModelFactory, IRootDataUI ui, ILogger logger )
      : this( defaultConfig, viewModelFactory, logger )
      {
         _ui = ui;
         SetupUI( _ui, _configViewModel );
      }

      public ConfigUI( T defaultConfig, IViewModelFactory<T> viewModelFactory, ILogger logger )
      {
         InitializeComponent();
         _logger = logger;
         _config = defaultConfig;
         _viewModelFactory = viewModelFactory;
      }

      /// <summary>
      /// The first UI wins: once _ui is set, by this method or the four-argument constructor, later
      /// calls are ignored. It has to be set before SetConfigSettings, which calls _ui.UpdateUI.
      /// </summary>
      public void SetUI( IRootDataUI ui )
      {
         if ( _ui != null )
            return;

         _ui = ui;
      }

      /// <summary>
      /// Unlike the auto-config control, this only hosts the UI; binding the view model waits until
      /// SetConfigSettings. A UI that is not a UserControl is logged and not added.
      /// </summary>
      private void SetupUI( IRootDataUI ui, IViewModelStruct viewModel )
      {
         Logger.LogFunctionEnter( ELogLevel.Debug );

         var control = ui as UserControl;
         if ( control == null )
         {
            Logger.LogMessage( ELogLevel.Error, "Not a user control." );
            return;
         }
         control.Dock = DockStyle.Fill;

         Controls.Add( control );

         Logger.LogFunctionExit( ELogLevel.Debug );
      }


#endregion
#region Protected_Method

      protected T CreateUIData()
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );

            // The value map goes through CreateChanged, so the view model writes the edits into
            // the object it returns rather than into _config directly; a result that is not a T
            // returns null.
            var valueMap = _config.GetValue();



            var updateValue = _config.CreateChanged( valueMap ) as T;
            if ( updateValue == null )
            {
               Logger.LogMessage( ELogLevel.Fatal, "Invalid type" );
               return null;
            }

            // Any result other than Success discards the object and returns null, which
            // GetConfigSettings turns into the default XML.
            var result = _configViewModel.SetDataTo( updateValue );
            if ( result != EUpdateResult.Success )
            {
               Logger.LogMessage( ELogLevel.Fatal, "Failed to set viewmodel data to new data." );
               return null;
            }

            return updateValue;
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      /// <summary>
      /// UIデータが作れない場合のデフォルトXML
      /// </summary>
      private string CreateDefaultXML()
      {
         return _config.GetDefaultXmlValue();
      }

#endregion      

#region IUCACDevice
      public void GetConfigSettings( out string xmlConfigSettings )
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            // The cast to IIDDataStruct also yields null when the created object does not
            // implement it, which takes the same default-XML path.
            var configData = CreateUIData() as IIDDataStruct;
            if ( configData == null )
            {
               Logger.LogMessage( ELogLevel.Fatal, "failed to create the new data from this UI." );
               xmlConfigSettings = CreateDefaultXML();
               return;
            }

            xmlConfigSettings = configData.GetXmlValue();
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      public void GetConnectionInfo( out IUCConnectionInfo connectionInfo )
      {
         Logger.LogFunctionEnter( ELogLevel.Debug );
         connectionInfo = _connectionInfo;
         Logger.LogFunctionExit( ELogLevel.Debug );
      }

      public void SetConfigSettings( string xmlConfigSettings )
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            Logger.LogValue( ELogLevel.Debug, LogName.LOGVALUE_CONFIG, xmlConfigSettings );
            // The XML is resolved into a value map and merged into the existing configuration
            // before the view model is rebuilt from it.
            var valueMap = _config.GetXMLResolved( xmlConfigSettings );
            _config.Update( valueMap );

            _configViewModel = _viewModelFactory.Create( _config );
            // As dirty-flag receiver, this control forwards each SetDirty call to DirtyEvent
            // subscribers.
            _configViewModel.SetDirtyFlagReciever( this );

            _ui.UpdateUI( _configViewModel );
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }


      /// <summary>
      /// Same rebuild as the XML overload, but the values come from another configuration's value
      /// map instead of parsed XML.
      /// </summary>
      protected void SetConfigSettings( T configData )
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );

            var valueMap = configData.GetValue();
            _config.Update( valueMap );

            _configViewModel = _viewModelFactory.Create( _config );
            _configViewModel.SetDirtyFlagReciever( this );

            _ui.UpdateUI( _configViewModel );
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      public void SetConnectionInfo( IUCConnectionInfo connectionInfo )
      {
         Logger.LogFunctionEnter( ELogLevel.Debug );
         _connectionInfo = connectionInfo;
         Logger.LogFunctionExit( ELogLevel.Debug );
      }

      public virtual void ShowHelp()
      {
         Logger.LogFunctionEnter( ELogLevel.Debug );
         Logger.LogFunctionExit( ELogLevel.Debug );
      }

      public virtual bool ValidateConfigSettings()
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            return !_configViewModel.InErrorState;
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      public event DriverRequestEventHandler DriverRequest;
      public event LogEntryEventHandler LogEntry;

      #region private method ---------------------------------------------------------------------
      /// <summary>
      /// Raises DriverRequest with the identifiers; subscribers may replace the request array
      /// through the ref parameter. With no subscribers, the array is left as passed and only a
      /// debug message is logged.
      /// </summary>
      private void FireDriverRequestEventHandler( String[] identifers, ref IUCDriverRequest[] driverRequestList )
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            if ( DriverRequest != null )
            {
               DriverRequest( identifers, ref driverRequestList );
               return;
            }

            Logger.LogMessage( ELogLevel.Debug, "DriverRequest event was null." );

         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }

      }

      /// <summary>
      /// Same pattern as the driver request: raises LogEntry when subscribed, and otherwise logs at
      /// debug level.
      /// </summary>
      private void FireLogEntryEventHandler( String strLogMessage, String strENErrorMessage )
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            if ( LogEntry != null )
            {
               LogEntry( strLogMessage, strENErrorMessage );
               return;
            }

            Logger.LogMessage( ELogLevel.Debug, "LogEntry event was null." );
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }

      }

      #endregion
#endregion

#region IUCIFModifyState Members

      public bool IsDirty()
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            return _configViewModel.IsDirty;
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      public void SetReadOnlyMode( bool readOnly )
      {
         Logger.LogFunctionEnter( ELogLevel.Debug );
         Logger.LogValue( ELogLevel.Debug, "Is readonly:", readOnly.ToString() );
         // Applies only to the current view model; a later SetConfigSettings builds a new one, and
         // this setting is not copied to it.
         _configViewModel.Readonly = readOnly;
         Logger.LogFunctionExit( ELogLevel.Debug );
      }

      public event DirtyEventHandler DirtyEvent;

      /// <summary>
      /// A missing subscriber is not treated as an error; the event is skipped and a debug message
      /// is logged.
      /// </summary>
      private void FireDirtyEvent()
      {
         try
         {
            Logger.LogFunctionEnter( ELogLevel.Debug );
            if ( DirtyEvent != null )
            {
               DirtyEvent();
               return;
            }

            Logger.LogMessage( ELogLevel.Debug, "DirtyEvent event was null." );
         }
         finally
         {
            Logger.LogFunctionExit( ELogLevel.Debug );
         }
      }

      public void SetDirty()
      {
         FireDirtyEvent();
      }
#endregion
   }
}
