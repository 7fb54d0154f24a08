/*
 * Shows and edits the configuration of one GC2030 injection port. The constructor finds the
 * injector module definition whose port number matches the given port and gives each field control
 * the ID of its config item. UpdateUI then feeds each control the view model entry found by that
 * ID and hides controls that have no entry. On its first run, UpdateUI also sets the dialog title
 * from the name, hides the mode, reference gas, heater, system check and flow sections that do not
 * apply, and shrinks the layout by their heights. The system check button edits the same view
 * model in a child dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    public partial class InjUIContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// ダイアログのタイトルのデフォルト
        /// </summary>
        private static readonly string DLG_TITLE_DEFAULT = "GC2030 Injector";

        /// <summary>
        /// どのコンフィグに対応する情報か
        /// </summary>
        private InjNo _port;

        /// <summary>
        /// true なら初期化動作をしない
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="port">対象の注入口</param>
        public InjUIContents(InjNo port)
        {
            // InitializeComponent must run before Initialize, because Initialize writes IDs into
            // the controls it creates.
            InitializeComponent();
            DlgTitle = DLG_TITLE_DEFAULT;
            _port = port;
            Initialize();

            _helpID = GC2030HelpID.Config_Inj;
        }

        /// <summary>
        /// 初期化動作をする
        /// </summary>
        private void Initialize()
        {
            // This config object is used only to find the module matching _port and to read the
            // item IDs of the four injector module definitions.
            GCZConfigData config = new GCZConfigData();
            List<InjModuleConfig> moduleConfigs = new List<InjModuleConfig>();
            moduleConfigs.Add(config.Modules.GCInjs.Inj1);
            moduleConfigs.Add(config.Modules.GCInjs.Inj2);
            moduleConfigs.Add(config.Modules.GCInjs.Inj3);
            moduleConfigs.Add(config.Modules.GCInjs.Inj4);

            InjModuleConfig moduleConfig = null;
            foreach (InjModuleConfig temp in moduleConfigs)
            {
                if (temp.InjPortNo.GetEnumValue() == _port)
                {
                    moduleConfig = temp;
                    break;
                }
            }
            // If no module matches, the controls keep their null IDs and the panel bindings below
            // are never set up.
            if (moduleConfig == null)
            {
                return;
            }

            _strName.ID = moduleConfig.Name.GetID();
            _strType.ID = moduleConfig.UnitType.GetID();
            _edropMode.ID = moduleConfig.InjDualMode.GetID();
            _edropCarGas.ID = moduleConfig.CarrierGasType.GetID();
            _edropRefGas.ID = moduleConfig.InjFlowCtrl.RefGasType.GetID();
            _strHeaterPort.ID = moduleConfig.Heater.Port.GetID();
            _strHeaterType.ID = moduleConfig.Heater.UnitType.GetID();
            _dblHeaterMaxTemp.ID = moduleConfig.Heater.MaxTemp.GetID();

            _strFlowType.ID = moduleConfig.InjFlowCtrl.FlowType.GetID();
            _strFlowPort.ID = moduleConfig.InjFlowCtrl.FlowPort.GetID();
            _strFlowSlot.ID = moduleConfig.InjFlowCtrl.FlowSlot.GetID();
            _edropFlowPrimPress.ID = moduleConfig.InjFlowCtrl.FlowPrimPress.GetID();

            // Binding each panel's Visible to its drop-down's Visible hides the panel when
            // UpdateUI hides the drop-down for lack of a view model entry. Clearing first leaves
            // exactly one binding per panel.
            _pnlMode.DataBindings.Clear();
            _pnlMode.DataBindings.Add("Visible", _edropMode, "Visible");

            _pnlRefGas.DataBindings.Clear();
            _pnlRefGas.DataBindings.Add("Visible", _edropRefGas, "Visible");
        }

        #region IRootDataUI メンバ

        public void UpdateUI(IViewModelStruct viewModel)
        {
            // The view model is kept so that the system check handler can snapshot and restore it.
            _viewModel = viewModel;

            UIControlGetter uiControlGetter = new UIControlGetter();
            // A control with no matching view model entry is hidden rather than left empty. The
            // Visible checks below read that result.
            List<IIDDataUIDesigner> uiControlList = uiControlGetter.GetAllIIDDataUIControls(this);
            ViewModelFindService viewModelFindService = new ViewModelFindService();
            foreach (IIDDataUIDesigner uiControl in uiControlList)
            {
                IViewModel target = viewModelFindService.Find(uiControl.ID, viewModel);
                if (target != null)
                {
                    uiControl.UpdateViewModel(target);
                }
                else
                {
                    UserControl userControl = uiControl as UserControl;
                    if (userControl != null)
                    {
                        userControl.Visible = false;
                    }
                }
            }

            // The layout trimming runs once. A second pass would subtract the heights of already
            // hidden panels again, while later calls still refresh values.
            if (!_initialized)
            {
                // ダイアログのタイトルを設定
                IViewModel target = viewModelFindService.Find(_strName.ID, viewModel);
                if (target != null)
                {
                    IViewModelString viewModelString = target as IViewModelString;
                    DlgTitle = viewModelString.Value;
                }
                // relocationHeight collects the negative heights of the panels hidden below. For
                // example, hiding a 30-pixel mode panel and a 120-pixel heater panel gives -150.
                int relocationHeight = 0;
                if (!_edropMode.Visible)
                {
                    _pnlMode.Visible = false;
                    relocationHeight -= _pnlMode.Height;
                }
                if (!_edropRefGas.Visible)
                {
                    _pnlRefGas.Visible = false;
                    relocationHeight -= _pnlRefGas.Height;
                }

                target = viewModelFindService.Find(_strHeaterType.ID, viewModel);
                if (target != null)
                {
                    IViewModelString viewModelString = target as IViewModelString;
                    // The heater type text is parsed as HeaterType. A value of None, or a missing
                    // entry, hides both the heater group and the system check button.
                    HeaterType heaterType = (HeaterType)Enum.Parse(typeof(HeaterType), viewModelString.Value);
                    if (heaterType == HeaterType.None)
                    {
                        _pnlSystemCheck.Visible = false;
                        relocationHeight -= _pnlSystemCheck.Height;
                        _pnlHeater.Visible = false;
                        relocationHeight -= _pnlHeater.Height;
                    }
                }
                else
                {
                    _pnlSystemCheck.Visible = false;
                    relocationHeight -= _pnlSystemCheck.Height;
                    _pnlHeater.Visible = false;
                    relocationHeight -= _pnlHeater.Height;
                }

                target = viewModelFindService.Find(_strFlowType.ID, viewModel);
                if (target != null)
                {
                    IViewModelString viewModelString = target as IViewModelString;
                    // A flow unit type of None, or a missing entry, hides the whole carrier flow
                    // panel. Otherwise, if the primary pressure control was hidden, only that row
                    // is removed, and the group box and its panel shrink by the row's height.
                    FlowUnitType flowUnitType = (FlowUnitType)Enum.Parse(typeof(FlowUnitType), viewModelString.Value);
                    if (flowUnitType == FlowUnitType.None)
                    {
                        _pnlCarFlow.Visible = false;
                        relocationHeight -= _pnlCarFlow.Height;
                    }
                    else if (!_edropFlowPrimPress.Visible)
                    {
                        _pnlPrimPress.Visible = false;
                        _grpCarFlow.Height -= _pnlPrimPress.Height;
                        _pnlCarFlow.Height -= _pnlPrimPress.Height;
                        relocationHeight -= _pnlPrimPress.Height;
                    }
                }
                else
                {
                    _pnlCarFlow.Visible = false;
                    relocationHeight -= _pnlCarFlow.Height;
                }

                // InjModule 以外を非表示にしたので、
                // 表示されない分はその分上をあける。
                _pnlInj.Height += relocationHeight;
                Height += relocationHeight;
                // The flag is set only after all the height adjustments are applied.
                _initialized = true;
            }
        }

        #endregion

        /// <summary>
        /// システムチェックボタンのクリックイベント
        /// </summary>
        private void _btnSystemCheck_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before the child dialog edits the shared view model, so a
            // Cancel result can roll back every change made there.
            _viewModel.TakeSnapShot();
            // The using block disposes the dialog once ShowDialog returns.
            using (GC2030DlgUI dlgUI = new GC2030DlgUI(new InjUISystemCheckContents(_port, _viewModel)))
            {
                DialogResult result = dlgUI.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    _viewModel.ResetToSnapShot();
                }
            }
        }
    }
}
