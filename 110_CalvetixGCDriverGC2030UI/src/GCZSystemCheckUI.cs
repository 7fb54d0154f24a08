/*
 * Serves as the system-check settings panel for one device: the designer-built check boxes are
 * bound to a view model made from a clone of the perform command's argument, and user actions
 * become command XML sent through the sender. Stop, RequestResult and Perform each raise a flag on
 * the view model before sending. The matching GetStopResult, GetReport and GetPerformResult clear
 * that flag and parse the driver's response only when it was set, so each request is paired with
 * one response. CreateStatus reuses one status object across calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI
{
    public partial class GCZSystemCheckUI : UserControl
        , IExtensionUISystemCheck
    {
        /// <summary>
        /// 一意のIDです
        /// </summary>
        private EDllID _dllID;

        /// <summary>
        /// 「システムチェック設定」で使われる場合の機器名です
        /// </summary>
        private string _systemName;
        /// <summary>
        /// Extensionへ入力時にコマンドやコールバックを送信するオブジェクト
        /// </summary>
        IExtDirectControlSender _sender;
        /// <summary>
        /// 実行コマンド
        /// </summary>
        ICommandWithStructArg<SystemCheckArgData> _performCommand;
        /// <summary>
        /// 終了コマンド
        /// </summary>
        ICommand _stopCommand;
        /// <summary>
        /// 結果取得コマンド
        /// </summary>
        ICommand _requestResultCommand;
        /// <summary>
        /// リセットコマンド
        /// </summary>
        ISystemCheckResetCounterCommand _resetCounterCommand;

        /// <summary>
        /// Holds the argument view model, the detail flag and the StopRequested, ResultRequested
        /// and PerformRequested flags that pair requests with responses.
        /// </summary>
        private GCZSystemCheckViewModel _viewModel;
        /// <summary>
        /// Bound to the Expanded property of the detail group box in SetUp, so toggling either side
        /// updates the other through WinForms data binding.
        /// </summary>
        private IViewModelBool _showDetailesViewModel;
        /// <summary>
        /// Created once and updated in place by every CreateStatus call rather than rebuilt per
        /// status.
        /// </summary>
        private GCZStatusData _status = new GCZStatusData();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GCZSystemCheckUI()
        {
            // SetUp uses the controls created here, so the full constructor reaches this line
            // through this() before any binding happens.
            InitializeComponent();
        }

        /// <summary>
        /// Any command may be null. Stop and Perform check both their command and the sender.
        /// RequestResult and SetSystemCheckReady check only their command.
        /// </summary>
        public GCZSystemCheckUI(
              EDllID dllID,
              string systemName,
              ICommandWithStructArg<SystemCheckArgData> performCommand,
              ICommand stopCommand,
              ICommand requestResultCommand,
              ISystemCheckResetCounterCommand resetCounterCommand,
              IExtDirectControlSender sender)
            : this()
        {
            _dllID = dllID;
            _systemName = systemName;
            _performCommand = performCommand;
            _stopCommand = stopCommand;
            _requestResultCommand = requestResultCommand;
            _resetCounterCommand = resetCounterCommand;
            _sender = sender;


            var argViewModelFactory = new DefaultViewModelFactory<SystemCheckArgData>();
            // This clone supplies the field IDs and seeds the view model. The check boxes
            // therefore edit this copy and not the argument held by the command.
            var refArgData = _performCommand.GetArgClone();
            var argumentViewModel = argViewModelFactory.Create(refArgData);

            // Backs only the expand state of the detail area and takes no part in the command
            // argument.
            var showDetailesBoolData = new BoolData("ShowDetailes", "ShowDetailes", false, true, false);
            _showDetailesViewModel = new ViewModelBool(showDetailesBoolData);

            // Combines the argument view model with the detail flag so that settings, readonly
            // state and request flags live in one object.
            _viewModel = new GCZSystemCheckViewModel(argumentViewModel, _showDetailesViewModel);
            SetUp(refArgData, argumentViewModel);
        }

        private void SetUp(SystemCheckArgData refArgData, IViewModelStruct argumentViewModel)
        {
            // Pairs every designer check box with the ID of its field in the argument. The parent
            // boxes for consumables and GC check are bound the same way as the individual items.
            var vmService = new ViewModelFindService();

            SetupBoolUI(_chkConsumables, argumentViewModel, vmService, refArgData.CheckConsumables.GetID());
            SetupBoolUI(_chkGCCheck, argumentViewModel, vmService, refArgData.CheckGC.GetID());
            SetupBoolUI(_chkAOCSyringe, argumentViewModel, vmService, refArgData.CheckConsumablesAOCSyringe.GetID());
            SetupBoolUI(_chkCPU, argumentViewModel, vmService, refArgData.CheckCPU.GetID());
            SetupBoolUI(_chkCRG, argumentViewModel, vmService, refArgData.CheckConsumablesCRG.GetID());
            SetupBoolUI(_chkDCVoltage, argumentViewModel, vmService, refArgData.CheckDC.GetID());
            SetupBoolUI(_chkDetADC, argumentViewModel, vmService, refArgData.CheckDetAD.GetID());
            SetupBoolUI(_chkDetHighVoltage, argumentViewModel, vmService, refArgData.CheckDetHighVoltage.GetID());
            SetupBoolUI(_chkDetIgnite, argumentViewModel, vmService, refArgData.CheckDetIgnite.GetID());
            SetupBoolUI(_chkDetROM, argumentViewModel, vmService, refArgData.CheckDetROM.GetID());
            SetupBoolUI(_chkECDCellFrequency, argumentViewModel, vmService, refArgData.CheckECDCell.GetID());
            SetupBoolUI(_chkEnvironment, argumentViewModel, vmService, refArgData.CheckEnvironment.GetID());
            SetupBoolUI(_chkFan, argumentViewModel, vmService, refArgData.CheckConsumablesFan.GetID());
            SetupBoolUI(_chkFlowADC, argumentViewModel, vmService, refArgData.CheckFlowAD.GetID());
            SetupBoolUI(_chkFlowCtrlTest, argumentViewModel, vmService, refArgData.CheckFlowControl.GetID());
            SetupBoolUI(_chkFlowROM, argumentViewModel, vmService, refArgData.CheckFlowROM.GetID());
            SetupBoolUI(_chkHeatSensor, argumentViewModel, vmService, refArgData.CheckHeatSensor.GetID());
            SetupBoolUI(_chkInsert, argumentViewModel, vmService, refArgData.CheckConsumablesInsert.GetID());
            SetupBoolUI(_chkLCD, argumentViewModel, vmService, refArgData.CheckConsumablesLCD.GetID());
            SetupBoolUI(_chkPrimPressure, argumentViewModel, vmService, refArgData.CheckPrimePressure.GetID());
            SetupBoolUI(_chkSeptum, argumentViewModel, vmService, refArgData.CheckConsumablesSeptum.GetID());

            // Binds the group box's Expanded property to the Value property of the detail view
            // model.
            _ultraExpandableGroupBoxDetail.DataBindings.Add("Expanded", _showDetailesViewModel, "Value");
        }

        /// <summary>
        /// Looks up the view model for one argument field by ID and attaches it to a check box.
        /// </summary>
        private void SetupBoolUI(BoolCheckBoxUI target, IViewModelStruct argumentViewModel, ViewModelFindService service, string id)
        {
            // The ID is assigned before the lookup, so a box keeps its ID even when no view model
            // is found.
            target.ID = id;
            var viewModel = service.Find(id, argumentViewModel) as IViewModelBool;
            // If nothing is found, or the match is not a bool view model, the box stays unbound
            // and shows only its designer state.
            if (viewModel == null) return;
            
            target.UpdateViewModel(viewModel);
        }

        /// <summary>
        /// 機器ごとのシステムチェック設定を取得して返します。
        /// ExtensionからではなくSetting側からの取得です。
        /// </summary>
        /// <returns></returns>
        public List<ExtSysCheckSetting> GetSettings()
        {
            return _viewModel.GetSettings();
        }

        /// <summary>
        /// ExtensionからではなくSetting側から、機器ごとのシステムチェック設定を設定する
        /// </summary>
        public void SetSettings(List<ExtSysCheckSetting> settings)
        {
            _viewModel.SetSettings(settings);
        }

        /// <summary>
        /// システムチェック終了要求を行う
        /// </summary>
        public void Stop()
        {
            if (_stopCommand == null || _sender == null) return;
            // Set before sending so that GetStopResult, called later with the driver's response,
            // knows a stop is pending.
            _viewModel.StopRequested = true;
            string commandXml = _stopCommand.CreateXML();
            _sender.SendAsRequestResponse(_dllID, commandXml);
        }
        /// <summary>
        /// レスポンスにシステムチェック終了要求結果が入っているかを返す
        /// ※Extensionのレスポンスでなく直接ドライバから呼ばれて処理しています
        /// </summary>
        /// <param name="responseXML">ドライバからのレスポンス</param>
        /// <returns></returns>
        public bool GetStopResult(string responseXML)
        {
            // Only the first response after Stop is examined. The flag is cleared even when the
            // IDs differ, so a stop response that arrives second returns false.
            if (!_viewModel.StopRequested) return false;
            _viewModel.StopRequested = false;
            var response = new CommandResponseOKNG(responseXML);
            // Both must hold: the response carries the stop command's ID and reports success. A
            // matching ID with a failure result gives false.
            return response.GetID() == _stopCommand.GetID()
                && response.IsSuccess();
        }

        /// <summary>
        /// システムチェック結果取得要求を行う
        /// </summary>
        public void RequestResult()
        {
            // Only the command is checked, so a null sender from the parameterless path is not
            // guarded here.
            if (_requestResultCommand == null) return;
            _viewModel.ResultRequested = true;
            string commandXml = _requestResultCommand.CreateXML();
            _sender.SendAsRequestResponse(_dllID, commandXml);
        }
        /// <summary>
        /// ドライバから返ってきたレスポンスにレポートが入っているかを取得して返す
        /// </summary>
        /// <param name="responseXML">ドライバからのレスポンス</param>
        /// <returns></returns>
        public ExtSysCheckReport GetReport(string responseXML)
        {
            // Returns null when no result request is pending, and consumes the pending flag
            // whatever the response contains.
            if (!_viewModel.ResultRequested) return null;
            _viewModel.ResultRequested = false;
            var response = new ResultRequestResponse(responseXML);
            return response.GetReport();
        }
        /// <summary>
        /// システムチェックステータス作成メソッド
        /// </summary>
        /// <param name="statusXML">作成元のステータスXML</param>
        /// <returns>システムチェックステータス</returns>
        public ExtSysCheckStatus CreateStatus(string statusXML)
        {
            // The same status object is updated by each XML and then converted into the plug-in
            // status form.
            _status.UpdateByXML(statusXML);
            var sysCheckStatus = _status.SystemStatus.SystemCheck;
            var result = sysCheckStatus.CreatePlugInStatus();
            return result;
        }
        /// <summary>
        /// デフォルトのシステムチェックステータス生成メソッド
        /// </summary>
        /// <returns></returns>
        public ExtSysCheckStatus CreateDefaultStatus()
        {
            return new ExtSysCheckStatus();
        }
        /// <summary>
        /// システムチェック実施ステータスリセットを行う
        /// </summary>
        public void SetSystemCheckReady()
        {
            // Sent as direct control rather than request/response, so no flag is raised and no Get
            // method pairs with it.
            if (_resetCounterCommand == null) return;
            string commandXml = _resetCounterCommand.CreateXML();
            _sender.SendAsDirectControl(_dllID, commandXml);
        }

        /// <summary>
        /// システムチェック実行計画を送信する
        /// </summary>
        public void Perform()
        {
            if (_performCommand == null || _sender == null) return;
            _viewModel.PerformRequested = true;

            // A fresh clone is filled from the current check-box state. A changed command is then
            // built from its value, so the settings in effect at this moment are what get sent.
            var newArg = _performCommand.GetArgClone();
            _viewModel.SetDataTo(newArg);
            var performCommand = _performCommand.CreateChangedByArg(newArg.GetValue());
            string commandXml = performCommand.CreateXML();

            _sender.SendAsRequestResponse(_dllID, commandXml);
        }

        /// <summary>
        /// レスポンスにシステムチェック実行計画送信結果が入っているかを返す
        /// ※Extensionのレスポンスでなく直接ドライバから呼ばれて処理しています
        /// </summary>
        /// <param name="responseXML">ドライバからのレスポンス</param>
        /// <returns></returns>
        public bool GetPerformResult(string responseXML)
        {
            // As with stop, the flag is consumed by the first response checked, whether or not the
            // response matches.
            if (!_viewModel.PerformRequested) return false;

            _viewModel.PerformRequested = false;
            var response = new CommandResponseOKNG(responseXML);
            return response.GetID() == _performCommand.GetID()
                && response.IsSuccess();
        }

        /// <summary>
        /// Returns the DLL ID given to the constructor.
        /// </summary>
        public EDllID GetID()
        {
            return _dllID;
        }

        public string GetName()
        {
            return _systemName;
        }

        /// <summary>
        /// Delegated to the view model, which governs whether the bound check boxes can be edited.
        /// </summary>
        public void SetReadonly(bool isReadonly)
        {
            _viewModel.SetReadonly(isReadonly);
        }
    }
}
