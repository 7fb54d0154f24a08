/*
 * Holds the UV detector status shown on the tiles and turns it into display strings and states for
 * data binding. SetConfiguration parses the configuration XML, records the model and reloads the
 * input limits for wavelengths and cell temperature. Set parses each status XML and keeps it, or
 * drops it when the device is not online or power-down is flagged. Every getter falls back to a
 * default while no status is held. Both parse methods raise a change notification for all
 * properties, so bound controls refresh together.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// UV検出器のステータスタイルに表示するデータ
    /// </summary>
    public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData
    {
        #region 定数
        /// <summary>
        /// These IDs name the key descriptions loaded in UpdateKeyDescriptions and also the label
        /// and limit lookups StatusUI makes for its input screen.
        /// </summary>
        internal const string ResourceID_Wavelength1 = "Wavelength1";
        internal const string ResourceID_Wavelength2 = "Wavelength2";
        internal const string ResourceID_CellTemperature = "CellTemperature";
        #endregion

        #region フィールド
        private ConfigData _configData;

        private StatusData _data;
        #endregion

        #region プロパティ
        /// <summary>
        /// 2波長モードのときだけチャンネル2を表示する
        /// </summary>
        public bool Ch2_Visible
        {
            // With no status WavelengthMode falls back to 1, so channel 2 is hidden while offline.
            get { return this.WavelengthMode == 2; }
        }

        public string Wavelength1
        {
            // F0 rounds to a whole number, so 254.6 shows as "255".
            get { return (this._data == null) ? "" : this._data.Wavelength1.ToString("F0"); }
        }

        public string Wavelength2
        {
            get { return (this._data == null) ? "" : this._data.Wavelength2.ToString("F0"); }
        }

        public string Signal1
        {
            // Signals show four decimals, so 0.5 shows as "0.5000".
            get { return (this._data == null) ? "" : this._data.Signal1.ToString("F4"); }
        }

        public string Signal2
        {
            get { return (this._data == null) ? "" : this._data.Signal2.ToString("F4"); }
        }

        /// <summary>
        /// ランプの状態
        /// </summary>
        public Tiles.LampControl.LampMode LampMode
        {
            // The lamp value from the device is cast directly to LampMode; no status reads as
            // LampOff.
            get { return (this._data == null) ? Tiles.LampControl.LampMode.LampOff : (Tiles.LampControl.LampMode)this._data.Lamp; }
        }

        /// <summary>
        /// 波長モード (1: 1波長, 2: 2波長)
        /// </summary>
        public int WavelengthMode
        {
            get { return (this._data == null) ? 1 : this._data.WavelengthMode; }
        }

        public bool CellTempOn
        {
            get { return (this._data != null) && this._data.UseTemperatureControl; }
        }

        public string CellTemp
        {
            get { return (this._data == null) ? "" : this._data.CellTemperature_Actual.ToString("F1"); }
        }

        /// <summary>
        /// セル温度の設定値。温調を使わないときは Off の表記
        /// </summary>
        public string CellTempCtrl
        {
            get
            {
                if (this._data == null)
                {
                    return "";
                }
                return this._data.UseTemperatureControl ? this._data.CellTemperature.ToString("F0") : Properties.Resources.CellTempCtrl_Off;
            }
        }

        /// <summary>
        /// These raw values feed the input screen and are 0 when no status is held.
        /// </summary>
        internal double Wavelength1_Value
        {
            get { return (this._data == null) ? 0 : this._data.Wavelength1; }
        }

        internal double Wavelength2_Value
        {
            get { return (this._data == null) ? 0 : this._data.Wavelength2; }
        }

        internal double CellTemperature_Value
        {
            get { return (this._data == null) ? 0 : this._data.CellTemperature; }
        }
        #endregion

        #region IBindingStatusUIData
        public void SetConfiguration(string configXml)
        {
            object parsedObject = null;
            bool ret = XmlUtil.TryParse(configXml, ConfigData.Serializer, out parsedObject);

            // _configData is taken from the parse result before the success check, so it becomes
            // null when the result is not a ConfigData, and GetModel then reports Unknown.
            this._configData = parsedObject as ConfigData;

            if (ret == false || null == this._configData)
            {
                return;
            }

            // Limits are reloaded only after a successful parse, because UpdateKeyDescriptions
            // reads the model and the valve setting from _configData.
            this._modelName = this._configData.ModelShortName;
            this.UpdateKeyDescriptions();

            // A null property name tells binding that every property may have changed.
            base.NotifyPropertyChanged(null);
        }

        public void Set(string settingsXml)
        {
            object parsedObject = null;
            bool ret = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out parsedObject);
            StatusData data = parsedObject as StatusData;

            if (ret == false || data == null)
            {
                return;
            }

            // 電源オフ中はオフラインと同じ扱い
            if (data.ConnectionState != EDeviceConnectionStates.eOnline || this._isPowerDown)
            {
                // Clearing the status makes every getter return its default and turns off value
                // display, key lock and editing.
                this._data = null;
                this._valueAvailable = false;
                this._keyLock = false;
                this._parameterEditable = false;
            }
            else
            {
                this._data = data;
                this._valueAvailable = true;
                this._keyLock = data.KeyLock;
                this._parameterEditable = this.GetParameterEditable(data);
            }

            // Control right is recomputed on every status update, whether or not the device is
            // online.
            this._hasControl = this.UpdateControlRight();
            base.NotifyPropertyChanged(null);
        }

        public EnumIntegratedLCModel GetModel()
        {
            return (this._configData != null) ? this._configData.Model : EnumIntegratedLCModel.Unknown;
        }

        public string GetTabLabel()
        {
            return Properties.Resources.TabLabel;
        }

        public bool HasControl
        {
            get { return this._hasControl; }
            set
            {
                if (this._hasControl != value)
                {
                    this._hasControl = value;
                    // Only the two properties that depend on control right are refreshed, not the
                    // whole set.
                    base.NotifyPropertyChanged("CanDirectControl");
                    base.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                }
            }
        }

        public bool IsPowerDown
        {
            // The flag takes effect only at the next Set call; it does not clear the status
            // already held.
            set { this._isPowerDown = value; }
        }

        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Instrument_Status);
        }
        #endregion

        /// <summary>
        /// 波長とセル温度の入力範囲を構成に合わせて読み直す
        /// </summary>
        private void UpdateKeyDescriptions()
        {
            // The property manager is set up for the configured model and recycle valve setting,
            // so its descriptions, and the limits taken from them, match this instrument.
            MethodPropertyManager mpm = new MethodPropertyManager();
            mpm.Model = this._configData.Model;
            mpm.RecycleValveInstalled = this._configData.RecycleValveInstalled;
            mpm.LoadPropertyDescription();

            foreach (string item in new string[] { ResourceID_Wavelength1, ResourceID_Wavelength2, ResourceID_CellTemperature })
            {
                UIKeyDescription<double> dobj = new UIKeyDescription<double>();
                BindingStatusUIDataBase.GetLimit(mpm.GetDescription(item), ref dobj);
                // Each entry is overwritten, so a new configuration replaces the previous limits.
                this._descriptionDoubleDict[item] = dobj;
            }
        }
    }
}
