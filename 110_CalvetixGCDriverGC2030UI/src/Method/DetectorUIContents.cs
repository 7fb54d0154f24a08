/*
 * Binds one detector's method settings to the controls built in InitializeComponent, and shows or
 * hides those controls. The constructor picks the method and config data for the given port. It
 * assigns each control the ID of the data item it edits and ties the six flow-program grids to
 * their expandable boxes. SetViewModel hides the stop-time and delay-time rows and shrinks the
 * data-acquisition group to fit, then picks a help ID from the detector type. UpdateUI hides empty
 * panels and unavailable program boxes, then reapplies the flow-constant-mode rule through
 * DetFlowContentModeChanged, which the checkbox also raises.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCDriver.GC2030UI;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class DetectorUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// Selects the method and config for the port, binds the controls to them, and records the
        /// line number.
        /// </summary>
        public DetectorUIContents( Calvetix.GCDriver.GC2030Method.GCZMethodData gczMethodData , ELineNo lineNo , DetNo port )
        {
            InitializeComponent();

            _port = port;
            DetMethod detMethod;
            DetModuleConfig detConfig;
            switch ( port )
            {
                case DetNo.Det1 :
                    detMethod = gczMethodData.DetsMethod.Det1Method;
                    detConfig = gczMethodData.ConfigData.Modules.GCDets.Det1;
                    break;
                case DetNo.Det2 :
                    detMethod = gczMethodData.DetsMethod.Det2Method;
                    detConfig = gczMethodData.ConfigData.Modules.GCDets.Det2;
                    break;
                case DetNo.Det3 :
                    detMethod = gczMethodData.DetsMethod.Det3Method;
                    detConfig = gczMethodData.ConfigData.Modules.GCDets.Det3;
                    break;
                case DetNo.Det4 :
                    detMethod = gczMethodData.DetsMethod.Det4Method;
                    detConfig = gczMethodData.ConfigData.Modules.GCDets.Det4;
                    break;
                // For a port other than Det1 to Det4 the constructor returns here. The controls
                // keep the null IDs from InitializeComponent, and _lineNo and LineNo are never
                // set.
                default :
                    return;
            }

            // The method data ID list holds only this detector's method ID.
            this.MethodDataIDList = new List<string>() { detMethod.GetID() };

            _grpLabelDataAcquisition.ID = detMethod.AcqInfo.GetID();
            _samplingRateUI.ID = detMethod.AcqInfo.SamplingCycle.GetID();
            _dblStoptime.ID = detMethod.AcqInfo.EndTime.GetID();
            _dblDelayTime.ID = detMethod.AcqInfo.DelayTime.GetID();
            _eDropSubstractDet.ID = detMethod.AcqInfo.SubtractDet.GetID();

            // Det method
            _dblTemp.ID = detMethod.Temp.GetID();
            _dblPreTemp.ID = detMethod.TempPre.GetID();
            _dblCurrent.ID = detMethod.Current.GetID();
            _eRadioPolarity.ID = detMethod.Polarity.GetID();
            _eRadioFTDCurrent.ID = detMethod.Filament.GetID();
            _dblFTDCurrent.ID = detMethod.FCtrlI.GetID();
            _intVoltage.ID = detMethod.FCtrlV.GetID();

            // The makeup, ECD and discharge gas labels all take the same Flow.GasType ID. Each has
            // its own Has check, so whichever checks pass bind their label to that one item. A
            // control whose gas is absent keeps its null ID.
            if ( detConfig.HasMakeupGas() )
            {
                _stringLabelMkupGas.ID = detConfig.Flow.GasType.GetID();
                _dblMkupFlow.ID = detMethod.MakeupFlow.GetID();
            }
            if ( detConfig.HasECDGas() )
            {
                _stringLabelECDGas.ID = detConfig.Flow.GasType.GetID();
                _dblECDGasFlow.ID = detMethod.ECDGasFlow.GetID();
            }
            if ( detConfig.HasRefGas() )
            {
                _stringLabelRefGas.ID = detConfig.Flow.RefGasType.GetID();
                _dblRefGasFlow.ID = detMethod.RefGasFlow.GetID();
            }
            if ( detConfig.HasDischargeGas() )
            {
                _stringLabelDischargeGas.ID = detConfig.Flow.GasType.GetID();
                _dblDischargeGasFlow.ID = detMethod.DischGasFlow.GetID();
            }
            if ( detConfig.HasH2() )
            {
                _dblH2Flow.ID = detMethod.H2Flow.GetID();
            }
            if ( detConfig.HasAir() )
            {
                _dblAirFlow.ID = detMethod.AirFlow.GetID();
            }
            // The flow-constant checkbox is bound whatever the config says. Its change handler
            // reapplies the rule that hides three of the program boxes.
            _bCheckDetFlowConstMode.ID = detMethod.FlowConst.GetID();
            _bCheckDetFlowConstMode.CheckBoxValueChangedEventHandler +=
                new CustomBoolCheckBoxUI.CheckBoxValueChanged( DetFlowContentModeChanged );
            _stringLabelFPDFilter.ID = detConfig.FPDFilter.GetID();


            // Flow program
            _gridMkUpFlowPrg.SetProgramID<FlowProgramElement>( detMethod.MakeupPGM , _expandMakeUpPrg );
            // Each grid is tied to its program and to the box that holds it, then shown with that
            // program's maximum row count. All six grids are registered whatever gases the config
            // has; UpdateUI later decides their visibility from IsAvailable.
            _gridMkUpFlowPrg.DisplayRowNum = DetMethod.MAKEUPFLOW_PGM_MAXROW;

            _gridH2FlowPrg.SetProgramID<FlowProgramElement>( detMethod.H2PGM , _expandH2FlowPrg );
            _gridH2FlowPrg.DisplayRowNum = DetMethod.H2FLOW_PGM_MAXROW;

            _gridAirFlowPrg.SetProgramID<FlowProgramElement>( detMethod.AirPGM , _expandAirFlowPrg );
            _gridAirFlowPrg.DisplayRowNum = DetMethod.AIRFLOW_PGM_MAXROW;

            _gridDischargeGasPrg.SetProgramID<FlowProgramElement>( detMethod.DischGasPGM , _expandDischargeGasPrg );
            _gridDischargeGasPrg.DisplayRowNum = DetMethod.DISCHGASFLOW_PGM_MAXROW;

            _gridEcdGasPrg.SetProgramID<FlowProgramElement>( detMethod.ECDGasPGM , _expandECDGasPrg );
            _gridEcdGasPrg.DisplayRowNum = DetMethod.ECDGASFLOW_PGM_MAXROW;

            _gridRefGasFlowPrg.SetProgramID<FlowProgramElement>( detMethod.RefGasPGM , _expandRefGasPrg );
            // Only the reference-gas grid gets its own value name; the other grids keep the null
            // set in InitializeComponent.
            _gridRefGasFlowPrg.ValueName = MethodUIResources.ReferenceFlow_Program_ValueName;
            _gridRefGasFlowPrg.DisplayRowNum = DetMethod.REFGAS_PGM_MAXROW;

            // Applies the expand image to all six program boxes.
            SetExpandImage( _expandMakeUpPrg );
            SetExpandImage( _expandRefGasPrg );
            SetExpandImage( _expandH2FlowPrg );
            SetExpandImage( _expandAirFlowPrg );
            SetExpandImage( _expandDischargeGasPrg );
            SetExpandImage( _expandECDGasPrg );

            // EXPの可変用
            _lineNo = lineNo;
            // The line number also goes to the base LineNo property as an int.
            LineNo = ( int )_lineNo;
        }

        /// <summary>
        /// Adjusts the layout to the view model and sets the help ID for the detector type.
        /// </summary>
        public override void SetViewModel( Calvetix.GCGenericUI.IViewModelStruct viewModel , GCZConfigData configData , string uiTitle )
        {
            base.SetViewModel( viewModel , configData , uiTitle );
            // Reads this port's module config from the config data passed in, not from the method
            // data used in the constructor.
            DetModuleConfig config = configData.Modules.GCDets.GetModuleConfig( _port );

            ViewModelFindService service = new ViewModelFindService();
            
            IViewModel viewModelTmp;

            // 停止時間、遅延時間の配置調整
            int adjustHeight = 0;
            bool isVisible = true;
            // 停止時間
            viewModelTmp = service.Find( _dblStoptime.ID , this.MethodViewModelStruct );
            // A missing view model hides the row, the same as one marked invisible.
            if ( viewModelTmp != null )
            {
                isVisible = viewModelTmp.Visible;
            }
            else
            {
                isVisible = false;
            }
            _pnlStopTime.Visible = isVisible;
            // A hidden row adds minus its panel height to adjustHeight. For example, if both rows
            // are hidden and each panel is 30 high, adjustHeight ends at -60.
            adjustHeight -= isVisible ? 0 : _pnlStopTime.Height;
            // 遅延時間
            isVisible = true;
            viewModelTmp = service.Find( _dblDelayTime.ID , this.MethodViewModelStruct );
            if ( viewModelTmp != null )
            {
                isVisible = viewModelTmp.Visible;
            }
            else
            {
                isVisible = false;
            }
            _pnlDelayTime.Visible = isVisible;
            adjustHeight -= isVisible ? 0 : _pnlDelayTime.Height;
            
            // 高さ調整
            _pnlDataAcquisitionItem.Height += adjustHeight;
            _grpLabelDataAcquisition.Height += adjustHeight;
            // The item panel, the group label and the outer panel all change by the same amount,
            // so the group keeps its shape around the rows that remain.
            _pnlDataAcquisition.Height += adjustHeight;

            // Help ID by unit type: TCD_L and TCD_S share one help ID, BID and DFID share another,
            // and SCD uses Method_Det_OTHER. Any other type falls back to the ECD help.
            Det_ID detKind = config.UnitType.GetEnumValue();
            switch ( detKind )
            {
                case Det_ID.ECD :
                    _helpID = GC2030HelpID.Method_Det_ECD;
                    break;
                case Det_ID.FID :
                    _helpID = GC2030HelpID.Method_Det_FID;
                    break;
                case Det_ID.FTD :
                    _helpID = GC2030HelpID.Method_Det_FTD;
                    break;
                case Det_ID.TCD_L :
                case Det_ID.TCD_S :
                    _helpID = GC2030HelpID.Method_Det_TCD;
                    break;
                case Det_ID.FPD :
                    _helpID = GC2030HelpID.Method_Det_FPD;
                    break;
                case Det_ID.SCD :
                    _helpID = GC2030HelpID.Method_Det_OTHER;
                    break;
                case Det_ID.BID :
                case Det_ID.DFID :
                    _helpID = GC2030HelpID.Method_Det_BID;
                    break;
                default :
                    _helpID = GC2030HelpID.Method_Det_ECD;
                    break;
            }
        }

        /// <summary>
        /// Sets panel visibility from child visibility, then box visibility from grid availability,
        /// then the flow-constant rule.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            // Detectorのpanelの表示設定
            List<UltraPanel> panelList = new List<UltraPanel>() {
                _pnlTemp, _pnlTempPre, _pnlCurrent, _pnlPolarity, _pnlFTDCurrent,
                _pnlMakeUpGas, _pnlMkupFlow, 
                _pnlECDGas, _pnlECDGasFlow, 
                _pnlDetFlowConstMode,
                _pnlRefGas, _pnlRefGasFlow,
                _pnlH2Flow, _pnlAirFlow,
                _pnlDischargeGas, _pnlDischargeGasFlow,
                _pnlFPDFilter
            };

            bool isVisible;
            // A panel is shown if at least one of its child controls is visible. For example,
            // _pnlFTDCurrent holds a voltage box, a current box and a radio, and stays visible if
            // any one of them is.
            foreach ( UltraPanel panel in panelList )
            {
                isVisible = false;
                foreach ( System.Windows.Forms.Control control in panel.ClientArea.Controls )
                {
                    if ( control.Visible )
                    {
                        isVisible = true;
                        break;
                    }
                }
                panel.Visible = isVisible;
            }

            // Program GridUIの表示設定
            _expandPrgDic = new Dictionary<UltraExpandableGroupBox , ProgramGridCommonUI>()
            {
                { _expandMakeUpPrg, _gridMkUpFlowPrg },
                { _expandRefGasPrg, _gridRefGasFlowPrg },
                { _expandH2FlowPrg, _gridH2FlowPrg },
                { _expandAirFlowPrg, _gridAirFlowPrg },
                { _expandDischargeGasPrg, _gridDischargeGasPrg },
                { _expandECDGasPrg, _gridEcdGasPrg }
            };
            // The map is rebuilt on every call. Each box is shown exactly when its grid reports
            // IsAvailable.
            foreach ( var item in _expandPrgDic )
            {
                item.Key.Visible = item.Value.IsAvailable();
            }

            // This must run after the loop above: with flow-constant mode on, it hides the makeup,
            // discharge and ECD boxes again.
            DetFlowContentModeChanged();
        }

        // 色々なイベント
        private void ExpandedStateChanging( object sender , CancelEventArgs e )
        {
            // Wired to all six program boxes in InitializeComponent. It passes the CancelEventArgs
            // on, so JudgeExpandedStateChangeable can stop the expand or collapse.
            JudgeExpandedStateChangeable( sender , e );
        }

        /// <summary>
        /// 検出器フローコンスタントモードの値が変更されたときの処理
        /// </summary>
        public void DetFlowContentModeChanged()
        {
            // Called from the checkbox handler and from UpdateUI.
            ViewModelFindService service = new ViewModelFindService();
            IViewModelBool targetViewModel = service.Find( _bCheckDetFlowConstMode.ID , this.MethodViewModelStruct ) as IViewModelBool;
            // With no bool view model for the checkbox, visibility is left as it is.
            if ( targetViewModel == null )
            {
                return;
            }

            // When true, only the makeup, discharge and ECD boxes are hidden; the reference, H2
            // and air boxes are left as they are.
            if ( targetViewModel.Value == true )
            {
                // フローコスタントモードがTrueの場合は、Mkupフロー、排出ガスフロー、ECDガスフローのプログラムは非表示にする
                _expandMakeUpPrg.Visible = false;
                _expandDischargeGasPrg.Visible = false;
                _expandECDGasPrg.Visible = false;
            }
            else
            {
                // Before the first UpdateUI the map is still the empty one from the field
                // initializer, so this branch changes nothing. After that, each box goes back to
                // its grid's availability.
                if ( _expandPrgDic.ContainsKey( _expandMakeUpPrg ) )
                {
                    _expandMakeUpPrg.Visible = _expandPrgDic[_expandMakeUpPrg].IsAvailable();
                }
                if ( _expandPrgDic.ContainsKey( _expandDischargeGasPrg ) )
                {
                    _expandDischargeGasPrg.Visible = _expandPrgDic[_expandDischargeGasPrg].IsAvailable();
                }
                if ( _expandPrgDic.ContainsKey( _expandECDGasPrg ) )
                {
                    _expandECDGasPrg.Visible = _expandPrgDic[_expandECDGasPrg].IsAvailable();
                }
            }
        }


        /// <summary>
        /// Gridに設定するSender類
        /// </summary>
        internal void SetDetSender( GCZDetExpectedTraceSenderCollection detSenderCollection )
        {
            // Gives each of the six program grids the matching sender from the collection.
            _gridMkUpFlowPrg.SetSender( detSenderCollection.GetDetMakeupFlow() );
            _gridH2FlowPrg.SetSender( detSenderCollection.GetDetH2Flow() );
            _gridAirFlowPrg.SetSender( detSenderCollection.GetDetAirFlow() );
            _gridDischargeGasPrg.SetSender( detSenderCollection.GetDetDischargeGasFlow() );
            _gridEcdGasPrg.SetSender( detSenderCollection.GetDetEcdGasFlow() );
            _gridRefGasFlowPrg.SetSender( detSenderCollection.GetDetReferenceFlow() );
        }
    }
}
