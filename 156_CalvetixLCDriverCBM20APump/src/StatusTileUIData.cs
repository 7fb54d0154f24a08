/*
 * Acts as the view model behind a pump status tile, copying values from a StatusTileData into
 * bindable properties and turning tile buttons into direct-control requests. SetData must come
 * first, because it stores the data object and subscribes to its change notifications; Initialize
 * then reads that object's control-data arrays and builds the commands. Each property change on
 * the data is mirrored by PropertyChangedHandler into a formatted string or flag here and
 * re-announced to the view. Each parameter button fills a shared settings panel, shows it through
 * the data object, and on OK validates the entry, sends a direct-control call or a serialized
 * "SetProperty" request, and hides the panel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.StatusTile;
using Calvetix.LCDriver.LCBaseUI.UIData;

using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;
using Calvetix.LCDriver.CBM20A.Pump.Resources;

using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    internal class StatusTileUIData : ViewModelBase
    {
        #region private

        /// <summary>
        /// Assigned to the flow editor's MaxLength each time the flow panel opens.
        /// </summary>
        const int Maxlength_Flow = 7;
        /// <summary>
        /// Assigned to MaxLength of both the minimum and maximum pressure-limit editors when their
        /// panels open.
        /// </summary>
        const int MaxLength_PressureLimit = 5;
        /// <summary>
        /// Set by SetData; every handler and Initialize reads it, so it must be set before any of
        /// them runs.
        /// </summary>
        private StatusTileData _data;
        /// <summary>
        /// A single settings control serves the flow, minimum-limit and maximum-limit panels; each
        /// button handler points its DataContext at the matching editor data before showing it.
        /// </summary>
        private ParameterSettingControl _paramSettingControl = new ParameterSettingControl();
        /// <summary>
        /// Separate editor-data objects keep the OK and Cancel commands of each numeric panel apart
        /// while they share one control.
        /// </summary>
        private ParameterSettingUIData _paramSettingControlData_flow = new ParameterSettingUIData();
        private ParameterSettingUIData _paramSettingControlData_PMin = new ParameterSettingUIData();
        private ParameterSettingUIData _paramSettingControlData_PMax = new ParameterSettingUIData();

        // [Parameter]Concentration
        private IStatusPanelActionBase _concentrationSettingControl;

        // [Parameter]Mixing %
        private IStatusPanelActionBase _blendingSettingControl;

        // [Parameter]Valve
        private IStatusPanelActionBase _valveSettingControl;

        /// <summary>
        /// Starts in VirtualMode until a caller assigns another state.
        /// </summary>
        private CommonData.EnumTileState _tileState = CommonData.EnumTileState.VirtualMode;
        #endregion

        #region public

        public string ModelName { get; private set; }
        public EnumComponentID ComponentID { get; private set; }
        public bool CanDirectControl { get; private set; }

        /// <summary>
        /// Holds the display text built by FormatFlow, or an empty string while the data reports
        /// offline status.
        /// </summary>
        public string Flow { get; private set; }
        /// <summary>
        /// Pressure and both limit strings are formatted with PressureFormat when their own change
        /// arrives.
        /// </summary>
        public string Pressure { get; private set; }
        public string MaximumPressureLimit { get; private set; }
        public string MinimumPressureLimit { get; private set; }
        public string PressureUnit { get; private set; }        

        public bool PumpA_ValveInstalled { get; private set; }
        public bool PumpB_ValveInstalled { get; private set; }
        public bool PumpC_ValveInstalled { get; private set; }

        public bool PumpA_UseBlending { get; private set; }
        public bool PumpB_UseBlending { get; private set; }
        public bool PumpC_UseBlending { get; private set; }

        public bool PumpOn { get; private set; }

        /// <summary>
        /// These four references are copied from the data object in Initialize and are not
        /// refreshed afterwards.
        /// </summary>
        public ConcControlData ConcControlData { get; private set; }
        public MobilePhaseControlData[] MobilePhaseControlData { get; private set; }
        public ValveControlDataBase[] ValveControlData { get; private set; }
        public SolventBlendingControlData[] SolventBlendingControlData { get; private set; }

        public CommonData.EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
            set
            {
                // Returning early on an equal value suppresses a redundant TileState notification.
                if (_tileState == value)
                {
                    return;
                }

                _tileState = value;
                NotifyPropertyChanged("TileState");
            }
        }

        /// <summary>
        /// Defaults to whole numbers and switches to one decimal place when the pressure unit is
        /// megapascal.
        /// </summary>
        public string PressureFormat { get; private set; } = "F0";

        public ICommand SetFlowParamCommand { get; set; }
        public ICommand SetMinimumPressureLimitCommand { get; set; }
        public ICommand SetMaximumPressureLimitCommand { get; set; }
        public ICommand DoPumpOnOffCommand { get; set; }                

        #endregion

        #region Public Interface

        /// <summary>
        /// Operation of the Interface
        /// </summary>
        /// 
        public void SetData( StatusTileData data )
        {
            // Any StatusTileData raising a PropertyChanged event after this point is relayed
            // through PropertyChangedHandler.
            _data = data;
            // Register PropertyChanged of the base with an event handler
            PropertyChangedEventListenerManager.AddListener( new PropertyChangedEventListener( _data, PropertyChangedHandler ));
        }

        public void Initialize()
        {
            // Reads from the object passed to SetData, so calling Initialize first fails on a null
            // reference.
            ConcControlData = _data.ConcControlData;
            MobilePhaseControlData = _data.MobilePhaseControlData;
            ValveControlData = _data.ValveControlData;
            SolventBlendingControlData = _data.SolventBlendingControlData;

            // The panels are created before the commands so that the concentration control can
            // take ConcControlData's setting data as its DataContext.
            InitializeParamUI();
            InitializeCommand();
        }

        #endregion

        #region Initialization

        private void InitializeParamUI()
        {
            // Only the concentration control gets a fixed DataContext here; the blending and valve
            // controls are shared across pumps A to C and receive theirs on each button click.
            _concentrationSettingControl = new ConcentrationSettingControl() { DataContext = ConcControlData.ConcSettingControlData };
            _blendingSettingControl = new BlendingSettingControl();
            _valveSettingControl = new ValveSettingControl();
        }

        private void InitializeCommand()
        {
            // One cancel command is reused by every panel; it only hides the action panel and
            // sends nothing to the device.
            RelayCommand cancelCommand = new RelayCommand( () => _data.HideActionPanel() );

            SetFlowParamCommand = new RelayCommand( () => FlowParameterButton_Click() );
            _paramSettingControlData_flow.OKButtonCommand = new RelayCommand( () => FlowParameterOKButton_Click() );
            _paramSettingControlData_flow.CancelButtonCommand = cancelCommand;

            SetMinimumPressureLimitCommand = new RelayCommand( () => MinimumPressureLimitParameterButton_Click() );
            _paramSettingControlData_PMin.OKButtonCommand = new RelayCommand( () => MinimumPressureLimitParameterOKButton_Click() );
            _paramSettingControlData_PMin.CancelButtonCommand = cancelCommand;

            SetMaximumPressureLimitCommand = new RelayCommand( () => MaximumPressureLimitParameterButton_Click() );
            _paramSettingControlData_PMax.OKButtonCommand = new RelayCommand( () => MaximumPressureLimitParameterOKButton_Click() );
            _paramSettingControlData_PMax.CancelButtonCommand = cancelCommand;

            // PumpOnOff
            DoPumpOnOffCommand = new RelayCommand( () => PumpOnOffButton_Click() );

            // Concentration
            ConcControlData.SetConcentrationParamCommand = new RelayCommand( () => ConcentrationButton_Click() );
            // The OK command validates and sends the concentration values; see
            // ConcentrationOKButton_Click.
            ConcControlData.ConcentrationOKButtonCommand = new RelayCommand( () => ConcentrationOKButton_Click() );
            ConcControlData.ConcentrationCancelButtonCommand = cancelCommand;

            // [InlineMixer]Mixing % A to C
            SolventBlendingControlData[0].SetMixingPercentCommand = new RelayCommand( () => MixingPercentA_Click() );
            // SolventBlendingControlData is indexed 0 to 2 without a null check, so the array must
            // hold three non-null entries.
            SolventBlendingControlData[0].MixingPercentOKButtonCommand = new RelayCommand( () => MixingPercentAOKButton_Click() );
            SolventBlendingControlData[0].MixingPercentCancelButtonCommand = cancelCommand;

            SolventBlendingControlData[1].SetMixingPercentCommand = new RelayCommand( () => MixingPercentB_Click() );
            SolventBlendingControlData[1].MixingPercentOKButtonCommand = new RelayCommand( () => MixingPercentBOKButton_Click() );
            SolventBlendingControlData[1].MixingPercentCancelButtonCommand = cancelCommand;

            SolventBlendingControlData[2].SetMixingPercentCommand = new RelayCommand( () => MixingPercentC_Click() );
            SolventBlendingControlData[2].MixingPercentOKButtonCommand = new RelayCommand( () => MixingPercentCOKButton_Click() );
            SolventBlendingControlData[2].MixingPercentCancelButtonCommand = cancelCommand;

            // [Valve]Position A to C
            if (ValveControlData[0] != null)
            {
                // Valve entries may be null, for example when a pump has no valve data, and then
                // get no commands; the array itself still needs three slots.
                ValveControlData[0].SetValvePositionCommand = new RelayCommand( () => ValvePositionA_Click() );
                ValveControlData[0].ValvePositionOKCommand = new RelayCommand( () => ValvePositionAOKButton_Click() );
                ValveControlData[0].ValvePositionCancelCommand = cancelCommand;
            }

            if (ValveControlData[1] != null)
            {
                ValveControlData[1].SetValvePositionCommand = new RelayCommand( () => ValvePositionB_Click() );
                ValveControlData[1].ValvePositionOKCommand = new RelayCommand( () => ValvePositionBOKButton_Click() );
                ValveControlData[1].ValvePositionCancelCommand = cancelCommand;
            }

            if (ValveControlData[2] != null)
            {
                ValveControlData[2].SetValvePositionCommand = new RelayCommand( () => ValvePositionC_Click() );
                ValveControlData[2].ValvePositionOKCommand = new RelayCommand( () => ValvePositionCOKButton_Click() );
                ValveControlData[2].ValvePositionCancelCommand = cancelCommand;
            }
        }
        #endregion

        #region Event handler

        private void PropertyChangedHandler( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            // Events whose sender is not a StatusTileData are ignored.
            StatusTileData dataAfterChange = sender as StatusTileData;
            if (dataAfterChange == null)
            {
                return;
            }

            string propertyName = e.PropertyName;
            // Property names not listed here fall through without any update.
            switch (propertyName)
            {
                case "ModelName":
                    // Each case copies the changed value, then raises the matching notification so
                    // bound views refresh.
                    ModelName = dataAfterChange.ModelName;
                    NotifyPropertyChanged( "ModelName" );
                    break;
                case "ComponentID":
                    ComponentID = dataAfterChange.ComponentID;
                    NotifyPropertyChanged( "ComponentID" );
                    break;
                case "CanDirectControl":
                    CanDirectControl = dataAfterChange.CanDirectControl;
                    NotifyPropertyChanged( "CanDirectControl" );
                    break;
                case "Flow":
                    // An offline data object shows an empty string instead of its last numeric
                    // value.
                    Flow = dataAfterChange.IsOfflineStatus ? "" : FormatFlow( dataAfterChange.Flow, dataAfterChange.PumpType );
                    NotifyPropertyChanged( "Flow" );
                    break;
                case "Pressure":
                    // Example: 12.34 becomes "12.3" with F1 (megapascal) and "12" with F0,
                    // formatted with the current culture.
                    Pressure = dataAfterChange.IsOfflineStatus ? "" : dataAfterChange.Pressure.ToString( PressureFormat );
                    NotifyPropertyChanged( "Pressure" );
                    break;
                case "MaximumPressureLimit":
                    MaximumPressureLimit = dataAfterChange.IsOfflineStatus ? "" : dataAfterChange.MaximumPressureLimit.ToString( PressureFormat );
                    NotifyPropertyChanged( "MaximumPressureLimit" );
                    break;
                case "MinimumPressureLimit":
                    MinimumPressureLimit = dataAfterChange.IsOfflineStatus ? "" : dataAfterChange.MinimumPressureLimit.ToString( PressureFormat );
                    NotifyPropertyChanged( "MinimumPressureLimit" );
                    break;
                case "PressureUnitType":
                    // The unit label is updated first, then the decimal format used for later
                    // pressure values.
                    PressureUnit = FormatPressureUnit( dataAfterChange.PressureUnitType );
                    NotifyPropertyChanged( "PressureUnit" );

                    // The unit is read from the stored data object rather than the event sender;
                    // pressure strings already held keep their format until their own change is
                    // raised.
                    if (_data.PressureUnitType == EnumPressureUnit.MegaPascal)
                    {
                        PressureFormat = "F1";
                    }
                    else
                    {
                        PressureFormat = "F0";
                    }
                    break;
                case "PumpA_ValveInstalled":
                    PumpA_ValveInstalled = dataAfterChange.PumpA_ValveInstalled;
                    NotifyPropertyChanged( "PumpA_ValveInstalled" );
                    break;
                case "PumpB_ValveInstalled":
                    PumpB_ValveInstalled = dataAfterChange.PumpB_ValveInstalled;
                    NotifyPropertyChanged( "PumpB_ValveInstalled" );
                    break;
                case "PumpC_ValveInstalled":
                    PumpC_ValveInstalled = dataAfterChange.PumpC_ValveInstalled;
                    NotifyPropertyChanged( "PumpC_ValveInstalled" );
                    break;
                case "PumpA_UseBlending":
                    PumpA_UseBlending = dataAfterChange.PumpA_UseBlending;
                    NotifyPropertyChanged( "PumpA_UseBlending" );
                    break;
                case "PumpB_UseBlending":
                    PumpB_UseBlending = dataAfterChange.PumpB_UseBlending;
                    NotifyPropertyChanged( "PumpB_UseBlending" );
                    break;
                case "PumpC_UseBlending":
                    PumpC_UseBlending = dataAfterChange.PumpC_UseBlending;
                    NotifyPropertyChanged( "PumpC_UseBlending" );
                    break;
                case "PumpOn":
                    PumpOn = dataAfterChange.PumpOn;
                    NotifyPropertyChanged( "PumpOn" );
                    break;
            }
        }

        /// <summary>
        /// Binary and NPC binary pumps show three decimals and all other pump types four; example:
        /// 1.5 becomes "1.500" or "1.5000".
        /// </summary>
        private static string FormatFlow( double value, EnumPumpType pumpType )
        {
            string format;

            if (pumpType == EnumPumpType.Binary || pumpType == EnumPumpType.NPCBinary)
            {
                format = "F3";
            }
            else
            {
                format = "F4";
            }

            return value.ToString( format );
        }

        private static string FormatPressureUnit( EnumPressureUnit pressureUnitType )
        {
            // Turns the unit enum into the label shown next to pressures and used as the unit of
            // the pressure-limit editors.
            return UnitConverter.GetPressureUnitType( pressureUnitType );
        }

        #endregion

        #region Command Handler

        private void FlowParameterButton_Click()
        {
            // The shared control is pointed at the flow editor data before it is shown, replacing
            // whatever panel used it last.
            _paramSettingControl.DataContext = _paramSettingControlData_flow;
            _paramSettingControlData_flow.Initialize( NamedStrings.DESC_Flow,
                                                            Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mL_per_min );
            _paramSettingControlData_flow.MaxLength = Maxlength_Flow;

            // Loads the current value and allowed range before the panel appears so the editor
            // opens with the live setting.
            SetFlowParameterValueToSettingUI();

            _data.ShowActionPanel( _paramSettingControl );
        }

        /// <summary>
        /// Asks the data object for the "Flow" resource's minimum, maximum and unit, then seeds the
        /// editor with the displayed Flow string and those numbers.
        /// </summary>
        private void SetFlowParameterValueToSettingUI()
        {
            double min;
            double max;
            double unit;
            _data.GetResourceDescription( "Flow", out min, out max, out unit );

            _paramSettingControlData_flow.SetValue( Flow, min, max, unit );
        }

        private void FlowParameterOKButton_Click()
        {
            // An invalid entry leaves the panel open so the user can correct it; nothing is sent.
            if (!_paramSettingControlData_flow.IsValueValid)
            {
                return;
            }

            double valueInUI;
            _paramSettingControlData_flow.GetValue( out valueInUI );
            // Sends the value straight to the device under the "Flow" name, then closes the panel.
            _data.DoDirectControl( "Flow", valueInUI );
            _data.HideActionPanel();
        }

        private void MinimumPressureLimitParameterButton_Click()
        {
            _paramSettingControl.DataContext = _paramSettingControlData_PMin;
            // Uses the current PressureUnit text as the editor's unit label, so the label follows
            // the last PressureUnitType change.
            _paramSettingControlData_PMin.Initialize( NamedStrings.DESC_MinimumPressureLimit, PressureUnit );
            _paramSettingControlData_PMin.MaxLength = MaxLength_PressureLimit;

            SetMinimumPressureLimitValueToSettingUI();

            _data.ShowActionPanel( _paramSettingControl );
        }

        /// <summary>
        /// Picks the int or double SetValue overload by the runtime type of the reported minimum;
        /// the double form also passes the tick frequency.
        /// </summary>
        private void SetMinimumPressureLimitValueToSettingUI()
        {
            object minValue;
            object maxValue;
            object currentValue;
            object unitValue;
            double tickFrequency;
            _data.GetPressureDescription( out minValue, out maxValue, out currentValue, out unitValue, out tickFrequency );

            // Here currentValue and unitValue are passed as the two numeric arguments of SetValue.
            if (minValue is int)
            {
                _paramSettingControlData_PMin.SetValue( MinimumPressureLimit, (int)currentValue, (int)unitValue );
            }
            else if (minValue is double)
            {
                _paramSettingControlData_PMin.SetValue( MinimumPressureLimit, (double)currentValue, (double)unitValue, tickFrequency );
            }
            else
            {
                // When the minimum is neither int nor double, the full int range is passed.
                _paramSettingControlData_PMin.SetValue( MinimumPressureLimit, int.MinValue, int.MaxValue );
            }
        }

        private void MinimumPressureLimitParameterOKButton_Click()
        {
            if (!_paramSettingControlData_PMin.IsValueValid)
            {
                return;
            }

            // The editor's numeric type chooses which GetValue overload and DoDirectControl
            // argument type is used.
            if (_paramSettingControlData_PMin.NumericEditorData.NumericType == CalvetixNumericEditorData.EnumNumericType.Int)
            {
                int valueInUI;
                _paramSettingControlData_PMin.GetValue( out valueInUI );
                _data.DoDirectControl( "MinimumPressureLimit", valueInUI );
            }
            else if (_paramSettingControlData_PMin.NumericEditorData.NumericType == CalvetixNumericEditorData.EnumNumericType.Double)
            {
                double valueInUI;
                _paramSettingControlData_PMin.GetValue( out valueInUI );
                _data.DoDirectControl( "MinimumPressureLimit", valueInUI );
            }
            else
            {
                // Any other numeric type sends nothing and leaves the panel open.
                return;
            }

            _data.HideActionPanel();
        }

        private void MaximumPressureLimitParameterButton_Click()
        {
            _paramSettingControl.DataContext = _paramSettingControlData_PMax;
            // Same shared control as flow and minimum limit; only the editor data differs.
            _paramSettingControlData_PMax.Initialize( NamedStrings.DESC_MaximumPressureLimit, PressureUnit );
            _paramSettingControlData_PMax.MaxLength = MaxLength_PressureLimit;

            SetMaximumPressureLimitValueToSettingUI();

            _data.ShowActionPanel( _paramSettingControl );
        }

        /// <summary>
        /// Builds the maximum-limit range from the pressure description, raising the lower bound to
        /// the current minimum limit so the maximum cannot be set below it.
        /// </summary>
        private void SetMaximumPressureLimitValueToSettingUI()
        {
            object minValue;
            object maxValue;
            object currentValue;
            object unitValue;
            double tickFrequency;
            _data.GetPressureDescription( out minValue, out maxValue, out currentValue, out unitValue, out tickFrequency );

            if (minValue is int)
            {
                // Parses the displayed minimum limit; a null result, such as from the empty
                // offline string, is treated as 0.
                int? minValueInt = GetIntValue( MinimumPressureLimit );
                if (minValueInt == null)
                {
                    minValueInt = 0;
                }

                // Example: device minimum 0 and displayed minimum limit "5" give a lower bound of
                // 5; a displayed "" leaves the bound at 0.
                if ((int)minValue < minValueInt)
                {
                    minValue = minValueInt;
                }

                _paramSettingControlData_PMax.SetValue( MaximumPressureLimit, (int)minValue, (int)maxValue );
            }
            else if (minValue is double)
            {
                // The double path repeats the int path with 0.0 as the fallback and also passes
                // the tick frequency.
                double? minValueDouble = GetDoubleValue( MinimumPressureLimit );
                if (minValueDouble == null)
                {
                    minValueDouble = 0.0;
                }

                if ((double)minValue < minValueDouble)
                {
                    minValue = minValueDouble;
                }

                _paramSettingControlData_PMax.SetValue( MaximumPressureLimit, (double)minValue, (double)maxValue, tickFrequency );
            }
            else
            {
                // Unknown description types fall back to the full int range, as in the
                // minimum-limit case.
                _paramSettingControlData_PMax.SetValue( MaximumPressureLimit, int.MinValue, int.MaxValue );
            }
        }

        private void MaximumPressureLimitParameterOKButton_Click()
        {
            if (!_paramSettingControlData_PMax.IsValueValid)
            {
                return;
            }

            // Mirrors the minimum-limit OK handler, sending under the "MaximumPressureLimit" name.
            if (_paramSettingControlData_PMax.NumericEditorData.NumericType == CalvetixNumericEditorData.EnumNumericType.Int)
            {
                int valueInUI;
                _paramSettingControlData_PMax.GetValue( out valueInUI );
                _data.DoDirectControl( "MaximumPressureLimit", valueInUI );
            }
            else if (_paramSettingControlData_PMax.NumericEditorData.NumericType == CalvetixNumericEditorData.EnumNumericType.Double)
            {
                double valueInUI;
                _paramSettingControlData_PMax.GetValue( out valueInUI );
                _data.DoDirectControl( "MaximumPressureLimit", valueInUI );
            }
            else
            {
                return;
            }

            _data.HideActionPanel();
        }

        private void ConcentrationButton_Click()
        {
            // Initialize UI
            ConcControlData.InitializeConcSettingUI();

            // ConcControlData prepares its setting UI first so the panel shows current values.
            _data.ShowActionPanel( _concentrationSettingControl );
        }

        private void ConcentrationOKButton_Click()
        {
            double percentB;
            double percentC;
            double percentD;

            // ValidateValue returns the B, C and D percentages; a failed validation keeps the
            // panel open and sends nothing.
            if (!ConcControlData.ValidateValue( out percentB, out percentC, out percentD ))
            {
                return;
            }
            // Set resource.
            SetParameter_Conc( percentB, percentC, percentD );

            _data.HideActionPanel();
        }

        private void SetParameter_Conc( double percentB, double percentC, double percentD )
        {
            // Builds a "method" resource request whose properties depend on the pump model, then
            // sends it serialized through "SetProperty".
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "PercentB", percentB );

            // PercentB is always sent, PercentC for both quaternary component IDs, and PercentD
            // only for Quaternary_HighPressure; example: QuaternaryPump sends B and C, and the
            // given percentD is dropped.
            if (ComponentID == EnumComponentID.QuaternaryPump || ComponentID == EnumComponentID.Quaternary_HighPressure)
            {
                request.AddProperty( "PercentC", percentC );
            }

            if (ComponentID == EnumComponentID.Quaternary_HighPressure)
            {
                request.AddProperty( "PercentD", percentD );
            }

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        // Mixing %
        private void MixingPercentA_Click()
        {
            (_blendingSettingControl as UserControl).DataContext = SolventBlendingControlData[0].BlendingSettingControlData;
            // The shared blending control gets pump A's setting data just before Initialize, so
            // its panel reflects pump A alone.
            SolventBlendingControlData[0].Initialize();

            _data.ShowActionPanel( _blendingSettingControl );
        }

        // Mixing %
        private void MixingPercentAOKButton_Click()
        {
            double percentB;
            double percentC;
            double percentD;

            // Failed validation keeps the panel open; on success all three percentages go out
            // together.
            if (!SolventBlendingControlData[0].ValidateValue( out percentB, out percentC, out percentD ))
            {
                return;
            }
            // Set resource.
            SetParameter_BlendingA( percentB, percentC, percentD );

            _data.HideActionPanel();
        }

        private void SetParameter_BlendingA( double percentB, double percentC, double percentD )
        {
            // Unlike concentration, all three mixing percentages are sent whatever the component
            // ID, under names prefixed with pump A.
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "PumpA_MixingPercentB", percentB );
            request.AddProperty( "PumpA_MixingPercentC", percentC );
            request.AddProperty( "PumpA_MixingPercentD", percentD );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        private void MixingPercentB_Click()
        {
            (_blendingSettingControl as UserControl).DataContext = SolventBlendingControlData[1].BlendingSettingControlData;
            // Same flow as pump A, using the second blending entry.
            SolventBlendingControlData[1].Initialize();

            _data.ShowActionPanel( _blendingSettingControl );
        }

        // Mixing %
        private void MixingPercentBOKButton_Click()
        {
            double percentB;
            double percentC;
            double percentD;

            // Validates pump B's entry only; on failure the panel stays open.
            if (!SolventBlendingControlData[1].ValidateValue( out percentB, out percentC, out percentD ))
            {
                return;
            }
            // Set resource.
            SetParameter_BlendingB( percentB, percentC, percentD );

            _data.HideActionPanel();
        }

        private void SetParameter_BlendingB( double percentB, double percentC, double percentD )
        {
            // Sends pump B's three mixing percentages under PumpB-prefixed property names.
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "PumpB_MixingPercentB", percentB );
            request.AddProperty( "PumpB_MixingPercentC", percentC );
            request.AddProperty( "PumpB_MixingPercentD", percentD );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        private void MixingPercentC_Click()
        {
            (_blendingSettingControl as UserControl).DataContext = SolventBlendingControlData[2].BlendingSettingControlData;
            // Same flow as pump A, using the third blending entry.
            SolventBlendingControlData[2].Initialize();

            _data.ShowActionPanel( _blendingSettingControl );
        }

        // Mixing %
        private void MixingPercentCOKButton_Click()
        {
            double percentB;
            double percentC;
            double percentD;

            // Validates pump C's entry only; on failure the panel stays open.
            if (!SolventBlendingControlData[2].ValidateValue( out percentB, out percentC, out percentD ))
            {
                return;
            }
            // Set resource.
            SetParameter_BlendingC( percentB, percentC, percentD );

            _data.HideActionPanel();
        }

        private void SetParameter_BlendingC( double percentB, double percentC, double percentD )
        {
            // Sends pump C's three mixing percentages under PumpC-prefixed property names.
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "PumpC_MixingPercentB", percentB );
            request.AddProperty( "PumpC_MixingPercentC", percentC );
            request.AddProperty( "PumpC_MixingPercentD", percentD );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        private void ValvePositionA_Click()
        {
            // A missing valve entry makes the button do nothing.
            if (ValveControlData[0] == null)
            {
                return;
            }

            (_valveSettingControl as UserControl).DataContext = ValveControlData[0].ValveSettingControlData;
            // The shared valve control receives this pump's setting data before the UI is
            // initialized and shown.
            ValveControlData[0].InitializeValveSettingUI();

            _data.ShowActionPanel( _valveSettingControl );
        }

        private void ValvePositionAOKButton_Click()
        {
            // An invalid position keeps the panel open and sends nothing.
            if (!ValveControlData[0].IsValvePositionValid)
            {
                return;
            }

            // Combines the valve model and the position chosen in the panel into the string sent
            // as the SolenoidValveA property.
            string valveValueString = ValveValue.ToString( ValveControlData[0].SolenoidValveModel,
                                                           ValveControlData[0].ValvePositionInParamUI );
            SetParameter_ValveA( valveValueString );

            _data.HideActionPanel();
        }

        private void SetParameter_ValveA( string value )
        {
            // Wraps the valve string in a "method" resource request and sends it serialized
            // through "SetProperty".
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "SolenoidValveA", value );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        private void ValvePositionB_Click()
        {
            // Same guard and flow as pump A, for the second valve entry.
            if (ValveControlData[1] == null)
            {
                return;
            }

            (_valveSettingControl as UserControl).DataContext = ValveControlData[1].ValveSettingControlData;
            ValveControlData[1].InitializeValveSettingUI();

            _data.ShowActionPanel( _valveSettingControl );
        }

        private void ValvePositionBOKButton_Click()
        {
            // Validates the position chosen for valve B before sending.
            if (!ValveControlData[1].IsValvePositionValid)
            {
                return;
            }

            // Builds valve B's string from its model and chosen position.
            string valveValueString = ValveValue.ToString( ValveControlData[1].SolenoidValveModel,
                                                           ValveControlData[1].ValvePositionInParamUI );
            SetParameter_ValveB( valveValueString );

            _data.HideActionPanel();
        }

        private void SetParameter_ValveB( string value )
        {
            // Sends valve B's string as the SolenoidValveB property.
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "SolenoidValveB", value );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        private void ValvePositionC_Click()
        {
            // Same guard and flow as pump A, for the third valve entry.
            if (ValveControlData[2] == null)
            {
                return;
            }

            (_valveSettingControl as UserControl).DataContext = ValveControlData[2].ValveSettingControlData;
            ValveControlData[2].InitializeValveSettingUI();

            _data.ShowActionPanel( _valveSettingControl );
        }

        private void ValvePositionCOKButton_Click()
        {
            // Validates the position chosen for valve C before sending.
            if (!ValveControlData[2].IsValvePositionValid)
            {
                return;
            }

            // Builds valve C's string from its model and chosen position.
            string valveValueString = ValveValue.ToString( ValveControlData[2].SolenoidValveModel,
                                                           ValveControlData[2].ValvePositionInParamUI );
            SetParameter_ValveC( valveValueString );

            _data.HideActionPanel();
        }

        private void SetParameter_ValveC( string value )
        {
            // Sends valve C's string as the SolenoidValveC property.
            var request = new ResourceRequestHelper { ResourceID = "method" };
            request.AddProperty( "SolenoidValveC", value );

            _data.DoDirectControlCommand( "SetProperty", request.Serialize() );
        }

        // PumpOnOff
        private void PumpOnOffButton_Click()
        {
            // Toggles by the cached PumpOn flag, which changes only when the data object reports a
            // "PumpOn" change, so the button follows the last reported state rather than the last
            // click.
            if (PumpOn)
            {
                _data.DoCommand_PumpOff();
            }
            else
            {
                _data.DoCommand_PumpOn();
            }
        }
        #endregion
    }
}
