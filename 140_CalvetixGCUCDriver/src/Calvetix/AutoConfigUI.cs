/*
 * Hosts a data UI inside a Windows Forms user control for editing auto-notification settings of
 * type TypeAutoConfigInfo. The full constructor builds one view model from the default settings
 * through the factory, hands it to the UI and docks that UI into this control. Later calls read
 * the user's input back through CreateUIData. CreateUIData passes the defaults' value map to
 * CreateChanged and lets the view model write the entered values into the result. Connection info
 * and XML are produced from that object, and GetAutoConfigInfo falls back to the default XML when
 * it cannot be built.
 */
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;

namespace Calvetix
{
   namespace GCUCDriver
   {
      /// <summary>
      /// 自動通知ＵＩ表示用の汎用Userコントロール基底クラスです。
      /// </summary>
      public partial class AutoConfigUI<TypeAutoConfigInfo> : UserControl, IUCUIAutoConfig
      where TypeAutoConfigInfo : class, IAutoConfigInfo
      {

#region Private_Field

         /// <summary>
         /// Starting settings whose value map CreateUIData passes to CreateChanged, and whose
         /// default XML GetAutoConfigInfo returns on failure.
         /// </summary>
         private TypeAutoConfigInfo _defaultAutoConfigInfo;
         private IViewModelStruct _autoConfigInfoViewModel;
         private IRootDataUI _ui;
         private IViewModelFactory<TypeAutoConfigInfo> _viewModelFactory;
         private ILogger _logger;

#endregion

#region Protected_Poperty

         protected IViewModelStruct ViewModel
         {
            get
            {
               return _autoConfigInfoViewModel;
            }
         }
#endregion
      
#region Constructor

         /// <summary>
         /// Only sets up the layout and a default logger; the settings, factory, view model and UI
         /// stay null, and the Get and Validate methods dereference fields that only the other
         /// constructor sets.
         /// </summary>
         public AutoConfigUI()
         {
            InitializeComponent();
            _logger = new DefaultLogger();
         }

         public AutoConfigUI(TypeAutoConfigInfo defaultAutoConfigInfo, IViewModelFactory<TypeAutoConfigInfo> viewModelFactory, IRootDataUI ui, ILogger logger)
         {
            InitializeComponent();
            _logger = logger;
            _defaultAutoConfigInfo = defaultAutoConfigInfo;
            _viewModelFactory = viewModelFactory;
            _ui = ui;
            // The view model is created once here from the defaults and kept in a private field
            // that nothing reassigns; validation and CreateUIData read the user's edits from it.
            _autoConfigInfoViewModel = _viewModelFactory.Create(_defaultAutoConfigInfo);
            SetUI(_ui, _autoConfigInfoViewModel);
         }

#endregion

#region Private_Method

         /// <summary>
         /// 初期値のコピーにUIの入力値を移した自己設定情報を作る。失敗時はnull。
         /// </summary>
         protected TypeAutoConfigInfo CreateUIData()
         {
            // Both failure cases, a CreateChanged result that is not a TypeAutoConfigInfo and a
            // SetDataTo result other than Success, log one error and yield null; the ||
            // short-circuits, so SetDataTo is never called with null.
            var updateValue = _defaultAutoConfigInfo.CreateChanged(_defaultAutoConfigInfo.GetValue()) as TypeAutoConfigInfo;
            if (updateValue == null || _autoConfigInfoViewModel.SetDataTo(updateValue) != EUpdateResult.Success)
            {
               _logger.LogMessage(ELogLevel.Error, "Failed to set viewmodel data to new data.");
               return null;
            }
            return updateValue;
         }

         private void SetUI(IRootDataUI ui,IViewModelStruct viewModel)
         {
            _logger.LogFunctionEnter(ELogLevel.Debug);

            // The UI receives the view model before the type check, so it is bound even if it
            // cannot be hosted; only a UserControl is docked to fill this control and added to its
            // Controls.
            ui.UpdateUI(viewModel);

            var control = ui as UserControl;
            if(control == null)
            {
               _logger.LogMessage(ELogLevel.Error,"Not a user control.");
               return;
            }
            control.Dock = DockStyle.Fill;

            Controls.Add(control);
            _logger.LogFunctionExit(ELogLevel.Debug);
         }
         
#endregion

         
#region IUCACDevice
         /// <summary>
         /// 自動通知の設定で指定された情報(IPAddressやPort)を元に
         /// ドライバのセットアップで利用する情報(IPAddressやSerialPort等の通信方式で異なる情報)を
         /// 作成します。
         /// </summary>
         /// <param name="connectionInfo">複数の通信方式を切り替えて使う場合に使う通信方式情報を返します</param>
         public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
         {
            TypeAutoConfigInfo configInfo = CreateUIData();
            connectionInfo = configInfo.CreateConnectionInfo();
         }

         public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
         {
            TypeAutoConfigInfo configInfo = CreateUIData();
            // When the UI values cannot be applied, the caller still receives a string: the
            // default XML instead of the edited values.
            xmlAutoConfigInfo = (configInfo == null) ? _defaultAutoConfigInfo.GetDefaultXmlValue() : configInfo.GetXmlValue();
         }

         public virtual void ShowHelp()
         {
         }


         public virtual bool ValidateAutoConfigInfo()
         {
            try
            {
               _logger.LogFunctionEnter(ELogLevel.Debug);
               // Valid means the view model reports no error state; the finally block logs the
               // exit even if the property throws.
               return !_autoConfigInfoViewModel.InErrorState;
            }
            finally
            {
               _logger.LogFunctionExit(ELogLevel.Debug);
            }
         }
         
#endregion

      }
   }
}
