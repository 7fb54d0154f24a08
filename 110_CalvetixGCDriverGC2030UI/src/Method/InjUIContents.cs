using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GCInstTool2;
using Calvetix.GCUCDriverUI;
using Calvetix.TalleDex.GC2Def;
using GC2030HelpID = Calvetix.GCDriver.GC2030Definitions.GC2030HelpID;
using ELineNo = Calvetix.GCDriver.GC2030Definitions.ELineNo;
using GCZEnumResourceProvider = Calvetix.GCDriver.GC2030Definitions.GCZEnumResourceProvider;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// 注入口UIコントロール
    /// </summary>
    public partial class InjUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// Injector slot; selects Inj1Method or Inj2Method in the constructor and the matching
        /// injector config in SetViewModel.
        /// </summary>
        private ELineNo _lineNo;
        private string _colPrgElementID;
        /// <summary>
        /// Created in SetViewModel over the injection mode ID and read by
        /// InjModeChangedEventHandler, so that handler depends on SetViewModel having run first.
        /// </summary>
        private InvisibleEnumView<SPLMode> _splModeInvisibleView;
        /// <summary>
        /// Created in SetViewModel over the flow control mode ID; FlowCtrlModeChangedEventHandler
        /// reads it and has the same dependency on SetViewModel.
        /// </summary>
        private InvisibleEnumView<CARCtrlMode> _carCtrlModeInvisibleView;
        /// <summary>
        /// Config for this line, fetched in SetViewModel; it drives the gas labels, reference gas
        /// visibility and the help page choice.
        /// </summary>
        private InjModuleConfig _injConfigModule;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gczMethodData">メソッドデータ</param>
        /// <param name="lineNo">注入口装着位置番号</param>
        public InjUIContents(GCZMethodData gczMethodData, ELineNo lineNo)
        {
            // Must come first, because every following line assigns IDs to controls created here.
            InitializeComponent();

            _lineNo = lineNo;

            // Any line other than Line1 maps to the second injector's method data.
            var injMethod = lineNo == ELineNo.Line1
                ? gczMethodData.InjsMethod.Inj1Method
                : gczMethodData.InjsMethod.Inj2Method;
            // Only the injector's own ID is registered here; the child controls are bound
            // individually below.
            MethodDataIDList = new List<string> { injMethod.GetID() };
            _dblTemperature.ID = injMethod.Temp.GetID();
            _eInjMode.ID = injMethod.InjMode.GetID();
            _dblSamplingTime.ID = injMethod.SamplingTime.GetID();

            _eFlowCtrl.ID = injMethod.CarrierGas.FlowCtrlMode.GetID();
            _dblPressure.ID = injMethod.CarrierGas.Pressure.GetID();
            _dblColumnFlow.ID = injMethod.CarrierGas.ColumnFlow.GetID();
            _dblLinearVelocity.ID = injMethod.CarrierGas.LinearVelocity.GetID();
            _dblPurgeFlow.ID = injMethod.CarrierGas.PurgeFlow.GetID();
            _dblTotalFlow.ID = injMethod.CarrierGas.TotalFlow.GetID();
            _dblSplitRatio.ID = injMethod.CarrierGas.SplitRatio.GetID();
            _dblRefFlow.ID = injMethod.RefGasFlow.GetID();
            _bChkCRG.ID = injMethod.CRG.GetID();

            _eRadioHighPressMode.ID = injMethod.Advanced.HPressInj.Mode.GetID();
            _dblHighPress.ID = injMethod.Advanced.HPressInj.Pressure.GetID();
            _dblHighPressTime.ID = injMethod.Advanced.HPressInj.Time.GetID();

            _eRadioCarrierGasMode.ID = injMethod.Advanced.CarGasSaver.Mode.GetID();
            _dblCarrierGasSplitRatio.ID = injMethod.Advanced.CarGasSaver.SplitRatio.GetID();
            _dblCarrierGasTime.ID = injMethod.Advanced.CarGasSaver.Time.GetID();

            _eRadioSplitterHoldMode.ID = injMethod.Advanced.SplitterHold.Mode.GetID();
            _dblSplitterHoldTime.ID = injMethod.Advanced.SplitterHold.Time.GetID();

            _bRadioFanMode.ID = injMethod.Advanced.Fan.On.GetID();
            _dblFanTemp.ID = injMethod.Advanced.Fan.Temp.GetID();

            // SetProgramID ties the grid to its program data and to the box that hosts it; the
            // DisplayRowNum assignments replace the designer's 8 or 7 with each program's maximum
            // row count.
            _gridTempPrg.
                SetProgramID(injMethod.TempPGM, _expandTempPrg);
            _gridTempPrg.DisplayRowNum = InjMethod.TEMP_PGM_MAXROW;

            _gridPressurePrg.
                SetProgramID(injMethod.PressPGM, _expandPressPrg);
            _gridPressurePrg.DisplayRowNum = InjMethod.PRESS_PGM_MAXROW;

            _gridTotalFlowPrg.
                SetProgramID(injMethod.TotalFlowPGM, _expandTotalFlowPrg);
            // Only the total, column and reference flow grids get a ValueName; the rest keep the
            // designer's null.
            _gridTotalFlowPrg.ValueName = MethodUIResources.TotalFlow_Program_ValueName;
            _gridTotalFlowPrg.DisplayRowNum = InjMethod.TOTALFLOW_PGM_MAXROW;

            _gridLinearVelocityPrg.
                SetProgramID(injMethod.LVelocityPGM, _expandLinearVelocityProgram);
            _gridLinearVelocityPrg.DisplayRowNum = InjMethod.LVelocity_PGM_MAXROW;

            _gridColumnFlowPrg.
                SetProgramID(injMethod.ColumnFlowPGM, _expandColumnFlowProgram);
            _gridColumnFlowPrg.ValueName = MethodUIResources.ColumnFlow_Program_ValueName;
            _gridColumnFlowPrg.DisplayRowNum = InjMethod.COLUMNFLOW_PGM_MAXROW;

            _gridPurgeFlowPrg.
                SetProgramID(injMethod.PurgeFlowPGM, _expandPurgeFlowProgram);
            _gridPurgeFlowPrg.DisplayRowNum = InjMethod.PURGEFLOW_PGM_MAXROW;

            _gridReferenceFlowPrg.
                SetProgramID(injMethod.RefGasFlowPGM, _expandReferenceFlowProgram);
            _gridReferenceFlowPrg.ValueName = MethodUIResources.ReferenceFlow_Program_ValueName;
            _gridReferenceFlowPrg.DisplayRowNum = InjMethod.REFGASFLOW_PGM_MAXROW;

            // Unlike the other grids, the split ratio grid is given the carrier gas split ratio ID
            // instead of an expandable box.
            _gridSplitRatioPrg.
                SetProgramID(injMethod.Advanced.SPLProgram,
                    injMethod.CarrierGas.SplitRatio.GetID());
            _gridSplitRatioPrg.DisplayRowNum = InjMethod.SPLITRATIO_PGM_MAXROW;

            _colPrgElementID = injMethod.ColumnFlowPGM.Elements.GetID();

            // Keys are the data IDs that each box will carry. Fan uses the Fan group's own ID,
            // while the other advanced boxes use their Mode ID. Two equal IDs would make the
            // collection initializer throw on the duplicate key.
            var expands = new Dictionary<string, CustomExpandableGroupBox>
            {
                {injMethod.TempPGM.GetID(), _expandTempPrg},
                {injMethod.PressPGM.GetID(), _expandPressPrg},
                {injMethod.TotalFlowPGM.GetID(), _expandTotalFlowPrg},
                {injMethod.LVelocityPGM.GetID(), _expandLinearVelocityProgram},
                {injMethod.ColumnFlowPGM.GetID(), _expandColumnFlowProgram},
                {injMethod.PurgeFlowPGM.GetID(), _expandPurgeFlowProgram},
                {injMethod.RefGasFlowPGM.GetID(), _expandReferenceFlowProgram},
                {injMethod.Advanced.HPressInj.Mode.GetID(), _expandHighPressureInjection},
                {injMethod.Advanced.CarGasSaver.Mode.GetID(), _expandCarrierGasSaver},
                {injMethod.Advanced.SplitterHold.Mode.GetID(), _expandSpliterHold},
                {injMethod.Advanced.Fan.GetID(), _expandFan},
                {injMethod.Advanced.SPLProgram.GetID(), _expandSplitPrg}
            };

            foreach (var pair in expands)
            {
                // Giving each box its data ID lets FlowCtrlModeChangedEventHandler look up that
                // box's view model through the box's ID.
                pair.Value.ID = pair.Key;
                pair.Value.UseCustomStyle();
            }

            _lineNo = lineNo;

            // Exposes the slot to the base class as the enum's integer value.
            LineNo = (int) _lineNo;

            // Both handlers read enum views that only exist after SetViewModel.
            _eInjMode.DropDownValueChangedEventHandler += InjModeChangedEventHandler;
            _eFlowCtrl.DropDownValueChangedEventHandler += FlowCtrlModeChangedEventHandler;
        }

        /// <summary>
        /// GCZメソッドデータ、及び、コンフィグより、ビューモデルの状態を
        /// cUIControlTVar（設計時定型文系、一時変数型UIコントロールクラス）と
        /// cUIControlT（設計時定型文系、データ同期機能付UIコントロールクラス）に
        /// 反映させる
        /// </summary>
        public override void SetViewModel(
            IViewModelStruct viewModel,
            GCZConfigData configData,
            string uiTitle)
        {
            // Runs the base first, since the lines below read MethodViewModelStruct and
            // ConfigData.
            base.SetViewModel(viewModel, configData, uiTitle);
            // These views give the change handlers access to enum values. The handler's own
            // comment notes that values which are not visible cannot otherwise be read.
            _splModeInvisibleView = new InvisibleEnumView<SPLMode>(MethodViewModelStruct, _eInjMode.ID);
            _carCtrlModeInvisibleView = new InvisibleEnumView<CARCtrlMode>(MethodViewModelStruct, _eFlowCtrl.ID);

            _injConfigModule = ConfigData.Modules.GCInjs.GetInjConfig(_lineNo);

            var resp = new GCZEnumResourceProvider();
            // Group captions are formatted with the display name of the configured carrier gas and
            // reference gas types.
            _grpCarGas.Text =
                string.Format(MethodUIResources.Inj_CarGasGroupLabel,
                    resp.Get(_injConfigModule.CarrierGasType.GetEnumValue()));
            _grpRefGas.Text =
                string.Format(MethodUIResources.Inj_RefGasGroupLabel,
                    resp.Get(_injConfigModule.InjFlowCtrl.RefGasType.GetEnumValue()));


            // panelDic holds the top-level rows. panelDic2 holds the rows inside the carrier gas
            // group and is the only set used for the height adjustment below.
            var panelDic = new Dictionary<string, Control>
            {
                {_dblTemperature.ID, _temperaturePanel},
                {_eInjMode.ID, _injModePanel},
                {_dblSamplingTime.ID, _samplingTimePanel}
            };

            var panelDic2 = new Dictionary<string, Control>
            {
                {_eFlowCtrl.ID, _ctrlModePanel},
                {_dblPressure.ID, _pressPanel},
                {_dblTotalFlow.ID, _totalFlowPanel},
                {_dblColumnFlow.ID, _columnFlowPanel},
                {_dblLinearVelocity.ID, _linearVelocityPanel},
                {_dblPurgeFlow.ID, _purgeFlowPanel},
                {_dblSplitRatio.ID, _splitRatioPanel}
            };

            // A panel whose ID has no view model is hidden, as is one whose view model is not
            // visible.
            UpdatePanelVisible(panelDic);
            UpdatePanelVisible(panelDic2);

            // Sums the heights of hidden carrier rows as a negative number; for example, two
            // hidden rows of 25 px each give an offset of -50.
            int offset = 0;
            foreach (var panel in panelDic2.Values)
            {
                offset -= panel.Visible ? 0 : panel.Height;
            }
            // All three nested containers shrink by the same offset so they still enclose one
            // another. The change is relative to the current height, so each further call
            // subtracts again.
            _carGasPanel.Height += offset;
            _grpCarGas.Height += offset;
            _carGroupPanel.Height += offset;

            var instTool = new GCInstTool2030();
            // Reference gas availability comes from the unit type and flow type, both cast to
            // short.
            var useRefGas = instTool.IsExistRefGasOnInj((short) _injConfigModule.UnitType.GetEnumValue(), (short) _injConfigModule.InjFlowCtrl.FlowType.GetEnumValue());
            // NCBM3Zでは、デュアルモードの場合は基準ガスを無効にする
            useRefGas &= _injConfigModule.InjDualMode.GetEnumValue() != DualMode.Dual;
            // This visibility also gates whether FlowCtrlModeChangedEventHandler touches the copy
            // button.
            _refGroupPanel.Visible = useRefGas;

            // The help page is picked by unit type first. Only unit types not listed here fall
            // through to the flow type switch.
            switch (_injConfigModule.UnitType.GetEnumValue())
            {
                case Inj_ID.SPL:
                case Inj_ID.PTV:
                    _helpID = GC2030HelpID.Method_Inj_SPLPTV;
                    break;

                case Inj_ID.WBI:
                case Inj_ID.SINJ:
                    _helpID = GC2030HelpID.Method_Inj_WBIOCI;
                    break;

                case Inj_ID.OCI:
                    _helpID = GC2030HelpID.Method_Inj_SINJ;
                    break;

                default:
                    switch (_injConfigModule.InjFlowCtrl.FlowType.GetEnumValue())
                    {
                        case FlowUnitType.DAFC:
                        case FlowUnitType.AFC_WBI:
                        // DAFC, AFC_WBI and any flow type not listed all share the SPL/PTV help
                        // page.
                        default:
                            _helpID = GC2030HelpID.Method_Inj_SPLPTV;
                            break;

                        case FlowUnitType.AFC_PU:
                            _helpID = GC2030HelpID.Method_Inj_WBIOCI;
                            break;

                        case FlowUnitType.AFC_PrecutInj:
                            _helpID = GC2030HelpID.Method_Inj_SINJ;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// コントロールに値を表示させる
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
        }


        /// <summary>
        /// ViewModelの可視属性値に従い、
        /// コントロールの表示/非表示を切り替える
        /// </summary>
        /// <param name="panelDic">コンロールパネル登録辞書</param>
        private void UpdatePanelVisible(Dictionary<string, Control> panelDic)
        {
            // Each entry's visibility is recomputed from scratch, so panels hidden earlier can
            // become visible again.
            var viewModelFindService = new ViewModelFindService();
            foreach(var pair in panelDic)
            {
                var viewModel = viewModelFindService.Find(pair.Key, MethodViewModelStruct);
                bool visible =  viewModel != null && viewModel.Visible;
                pair.Value.Visible = visible;
            }
        }

        /// <summary>
        /// 装着注入口のタイプによって画面の表示を切り替える
        /// </summary>
        public void InjModeChangedEventHandler()
        {
            // The splitter hold box is shown only in splitless mode and hidden for every other
            // mode.
            _expandSpliterHold.Visible = (_splModeInvisibleView.Value == SPLMode.Splitless); 
        }

        /// <summary>
        /// Flow制御モードによって、関連ペインの表示を切り替える
        /// </summary>
        public void FlowCtrlModeChangedEventHandler()
        {
            // Each of the four flow program boxes is shown only when the carrier control mode
            // matches it, and SetUsing tells its grid whether it is in use. For example, mode Flow
            // shows the total flow box and hides the pressure, linear velocity and column flow
            // boxes. A box with no view model is left as it is.
            var viewModelFindService = new ViewModelFindService();
            var viewModel = viewModelFindService.Find(_expandPressPrg.ID, MethodViewModelStruct);

            // The mode is read once and reused for all four comparisons.
            var flowCtrlMode = _carCtrlModeInvisibleView.Value;

            // 見えない値にアクセスできないので、ここでアクセスしておく

            if (viewModel != null)
            {
                bool visible = (flowCtrlMode == CARCtrlMode.Press);
                _expandPressPrg.Visible = visible;
                _gridPressurePrg.SetUsing(visible);
            }

            viewModel = viewModelFindService.Find(_expandTotalFlowPrg.ID, MethodViewModelStruct);

            if (viewModel != null)
            {
                bool visible = (flowCtrlMode == CARCtrlMode.Flow);
                _expandTotalFlowPrg.Visible = visible;
                _gridTotalFlowPrg.SetUsing(visible);
            }

            viewModel = viewModelFindService.Find(_expandLinearVelocityProgram.ID, MethodViewModelStruct);

            if (viewModel != null)
            {
                bool visible = (flowCtrlMode == CARCtrlMode.LinerVel);
                _expandLinearVelocityProgram.Visible = visible;
                _gridLinearVelocityPrg.SetUsing(visible);
            }

            viewModel = viewModelFindService.Find(_expandColumnFlowProgram.ID, MethodViewModelStruct);

            if (viewModel != null)
            {
                bool visible = (flowCtrlMode == CARCtrlMode.ColmnFlow);
                _expandColumnFlowProgram.Visible = visible;
                _gridColumnFlowPrg.SetUsing(visible);
            }

            // 基準ガスが使用可能であれば、カラム流量プログラムからコピー操作を可能にする
            if (_refGroupPanel.Visible)
            {
                // Copying needs a shown column flow program; if the reference group is hidden, the
                // button keeps its current state.
                _btnCopyColumnFlow.Enabled = _expandColumnFlowProgram.Visible;
            }
        }

        private void _btnCopyColumnFlow_Click(object sender, System.EventArgs e)
        {
            // Fills the reference flow program from the current column flow program grid.
            _gridReferenceFlowPrg.CopyProgram(_gridColumnFlowPrg);
        }

        private void ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // All twelve expandable boxes route here, and the base method can cancel the change
            // through e.
            JudgeExpandedStateChangeable(sender, e);
        }

        internal void SetInjSender(GCZInjExpectedTraceSenderCollection injSenderCollection)
        {
            // Each of the eight grids receives the sender for the quantity it programs, taken from
            // the same collection.
            _gridTempPrg.SetSender(injSenderCollection.GetInjTemp());
            _gridPressurePrg.SetSender(injSenderCollection.GetCarrierGasPressure());
            _gridTotalFlowPrg.SetSender(injSenderCollection.GetInjCarrierGasFlow());
            _gridLinearVelocityPrg.SetSender(injSenderCollection.GetInjLinearVerocity());
            _gridColumnFlowPrg.SetSender(injSenderCollection.GetInjColumnFlow());
            _gridPurgeFlowPrg.SetSender(injSenderCollection.GetInjPurgeFlow());
            _gridReferenceFlowPrg.SetSender(injSenderCollection.GetInjReferenceFlow());
            _gridSplitRatioPrg.SetSender(injSenderCollection.GetInjSplitRatio());
        }

    }

}
