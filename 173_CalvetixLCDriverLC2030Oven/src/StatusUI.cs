/*
 * Hosts the oven status screen. The constructor binds one StatusUIData object to the screen and to
 * six tiles: normal, simple and detail, each in portrait and landscape. The tiles call back into
 * the internal click handlers. Each handler that acts first requires direct control to be allowed,
 * then fills a settings control that is created on first use and shows it with an apply callback.
 * Those callbacks serialize a request through its shared serializer and pass the XML to
 * DoDirectControlCommand. Oven temperature is instead wrapped by ControlRequestHelper and fired as
 * a request. Oven on and off run actions looked up on the parent tile.
 */
#undef UseMethodChecker
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.CBM20A.IntegratedBaseUI.ParamUI;
using Calvetix.LCDriver.LC2030.Oven.ParamUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBase;

using Calvetix.LCDriver.LC2030.Oven.Tiles;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// Oven用のStatus画面
    /// </summary>
    public class StatusUI : StatusBaseUI
    {
        public StatusUI()
        {
            InitializeComponent();

            // The screen and every tile share this one _data object, so one update appears in
            // whichever tile is showing.
            BindingSource = _data;

            InitializeTile();
        }

        private void InitializeTile()
        {
            // Runs before the tile fields below are overwritten with new instances.
            OnTileDisposed();

            // for Portrait tiles
            OvenNormalTile normal = new OvenNormalTile();
            OvenSimpleTile simple = new OvenSimpleTile();
            OvenDetailTile detail = new OvenDetailTile();

            // for Landscape tiles
            L_OvenNormalTile normalL = new L_OvenNormalTile();
            L_OvenSimpleTile simpleL = new L_OvenSimpleTile();
            L_OvenDetailTile detailL = new L_OvenDetailTile();

            // set source
            normal.BindingSource.DataSource = _data;
            simple.BindingSource.DataSource = _data;
            detail.BindingSource.DataSource = _data;
            normalL.BindingSource.DataSource = _data;
            simpleL.BindingSource.DataSource = _data;
            detailL.BindingSource.DataSource = _data;

            // set statusUI
            normal.SetStatusUI(this);
            simple.SetStatusUI(this);
            detail.SetStatusUI(this);
            normalL.SetStatusUI(this);
            simpleL.SetStatusUI(this);
            detailL.SetStatusUI(this);

            // assign for Portrait tiles
            _simple = simple;
            _normal = normal;
            _detail = detail;

            // assign for Landscape tiles
            _simpleL = simpleL;
            _normalL = normalL;
            _detailL = detailL;

            // Raised only after all six tile fields are assigned and bound, so whichever tile
            // becomes current is already wired.
            OnCurrentTileChanged();
        }

        #region ParamDelegateForTiles
        #region ParameterDelegate for Tile
        internal void paramOvenTemp_Click()
        {
            // Checked first, so no settings control is created or shown while direct control is
            // not allowed.
            if (_data.CanDirectControl == false)
            {
                return;
            }

            // The control is created once and reused. Its values are refreshed before each show,
            // so stale input from an earlier opening is replaced.
            if (_ovenSettingUI == null)
            {
                _ovenSettingUI = new OvenSettingControl();
            }

            // 値の設定
            SetOvenTemperatureParameterValue();

            // ParamUIの表示
            ShowParamUI(_ovenSettingUI);
        }

        internal void paramMaxTemp_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }
            // The callback is reassigned on every click, before the values are filled and the
            // control is shown.
            _paramSettingUI.UpdateParameter = DoSetMaximumTemperature;

            // 値の設定
            SetMaximumTemperatureLimitValue();

            // ParamUIの表示
            ShowParamUI(_paramSettingUI);
        }

        internal void valveControl_Column_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }

            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ValveSettingControl();
            }

            // 値の設定
            _valveSettingUI.UseColumnSettings = _data.UseColumnSettings;
            _valveSettingUI.Column1_Nickname = _data.Column1NickName;
            _valveSettingUI.Column2_Nickname = _data.Column2NickName;
            _valveSettingUI.Column3_Nickname = _data.Column3NickName;
            _valveSettingUI.Column4_Nickname = _data.Column4NickName;
            _valveSettingUI.Column5_Nickname = _data.Column5NickName;
            _valveSettingUI.Column6_Nickname = _data.Column6NickName;

            _valveSettingUI.ValveType = _data.ValveType;
            // The control gets the raw position number. DoSetValvePosition turns the edited number
            // back into an enum name.
            _valveSettingUI.ValvePosition = _data.ValvePosition;

            _valveSettingUI.DoSetParamHandle = DoSetValvePosition;

            // ParamUIの表示
            ShowParamUI(_valveSettingUI);
        }

        internal void valveControl_ValveR_Click()
        {
        }

        internal void statusOvenOn_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            // Sends the opposite of the last reported OvenOn state. If the state reads on, Off is
            // sent; otherwise On is sent.
            if (_data.OvenOn == true)
            {
                DoCommandOvenOff();
            }
            else
            {
                DoCommandOvenOn();
            }
        }
        #endregion ParameterDelegate for Tile
        #endregion ParamDelegateForTiles

        /// <summary>
        /// Oven温度設定用ParamUI用Control
        /// </summary>
        private OvenSettingControl _ovenSettingUI;
        private ValveSettingControl _valveSettingUI;

        /// <summary>
        /// Oven温度設定用のParamUIに値を設定します。
        /// </summary>
        private void SetOvenTemperatureParameterValue()
        {
            // Model is reset to the enum's default value, its zero value, every time the control
            // is filled.
            _ovenSettingUI.Model = default(EnumOvenType);
            _ovenSettingUI.UseTemperatureControl = _data.UseTemperatureControl;
            // The cast truncates toward zero, so a set value of 40.7 shows as 40.
            _ovenSettingUI.OvenTemperature = (int)_data.OvenTempCtrl_Value;

            // リソースから上下限値を取得するため、リソースマネージャから下限値および上限値の取得
            int minimum = 0;
            int maximum = 0;
            double step = 0;
            string unit = "";

            // Minimum, maximum and step come from the resource description for Temperature, not
            // from properties of the data.
            _data.GetResourceDescription("Temperature", out minimum, out maximum, out step, out unit);

            _ovenSettingUI.SetLimitValue(minimum, maximum, step);
            // Sets the apply callback, so DoSetOvenTemperature reads this control's values when
            // the user confirms.
            _ovenSettingUI.DoSetParamHandle = DoSetOvenTemperature;
        }

        /// <summary>
        /// Oven温度指定を発行します。
        /// </summary>
        /// <returns>指定の発行に成功した場合はtrue、そうでない場合はfalse</returns>
        private bool DoSetOvenTemperature()
        {
            // Returns false and sends nothing when the entered value fails the control's
            // validation.
            if (_ovenSettingUI.IsValueValid == false)
            {
                return false;
            }
            // 指定値をもとに温度指定コマンド発行
            SetTemperatureControl(_ovenSettingUI.UseTemperatureControl,
                _ovenSettingUI.OvenTemperature);

            return true;
        }
 
        #region ExecuteCommand
        #region Handle for SetOvenTemperature
        /// <summary>
        /// 最大温度設定
        /// </summary>
        private bool DoSetMaximumTemperature() 
        {
            // Returns false and sends nothing when the entered value fails validation.
            if (_paramSettingUI.IsValueValid == false)
            {
                return false;
            }

            int value = 0;
            _paramSettingUI.GetValue(out value);

            SetMaxTempRequest request = new SetMaxTempRequest();
            request.MaxTemp = value;

            XmlSerializer serializer = SetMaxTempRequest.Serializer;

            System.IO.StringWriter sw = new System.IO.StringWriter();
            // Serializes the request to an XML string in memory. That string is the payload sent
            // with the SetMaximumTemperature command name.
            serializer.Serialize(sw, request);

            // Passes back the result of DoDirectControlCommand, so the settings control learns
            // whether the command succeeded.
            return DoDirectControlCommand(
                EnumActionCommand.SetMaximumTemperature.ToString(), sw.ToString());
        }

        /// <summary>
        /// Oven停止
        /// </summary>
        private void DoCommandOvenOff()
        {
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action = null;
            // Without a parent tile, action stays null and the method returns with no effect.
            if (_parentTile != null)
            {
                _parentTile.GetAction(EnumActionType.OvenOff, out action);
            }
            if (action == null)
            {
                return;
            }
            // The action must also implement IUCGenericItemAction and be enabled. If either check
            // fails, nothing runs and no error is raised.
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction unit = action as
                Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;
            if (unit == null)
            {
                return;
            }
            if (unit.Enabled == false)
            {
                return;
            }
            unit.Execute();
         }

        /// <summary>
        /// Oven開始
        /// </summary>
        private void DoCommandOvenOn()
        {
            // Uses the same lookup and checks as DoCommandOvenOff, with OvenOn as the action type.
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action = null;
            if (_parentTile != null)
            {
                _parentTile.GetAction(EnumActionType.OvenOn, out action);
            }
            if (action == null)
            {
                return;
            }
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction unit = action as
                Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;
            if (unit == null)
            {
                return;
            }
            if (unit.Enabled == false)
            {
                return;
            }
            unit.Execute();
        }

        /// <summary>
        /// 温度制御機能の使用の有無および設定温度を指定
        /// </summary>
        /// <param name="useTemperatureControl">温度制御機能を使用か否か</param>
        /// <param name="temperature">温度</param>
        private void SetTemperatureControl(bool useTemperatureControl, double temperature)
        {
            SetOvenTempRequest request = new SetOvenTempRequest();
            request.UseTemperatureControl = useTemperatureControl;
            request.OvenTemp = temperature;

            XmlSerializer serializer = SetOvenTempRequest.Serializer;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            serializer.Serialize(sw, request);

            // Unlike the maximum temperature and valve requests, this one wraps the XML into a
            // full request string here and fires it. No result goes back to the caller.
            string strRequest = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.SetOvenTemperature.ToString(), sw.ToString());

            FireRequestResponse(strRequest);
        }
        #endregion Handle for SetOvenTemperature

        #region Handle for SetValvePosition
        private bool DoSetValvePosition()
        {
            // バルブ位置など
            Int32 valvePosition = _valveSettingUI.ValvePosition;
            String strValvePosition = "";
            // Only a number defined in EnumValvePosition becomes its member name. Any other number
            // leaves strValvePosition empty, and a request with an empty ValvePosition is still
            // serialized and sent.
            if (Enum.IsDefined(typeof(MethodData.EnumValvePosition), valvePosition) == true)
            {
                strValvePosition = ((MethodData.EnumValvePosition)valvePosition).ToString();
            }

            SetValvePositionRequest request = new SetValvePositionRequest();
            request.ValvePosition = strValvePosition;

            XmlSerializer serializer = SetValvePositionRequest.Serializer;

            System.IO.StringWriter sw = new System.IO.StringWriter();
            serializer.Serialize(sw, request);

            return DoDirectControlCommand(
                EnumActionCommand.SetValvePosition.ToString(), sw.ToString());
        }
        #endregion Handle for SetValvePosition
        #endregion ExecuteCommand


        #region SetTileValue
        /// <summary>
        /// 最大温度設定
        /// </summary>
        private void SetMaximumTemperatureLimitValue()
        {
            int minimum = 0;
            int maximum = 0;
            double step = 0;
            string unit = "";

            _data.GetResourceDescription("MaximumTemperatureLimit", out minimum, out maximum, out step, out unit);
            // The label text comes from this screen's own resources under the
            // MaximumTemperatureLimit key. The limits come separately from the data's resource
            // description.
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusUI));

            _paramSettingUI.Initialize(resources.GetString("MaximumTemperatureLimit"), unit);
            // Shows the current MaxTemp bounded by the minimum and maximum from the resource
            // description.
            _paramSettingUI.SetValue(_data.MaxTemp, minimum, maximum);
        }
        #endregion SetTileValue
        #region Resource
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true. The base call always
            // follows, so the base class can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }
        #endregion Resource
        #region Data
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor binds it and
        /// builds the tiles.
        /// </summary>
        private StatusUIData _data = new StatusUIData();
        #endregion Data
    }
}
