/*
 * Pump status control that shows pump state and lets the user change pump settings. A single
 * StatusUIData object is the binding source for this control and for six tiles created at
 * construction, and the internal click handlers open settings dialogs filled from that data. Each
 * handler first checks that direct control is allowed, creates its dialog once and reuses it,
 * loads current values and wires the dialog's apply delegate to a method here. That method reads
 * the dialog and either serializes a request object to XML and sends it as a named direct-control
 * command, or sends a parameter ID and value through DoDirectControl. Pump on and off instead run
 * an action looked up on the parent tile.
 */
namespace Calvetix.LCDriver.LC2030.Pump
{
    #region Using Directives



    #endregion Using Directives

    /// <summary>
    /// LC-2030C Pump UI
    /// </summary>
    public class StatusUI : Calvetix.LCDriver.LC2030.IntegratedBaseUI.StatusBaseUI
    {
        #region Fields

        /// <summary>
        /// Parameter ID: OperationMode
        /// </summary>
        private static readonly string ParamID_PumpMode = "OperationMode";

        /// <summary>
        /// Parameter ID: Channel
        /// </summary>
        private static readonly string ParamID_FlowLine = "Channel";

        /// <summary>
        /// Data
        /// </summary>
        private StatusUIData _data = new StatusUIData();

        // パラメータ設定画面
        private ParamUI.PumpModeSettingControl _pumpModeUI = null;

        /// <summary>
        /// 条件設定ダイアログ
        /// </summary>
        private ParamUI.ConcSettingControl _concSettingUI = null;

        /// <summary>
        /// パラメータ設定ダイアログ: グラジエントバルブ
        /// </summary>
        private ParamUI.MobilePhaseGradSettingControl _gradValveSettingUI = null;

        /// <summary>
        /// パラメータ設定ダイアログ: アイソクラティックバルブ
        /// </summary>
        private ParamUI.MobilePhaseIsoSettingControl _isoValveSettingUI = null;

        /// <summary>
        /// パラメータ設定ダイアログ: Flow Line
        /// </summary>
        private ParamUI.FlowLineSettingsControl _flowLineSettingsUI = null;

        /// <summary>
        /// Designer components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructor & Destructor

        /// <summary>
        /// The order matters: the designer container is built first, then _data becomes the binding
        /// source, and only then are the tiles created and bound to that same _data instance.
        /// </summary>
        public StatusUI()
        {
            InitializeComponent();

            this.BindingSource = _data;
            InitializeTile();
        }

        /// <summary>
        /// 実行可能なタイルを作成する。
        /// </summary>
        private void InitializeTile()
        {
            // Runs the tile-disposal hook before the six tile fields are overwritten below.
            this.OnTileDisposed();

            // Three tile layouts, each in a plain and an L_ variant, giving six tiles in all.
            var normal = new Tiles.QgeNormalTile();
            var simple = new Tiles.QgeSimpleTile();
            var detail = new Tiles.QgeDetailTile();
            var normal_L = new Tiles.L_QgeNormalTile();
            var simple_L = new Tiles.L_QgeSimpleTile();
            var detail_L = new Tiles.L_QgeDetailTile();

            // Every tile is bound to the same _data object, so all layouts read one shared state;
            // replacing _data after this point would leave the tiles bound to the old instance.
            normal.BindingSource.DataSource = _data;
            simple.BindingSource.DataSource = _data;
            detail.BindingSource.DataSource = _data;
            normal_L.BindingSource.DataSource = _data;
            simple_L.BindingSource.DataSource = _data;
            detail_L.BindingSource.DataSource = _data;

            // Gives each tile a reference back to this control.
            normal.SetStatusUI(this);
            simple.SetStatusUI(this);
            detail.SetStatusUI(this);
            normal_L.SetStatusUI(this);
            simple_L.SetStatusUI(this);
            detail_L.SetStatusUI(this);

            // The tile fields are assigned before OnCurrentTileChanged is called, so that call
            // sees the newly created tiles.
            _simple = simple;
            _normal = normal;
            _detail = detail;
            _simpleL = simple_L;
            _normalL = normal_L;
            _detailL = detail_L;

            this.OnCurrentTileChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on an explicit
            // dispose, not from a finalizer, then the base releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor & Destructor

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion Component Designer generated code

        #region Event handlers (Enhanced UI)

        /// <summary>
        /// Opens the numeric dialog for the flow rate; the click is ignored when direct control is
        /// not allowed.
        /// </summary>
        internal void flow_Click111()
        {
            if (!_data.CanDirectControl)
            {
                return;
            }

            // _paramSettingUI is shared by the flow, minimum-pressure and maximum-pressure
            // handlers. It is created once, and its UpdateParameter delegate is reassigned on
            // every click; without that, applying would run whichever setter was wired last.
            if (_paramSettingUI == null)
            {
                _paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
            }

            // Flow wires its setter here, whereas the pressure handlers have it wired inside
            // SetParameterValue, because their setter depends on the range type.
            _paramSettingUI.UpdateParameter = paramSetting_Flow_DoSetParam;

            this.SetFlowParameterValue();
            ShowParamUI(_paramSettingUI);
        }

        /// <summary>
        /// Opens the shared dialog for the minimum pressure limit, labelled with the data's
        /// pressure unit; SetParameterValue then picks the range and the int or double setter.
        /// </summary>
        internal void PMin_Click111()
        {
            if (!_data.CanDirectControl)
            {
                return;
            }

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
            }

            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_MinimumPressureLimit, _data.PressureUnit);

            this.SetParameterValue(isMaximum: false);
            ShowParamUI(_paramSettingUI);
        }

        /// <summary>
        /// Same as the minimum handler, but for the maximum limit, whose lower bound is tied to the
        /// current minimum.
        /// </summary>
        internal void PMax_Click111()
        {
            if (!_data.CanDirectControl)
            {
                return;
            }

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
            }

            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_MaximumPressureLimit, _data.PressureUnit);

            this.SetParameterValue(isMaximum: true);
            ShowParamUI(_paramSettingUI);
        }

        /// <summary>
        /// Toggles the pump from the current PumpOn state. Both directions go through actions on
        /// the parent tile, not through a serialized command.
        /// </summary>
        internal void statusPumpOn_Click()
        {
            if (!_data.CanDirectControl)
            {
                return;
            }

            if (_data.PumpOn)
            {
                this.DoCommand_PumpOff();
            }
            else
            {
                this.DoCommand_PumpOn();
            }
        }

        /// <summary>
        /// Opens the concentration dialog, created on first use and reloaded from _data on every
        /// click.
        /// </summary>
        internal void concControl_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }

            if (_concSettingUI == null)
            {
                _concSettingUI = new Calvetix.LCDriver.LC2030.Pump.ParamUI.ConcSettingControl();
            }

            SetConcParameters();
            ShowParamUI(_concSettingUI);
        }

        /// <summary>
        /// Besides direct control, a solenoid valve model is required; with
        /// EnumSolenoidValveModel.None the click is ignored. The isocratic handler below has no
        /// such check.
        /// </summary>
        internal void GradValveControl_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }

            if (_data.ValveType == CommonData.EnumSolenoidValveModel.None)
            {
                return;
            }

            if (_gradValveSettingUI == null)
            {
                _gradValveSettingUI = new Calvetix.LCDriver.LC2030.Pump.ParamUI.MobilePhaseGradSettingControl();
            }

            SetGradValveParameters();
            ShowParamUI(_gradValveSettingUI);
        }

        internal void IsoValveControl_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }

            if (_isoValveSettingUI == null)
            {
                _isoValveSettingUI = new Calvetix.LCDriver.LC2030.Pump.ParamUI.MobilePhaseIsoSettingControl();
            }

            SetIsoValveParameters();
            ShowParamUI(_isoValveSettingUI);
        }

        /// <summary>
        /// Pump mode needs the stricter CanDirectControlAndParameterEditable flag, not just
        /// CanDirectControl.
        /// </summary>
        internal void statusPumpMode_Click()
        {
            if (_data.CanDirectControlAndParameterEditable == false)
            {
                return;
            }

            if (_pumpModeUI == null)
            {
                _pumpModeUI = new Calvetix.LCDriver.LC2030.Pump.ParamUI.PumpModeSettingControl();
            }

            SetPumpModeParameterValue();
            ShowParamUI(_pumpModeUI);
        }

        /// <summary>
        /// Like the pump-mode handler, this requires CanDirectControlAndParameterEditable.
        /// </summary>
        internal void flowLineControl_Click()
        {
            if (_data.CanDirectControlAndParameterEditable == false)
            {
                return;
            }

            if (_flowLineSettingsUI == null)
            {
                _flowLineSettingsUI = new ParamUI.FlowLineSettingsControl();
            }

            SetFlowLine();
            ShowParamUI(_flowLineSettingsUI);
        }

        #endregion Event handlers (Enhanced UI)

        #region set parameter UI

        /// <summary>
        /// フロー
        /// </summary>
        private void SetFlowParameterValue()
        {
            // Get flow range
            double min, max, step;
            string unit;
            // The range, step and unit come from _data. The dialog is initialised with the unit
            // first, then given the current flow, bounded to min..max and moved in units of step.
            _data.GetFlowDescription(out min, out max, out step, out unit);

            // Display current value
            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_Flow, unit);
            _paramSettingUI.SetValue(_data.Flow, min, max, step);
        }

        /// <summary>
        /// Get minimum/maximum pressure limit and its increment/decrement, and set to ParamSettingUI.
        /// </summary>
        /// <param name="isMaximum"></param>
        private void SetParameterValue(bool isMaximum)
        {
            // The pressure range arrives as object because it may be int or double. The runtime
            // type of minimum chooses both the SetValue overload and the setter wired to the
            // dialog, so the value read back on apply has the matching type.
            object minimum;
            object maximum;
            object currentMin;
            object currentMax;
            double step;

            // Get Maximum pressure limit
            _data.GetPressureDescription(out minimum, out maximum, out currentMin, out currentMax, out step);

            // Display current value
            if (isMaximum)
            {// Maximum: lower bound is raised to the current minimum limit
                // Example: with a range of 0 to 40 and MinimumPressureLimit "5", the dialog offers
                // 5 to 40; unparsable text parses as 0 and leaves the lower bound at 0.
                if (minimum is int)
                {
                    int min = this.ParseIntValue(_data.MinimumPressureLimit);
                    if ((int)minimum < min)
                        minimum = min;
                    _paramSettingUI.SetValue(_data.MaximumPressureLimit, (int)minimum, (int)maximum);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetIntParam;
                }
                else if (minimum is double)
                {
                    double min = this.ParseDoubleValue(_data.MinimumPressureLimit);
                    if ((double)minimum < min)
                        minimum = min;
                    _paramSettingUI.SetValue(_data.MaximumPressureLimit, (double)minimum, (double)maximum, step);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetDoubleParam;
                }
                else
                {
                    // When the range is neither int nor double, the dialog gets the whole int
                    // range and the int setter.
                    _paramSettingUI.SetValue(_data.MaximumPressureLimit, int.MinValue, int.MaxValue);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetIntParam;
                }
            }
            else
            {// Minimum: current range
                // The minimum dialog uses currentMin and currentMax instead of minimum and
                // maximum. Only minimum's type is tested, so both current values must have that
                // same type for the casts to succeed.
                if (minimum is int)
                {
                    _paramSettingUI.SetValue(_data.MinimumPressureLimit, (int)currentMin, (int)currentMax);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetIntParam;
                }
                else if (minimum is double)
                {
                    _paramSettingUI.SetValue(_data.MinimumPressureLimit, (double)currentMin, (double)currentMax, step);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetDoubleParam;
                }
                else
                {
                    _paramSettingUI.SetValue(_data.MinimumPressureLimit, int.MinValue, int.MaxValue);
                    _paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetIntParam;
                }
            }
        }

        /// <summary>
        /// パラメータ設定: Pump Mode
        /// </summary>
        private void SetPumpModeParameterValue()
        {
            // Loads the current gradient or isocratic choice and wires DoSetPumpMode as the apply
            // handler.
            _pumpModeUI.IsGradient = _data.IsGradient;
            _pumpModeUI.DoSetParamHandle = this.DoSetPumpMode;
        }

        /// <summary>
        /// 条件設定ダイアログに見やすい単位でパラメータをセットし、
        /// 派生クラスに用意した条件設定処理メソッドをデリゲートにセットします｡
        /// </summary>
        private void SetConcParameters()
        {
            // Only the B, C and D percentages are loaded into the dialog.
            _concSettingUI.PercentB = _data.PercentB;
            _concSettingUI.PercentC = _data.PercentC;
            _concSettingUI.PercentD = _data.PercentD;
            _concSettingUI.DoSetParamHandle = this.DoSetConc;
        }

        private void SetGradValveParameters()
        {
            // Gives the dialog the available ports, the valve model and the port each of the three
            // valves is connected to, before the current positions are set below.
            _gradValveSettingUI.SetConfiguration(
              _data.IsAvailablePortA2,  //Port A available 
              _data.IsAvailablePortB2,  //Port B available
              _data.IsAvailablePortC2,  //Port C available
              _data.IsAvailablePortD2,  //Port D available 
              _data.ValveType,          //Valve Model
              _data.Valve1_ConnectedPort, //Valve 1 position 
              _data.Valve2_ConnectedPort, //Valve 2 position 
              _data.Valve3_ConnectedPort); //Valve 3 position 

            // Current mobile-phase port and valve position from _data.
            _gradValveSettingUI.SetValvePosition(
              _data.PortPosition,
              _data.ValvePosition);

            //Assign method to do set value 
            _gradValveSettingUI.DoSetParamHandle = this.DoSetGradValve;
        }

        private void SetIsoValveParameters()
        {
            // Same configuration and positions as the gradient dialog; applying runs DoSetIsoValve
            // instead.
            _isoValveSettingUI.SetConfiguration(
                _data.IsAvailablePortA2
              , _data.IsAvailablePortB2
              , _data.IsAvailablePortC2
              , _data.IsAvailablePortD2
              , _data.ValveType
              , _data.Valve1_ConnectedPort
              , _data.Valve2_ConnectedPort
              , _data.Valve3_ConnectedPort);

            _isoValveSettingUI.SetValvePosition(
              _data.PortPosition,
              _data.ValvePosition);

            _isoValveSettingUI.DoSetParamHandle = this.DoSetIsoValve;
        }

        private void SetFlowLine()
        {
            _flowLineSettingsUI.SetFlowLineInfo(
                _data.FlowLineName1,
                _data.FlowLineName2,
                _data.MixerVolume1,
                _data.MixerVolume2);

            // 現在の流路を反映
            int selected = 0;
            // Maps the enum to the dialog's zero-based index: Line1 gives 0 and Line2 gives 1. Any
            // other value keeps the default 0.
            switch (_data.FlowLine)
            {
                case LC2030.Pump.StatusUIData.EnumFlowLine.Line1:
                    selected = 0;
                    break;

                case LC2030.Pump.StatusUIData.EnumFlowLine.Line2:
                    selected = 1;
                    break;
            }

            _flowLineSettingsUI.SelectedLine = selected;
            _flowLineSettingsUI.DoSetParamHandle = this.DoSetFlowLine;
        }

        #endregion set parameter UI

        #region DoSetParam

        /// <summary>
        /// Returns false without sending anything when the dialog's value is invalid. Otherwise it
        /// wraps the flow in a SetFlowRequest, serializes it to XML text and returns the result of
        /// sending it as the SetFlow command.
        /// </summary>
        private bool paramSetting_Flow_DoSetParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            double flow = 0d;
            _paramSettingUI.GetValue(out flow);
            
            SetFlowRequest request = new SetFlowRequest();
            request.FlowValue = flow;
            // Uses the request type's static XmlSerializer; the StringWriter collects the XML, and
            // writer.ToString() becomes the command payload.
            System.Xml.Serialization.XmlSerializer serializer = SetFlowRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            return this.DoDirectControlCommand(
                EnumActionCommand.SetFlow.ToString(),
                writer.ToString());

        }

        private void DoCommand_PumpOn()
        {
            // Looks up the PumpOn action on the parent tile and executes it. It returns quietly if
            // there is no parent tile, no action, an item that is not an IUCGenericItemAction, or
            // a disabled action.
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase iUCGenericItemBase = null;
            if(_parentTile != null)
            _parentTile.GetAction(CommonData.EnumActionType.PumpOn,out iUCGenericItemBase);

            if (iUCGenericItemBase == null)
                return;
            var iUCGenericItemActionNullable = (iUCGenericItemBase as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction);

            if(iUCGenericItemActionNullable == null)
                return;


            if(iUCGenericItemActionNullable.Enabled == false)
                return;
                
            iUCGenericItemActionNullable.Execute();
        }

        /// <summary>
        /// Mirror of DoCommand_PumpOn for the PumpOff action, with the same silent early exits.
        /// </summary>
        private void DoCommand_PumpOff()
        {
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase iUCGenericItemBase = null;
            if (_parentTile != null)
                _parentTile.GetAction(CommonData.EnumActionType.PumpOff, out iUCGenericItemBase);

            if (iUCGenericItemBase == null)
                return;
            var iUCGenericItemActionNullable = (iUCGenericItemBase as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction);

            if (iUCGenericItemActionNullable == null)
                return;


            if (iUCGenericItemActionNullable.Enabled == false)
                return;
            
            iUCGenericItemActionNullable.Execute();
        }

        /// <summary>
        /// Int variant of the minimum-pressure setter, wired when the range type is int. It sends
        /// SetMinimunPressure and returns that result, or false for an invalid value.
        /// </summary>
        private bool paramSetting_PMin_DoSetIntParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            int value = 0;
            _paramSettingUI.GetValue(out value);


            SetMinimumPressureRequest request = new SetMinimumPressureRequest();
            request.MinimumPressureLimit = value;
            System.Xml.Serialization.XmlSerializer serializer = SetMinimumPressureRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            return this.DoDirectControlCommand(
                EnumActionCommand.SetMinimunPressure.ToString(),
                writer.ToString());
        }

        /// <summary>
        /// Double variant of the minimum setter; it differs from the int one only in reading a
        /// double from the dialog.
        /// </summary>
        private bool paramSetting_PMin_DoSetDoubleParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            double value = 0d;
            _paramSettingUI.GetValue(out value);
            

            SetMinimumPressureRequest request = new SetMinimumPressureRequest();
            request.MinimumPressureLimit = value;
            System.Xml.Serialization.XmlSerializer serializer = SetMinimumPressureRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            return this.DoDirectControlCommand(
                EnumActionCommand.SetMinimunPressure.ToString(),
                writer.ToString());
        }

        /// <summary>
        /// Int variant of the maximum-pressure setter; it sends SetMaximumPressure and returns the
        /// send result, or false when the value is invalid.
        /// </summary>
        private bool paramSetting_PMax_DoSetIntParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            int value = 0;
            _paramSettingUI.GetValue(out value);
            

            SetMaximumPressureRequest request = new SetMaximumPressureRequest();
            request.MaximumPressureLimit = value;
            System.Xml.Serialization.XmlSerializer serializer = SetMaximumPressureRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            return this.DoDirectControlCommand(
                EnumActionCommand.SetMaximumPressure.ToString(),
                writer.ToString());
        }

        /// <summary>
        /// Double variant of the maximum setter, wired when the range type is double.
        /// </summary>
        private bool paramSetting_PMax_DoSetDoubleParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            double value = 0d;
            _paramSettingUI.GetValue(out value);
            

            SetMaximumPressureRequest request = new SetMaximumPressureRequest();
            request.MaximumPressureLimit = value;
            System.Xml.Serialization.XmlSerializer serializer = SetMaximumPressureRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            return this.DoDirectControlCommand(
                EnumActionCommand.SetMaximumPressure.ToString(),
                writer.ToString());
        }

        /// <summary>
        /// The operation-mode text comes from _data for the chosen gradient flag and is sent under
        /// ParamID_PumpMode. The method returns true whatever the send does.
        /// </summary>
        private bool DoSetPumpMode()
        {
            //ユーザーが選んだ運転モードと値を取得
            bool isGradient = _pumpModeUI.IsGradient;

            //ユーザーが選んだ運転モードと値を渡して、パラメータ値の文字列を作る
            string operationMode = _data.CreateOperationModeValue(isGradient);

            this.DoDirectControl(ParamID_PumpMode, operationMode);

            return true;
        }

        /// <summary>
        /// Reads the three percentages from the dialog and returns true; the result of the send is
        /// not checked.
        /// </summary>
        private bool DoSetConc()
        {
            double percentB = _concSettingUI.PercentB;
            double percentC = _concSettingUI.PercentC;
            double percentD = _concSettingUI.PercentD;

            SetParameter_Conc(percentB, percentC, percentD);

            return true;
        }

        /// <summary>
        /// Reads the selected mobile-phase port and each port's valve position as strings, and
        /// sends them together as one SetValve command.
        /// </summary>
        private bool DoSetGradValve()
        {
            string port;
            string portA;
            string portB;
            string portC;
            string portD;
            _gradValveSettingUI.GetValvePosition(out port, out portA, out portB, out portC, out portD);

            SetParameter_Valve(port, portA, portB, portC, portD);

            return true;
        }

        /// <summary>
        /// Same as DoSetGradValve, but reads from the isocratic dialog.
        /// </summary>
        private bool DoSetIsoValve()
        {
            string port;
            string portA;
            string portB;
            string portC;
            string portD;
            _isoValveSettingUI.GetValvePosition(out port, out portA, out portB, out portC, out portD);

            SetParameter_Valve(port, portA, portB, portC, portD);

            return true;
        }

        /// <summary>
        /// Sends the dialog's zero-based SelectedLine index under the Channel parameter ID and
        /// returns true.
        /// </summary>
        private bool DoSetFlowLine()
        {
            this.DoDirectControl( ParamID_FlowLine, _flowLineSettingsUI.SelectedLine );

            return true;
        }
        #endregion DoSetParam

        #region Set Parameter

        /// <summary>
        /// Percentages are copied into the request only in gradient mode; otherwise the request is
        /// serialized with the values SetConcRequest starts with. The command's result is
        /// discarded.
        /// </summary>
        private void SetParameter_Conc(double percentB, double percentC, double percentD)
        {
            SetConcRequest request = new SetConcRequest();
            
            if (_data.IsGradient)
            {
                request.PercentB = percentB;
                request.PercentC = percentC;
                request.PercentD = percentD;
            }

            System.Xml.Serialization.XmlSerializer serializer = SetConcRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            this.DoDirectControlCommand(
                EnumActionCommand.SetConc.ToString(),
                writer.ToString());
        }

        /// <summary>
        /// Copies the five strings into a SetValveRequest, serializes it and sends SetValve,
        /// ignoring the result.
        /// </summary>
        private void SetParameter_Valve(string port, string portA, string portB, string portC, string portD)
        {
            SetValveRequest request = new SetValveRequest();
            request.MobilePhasePort = port;
            request.PortA_ValvePosition = portA;
            request.PortB_ValvePosition = portB;
            request.PortC_ValvePosition = portC;
            request.PortD_ValvePosition = portD;

            System.Xml.Serialization.XmlSerializer serializer = SetValveRequest.Serializer;
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, request);

            this.DoDirectControlCommand(
                EnumActionCommand.SetValve.ToString(),
                writer.ToString());
        }
        #endregion Set Parameter

        #region private function

        /// <summary>
        /// Returns 0 for null, empty or unparsable text. double.TryParse uses the current culture's
        /// number format here, so the same text can parse differently by locale.
        /// </summary>
        private double ParseDoubleValue(string text)
        {
            double value = 0d;
            if (double.TryParse(text, out value) == false)
                value = 0d;
            return value;
        }

        /// <summary>
        /// Same fallback for integers: "12" gives 12, while "12.5" or a number outside the int
        /// range gives 0.
        /// </summary>
        private int ParseIntValue(string text)
        {
            int value = 0;
            if (int.TryParse(text, out value) == false)
                value = 0;
            return value;
        }
        #endregion private function

    }
}
