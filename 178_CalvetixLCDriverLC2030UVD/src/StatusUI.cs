/*
 * Builds the UV detector status screen. The constructor binds one StatusUIData to the base class
 * and to two tall detail tiles, and the tiles call back into the internal click handlers. Each
 * handler does nothing unless the data reports CanDirectControl; otherwise it sends a
 * direct-control parameter or command. Cell temperature and wavelength edits go through one reused
 * ParamSettingUI. _paramChannel records which value is being edited, so DoSetParameter, called
 * when the input is confirmed, knows whether to send a cell temperature or a SetWavelength
 * request.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.UVD.Tiles;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// UV検出器用のStatus画面
    /// </summary>
    public class StatusUI : StatusBaseUI
    {
        public StatusUI()
        {
            InitializeComponent();

            BindingSource = _data;

            InitializeTile();
        }

        private void InitializeTile()
        {
            // Runs the tile cleanup first so that no earlier tile stays in the display-state
            // fields when they are replaced.
            OnTileDisposed();

            // UV検出器のタイルは縦長の詳細タイル1種類だけなので、どの表示状態でも同じタイルを使う
            UvdTallDetailTile tile = new UvdTallDetailTile();
            UvdTallDetailTile tileL = new UvdTallDetailTile();

            tile.BindingSource.DataSource = _data;
            tileL.BindingSource.DataSource = _data;

            tile.SetStatusUI(this);
            tileL.SetStatusUI(this);

            _simple = tile;
            _normal = tile;
            _detail = tile;
            _simpleL = tileL;
            _normalL = tileL;
            _detailL = tileL;

            OnCurrentTileChanged();
        }

        protected override void OnTileDisposed()
        {
            // 同じタイルが複数の表示状態に割り当てられているので、重複分は先に外しておく
            if (_normal == _detail) { _normal = null; }
            if (_simple == _detail) { _simple = null; }
            if (_normalL == _detailL) { _normalL = null; }
            if (_simpleL == _detailL) { _simpleL = null; }
            // At this point each shared tile is held only in _detail or _detailL, so the base
            // cleanup finds it in one field only.
            base.OnTileDisposed();
        }

        #region ParameterDelegate for Tile
        internal void lampControl_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            // Toggles the lamp: LampOff sends D2 to turn it on, and any other mode sends Off.
            int lamp = (_data.LampMode == LampControl.LampMode.LampOff)
                ? (int)MethodData.EnumLampType.D2 : (int)MethodData.EnumLampType.Off;
            DoDirectControl(UCResourcesConst.MethodUV.Lamp, lamp);
        }

        internal void buttonZero_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            DoDirectControlCommand(EnumActionCommand.Zero.ToString());
        }

        internal void channelControl_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            // 1波長と2波長を切り替える
            DoDirectControl(UCResourcesConst.MethodUV.WavelengthMode, (_data.WavelengthMode == 2) ? 1 : 2);
        }

        internal void buttonCellTemp_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            // Must be set before ShowDoubleParam, because DoSetParameter reads it later to route
            // the entered value; 0 selects cell temperature.
            _paramChannel = 0;
            ShowDoubleParam(StatusUIData.ResourceID_CellTemperature, _data.CellTemperature_Value);
        }

        internal void paramWave1_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            _paramChannel = 1;
            ShowDoubleParam(StatusUIData.ResourceID_Wavelength1, _data.Wavelength1_Value);
        }

        internal void paramWave2_Click()
        {
            if (_data.CanDirectControl == false)
            {
                return;
            }
            _paramChannel = 2;
            ShowDoubleParam(StatusUIData.ResourceID_Wavelength2, _data.Wavelength2_Value);
        }
        #endregion ParameterDelegate for Tile

        /// <summary>
        /// 入力画面の対象 (0: セル温度, 1/2: 波長のチャンネル)
        /// </summary>
        private int _paramChannel;

        private void ShowDoubleParam(string resourceID, double value)
        {
            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }
            // Set again on every call so that the reused input screen always reports back to
            // DoSetParameter.
            _paramSettingUI.UpdateParameter = DoSetParameter;

            int minimum = 0;
            int maximum = 0;
            double step = 0;
            string unit = "";
            // Minimum, maximum and unit come from the key descriptions that StatusUIData holds for
            // this resource ID.
            _data.GetResourceDescription(resourceID, out minimum, out maximum, out step, out unit);

            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusUI));
            // The label text is looked up in this form's resources under the same ID as the
            // limits.
            _paramSettingUI.Initialize(resources.GetString(resourceID), unit);
            // The value is truncated to an integer, so a wavelength of 254.7 shows as 254.
            _paramSettingUI.SetValue((int)value, minimum, maximum);

            ShowParamUI(_paramSettingUI);
        }

        #region ExecuteCommand
        private bool DoSetParameter()
        {
            // Invalid input sends nothing and returns false.
            if (_paramSettingUI.IsValueValid == false)
            {
                return false;
            }

            int value = 0;
            _paramSettingUI.GetValue(out value);

            if (_paramChannel == 0)
            {
                // Cell temperature is sent as a plain parameter value. Wavelengths need a command
                // because they also carry a channel number.
                return DoDirectControl(UCResourcesConst.MethodUV.CellTemperature, (double)value);
            }

            SetWavelengthRequest request = new SetWavelengthRequest();
            request.Wavelength = value;
            request.ChannelNumber = _paramChannel;

            XmlSerializer serializer = SetWavelengthRequest.Serializer;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            // The request is serialized to XML text, which becomes the argument of the
            // SetWavelength command. For example, channel 2 with 280 gives a request with
            // ChannelNumber 2 and Wavelength 280.
            serializer.Serialize(sw, request);

            return DoDirectControlCommand(EnumActionCommand.SetWavelength.ToString(), sw.ToString());
        }
        #endregion ExecuteCommand

        #region Resource
        protected override void Dispose(bool disposing)
        {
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
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }
        #endregion Resource

        #region Data
        /// <summary>
        /// Created together with the form, so the constructor can bind it before any configuration
        /// or status arrives; until then its getters return their no-status defaults.
        /// </summary>
        private StatusUIData _data = new StatusUIData();
        #endregion Data
    }
}
