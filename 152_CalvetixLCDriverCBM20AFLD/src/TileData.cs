/*
 * Keeps the display state of one instrument tile and tells bound UI about changes through
 * INotifyPropertyChanged. SetConfigData stores the configuration and model name. SetStatusData
 * takes each status snapshot. An offline or powered-down report clears every field once. The first
 * online snapshot copies and formats every field and raises one all-properties notification. Later
 * snapshots are compared with the previous one, and only the properties that changed are notified.
 * The stored snapshot is also the online/offline marker, so it must be replaced only after all
 * comparisons have run.
 */
using System.ComponentModel;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// ドライバーが持つ必要な状態を保持する
    /// </summary>
    internal class TileData : TileDataBase, INotifyPropertyChanged
    {
        #region "今後、Driver.dllから参照される見込みのあるもの"
        //----------機種名----------
        private string _modelName = string.Empty;
        //----------Wavelength Mode----------
        private int _wavelengthMode = 1;  // 0:Simple 1:Scan
        //----------Excitation Wavelength (Set)----------
        private string _ex1 = string.Empty;
        //----------Emission Wavelength (Set)----------
        private string _em1 = string.Empty;
        //----------CH2 Excitation Wavelength (Set)----------
        private string _ex2 = string.Empty;
        //----------CH2 Emission Wavelength (Set)----------
        private string _em2 = string.Empty;
        //----------CH3 Excitation Wavelength (Set)----------
        private string _ex3 = string.Empty;
        //----------CH3 Emission Wavelength (Set)----------
        private string _em3 = string.Empty;
        //----------CH4 Excitation Wavelength (Set)----------
        private string _ex4 = string.Empty;
        //----------CH4 Emission Wavelength (Set)----------
        private string _em4 = string.Empty;
        //----------Signal (Actual Value)----------
        private string _signal1 = string.Empty;
        private string _signal2 = string.Empty;
        private string _signal3 = string.Empty;
        private string _signal4 = string.Empty;
        //----------Cell Temp (Actual Value)----------
        private string _cellTemp = string.Empty;
        //----------Cell Temp (Set)----------
        private string _cellTempCtrl = string.Empty;

        //----------Ex1 (int型)----------
        private const int INITIAL_EXCITATION = 350;

        //----------Em1 (int型)----------
        private const int INITIAL_EMISSION = 450;

        /// <summary>
        /// Raised through NotifyPropertyChanged, which skips the call when nobody has subscribed; a
        /// null property name tells listeners that every property may have changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region メンバー変数
        /// <summary>
        /// Set only from outside and read only inside SetStatusData, so setting it has no visible
        /// effect until the next snapshot arrives, which is then treated as offline.
        /// </summary>
        private bool _isPowerDown = false;
        private bool _valueAvailable = false;
        private bool _keyLock = false;
        /// <summary>
        /// Refreshed from the snapshot's busy flag: editable only while the device is not busy.
        /// </summary>
        private bool _parameterEditable = false;        // パラメータ設定の可否。AllowValueSettingとは別物

        private int _lampMode = 0;      // 0：消灯 1：点灯

        private bool _cellTempOn = false;

        /// <summary>
        /// Holds the last result of the base class's control-right check; it is refreshed only on
        /// continuing online updates, not on the first online snapshot.
        /// </summary>
        private bool _hasControl = false;

        /// <summary>
        /// Text returned by FormatSignal whenever a signal cannot be shown in the allowed range or
        /// precision.
        /// </summary>
        private const string OVER = "OVER";     // 8.12.12 add

        /// <summary>
        /// Text returned by FormatCellTemp for a negative actual temperature.
        /// </summary>
        private const string NA = "N/A";        // 8.12.12 add
        #endregion
        #region プロパティ
        public string ModelName
        {
            get
            {
                return this._modelName;
            }
        }

        /// <summary>
        /// Write-only flag: setting it raises no notification and changes no other field by itself.
        /// </summary>
        public bool IsPowerDown
        {
            set
            {
                this._isPowerDown = value;
            }
        }

        /// <summary>
        /// The setter compares before storing, so repeated assignments of the same value, such as
        /// each status update, raise no notifications; a real change re-notifies the two derived
        /// control flags.
        /// </summary>
        public bool HasControl
        {
            get
            {
                return this._hasControl;
            }
            set
            {
                if (this._hasControl != value)
                {
                    this._hasControl = value;
                    this.OnHasControlChanged();
                }
            }
        }
        public bool ValueAvailable
        {
            get
            {
                return _valueAvailable;
            }
        }
        public bool KeyLock
        {
            get
            {
                return this._keyLock;
            }
        }

        /// <summary>
        /// True only when control is held, an online snapshot is present and the device keys are
        /// not locked. Any single false makes it false, e.g. going offline clears _valueAvailable.
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                if (this._hasControl && this._valueAvailable && !this._keyLock)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        //>>>基底と異なる
        public virtual bool CanDirectControlAndParameterEditable
        {
            get
            {
                // Adds the not-busy condition on top of CanDirectControl, so a busy device blocks
                // parameter editing even while direct control is otherwise allowed.
                if (this.CanDirectControl && this._parameterEditable)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        //<<<基底と異なる

        public int LampMode
        {
            get
            {
                return this._lampMode;
            }
        }
        //----------Wavelength Mode----------
        public int WavelengthMode
        {
            get
            {
                return this._wavelengthMode;
            }
        }

        //----------Ex1----------
        public string Ex1
        {
            get
            {
                return _ex1;
            }
        }

        //----------Em1----------
        public string Em1
        {
            get
            {
                return _em1;
            }
        }

        public string Ex2
        {
            get
            {
                return _ex2;
            }
        }

        public string Em2
        {
            get
            {
                return _em2;
            }
        }

        public string Ex3
        {
            get
            {
                return _ex3;
            }
        }

        public string Em3
        {
            get
            {
                return _em3;
            }
        }

        public string Ex4
        {
            get
            {
                return _ex4;
            }
        }

        public string Em4
        {
            get
            {
                return _em4;
            }
        }

        public string Signal1
        {
            get
            {
                return _signal1;
            }
        }

        public string Signal2
        {
            get
            {
                return _signal2;
            }
        }

        public string Signal3
        {
            get
            {
                return _signal3;
            }
        }

        public string Signal4
        {
            get
            {
                return _signal4;
            }
        }

        public string CellTemp
        {
            get
            {
                return _cellTemp;
            }
        }

        public string CellTempCtrl
        {
            get
            {
                return _cellTempCtrl;
            }
        }

        public bool CellTempOn
        {
            get
            {
                return _cellTempOn;
            }
        }

        //----------Ex1****_Value----------
        public int Ex1_Value
        {
            // Reads the live snapshot rather than the formatted Ex1 string. The int cast truncates
            // while Ex1 uses F0 rounding: 350.7 gives 350 here but "351" in Ex1. With no snapshot,
            // such as offline, the default excitation is returned.
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.ExcitationWavelength1;
                }
                else
                {
                    return INITIAL_EXCITATION;
                }
            }
        }

        //----------Em1****_Value----------
        public int Em1_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.EmissionWavelength1;
                }
                else
                {
                    return INITIAL_EMISSION;
                }
            }
        }

        public int Ex2_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.ExcitationWavelength2;
                }
                else
                {
                    return INITIAL_EXCITATION;
                }
            }
        }

        public int Em2_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.EmissionWavelength2;
                }
                else
                {
                    return INITIAL_EMISSION;
                }
            }
        }

        public int Ex3_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.ExcitationWavelength3;
                }
                else
                {
                    return INITIAL_EXCITATION;
                }
            }
        }

        public int Em3_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.EmissionWavelength3;
                }
                else
                {
                    return INITIAL_EMISSION;
                }
            }
        }

        public int Ex4_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.ExcitationWavelength4;
                }
                else
                {
                    return INITIAL_EXCITATION;
                }
            }
        }

        public int Em4_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return (int)this._statusData.EmissionWavelength4;
                }
                else
                {
                    return INITIAL_EMISSION;
                }
            }
        }

        public bool UseTemperatureControl
        {
            get
            {
                // Offline, or before any online snapshot, temperature control reports as off.
                return (this._statusData != null) ? this._statusData.UseTemperatureControl : false;
            }
        }

        public double CellTempCtrl_Value
        {
            get
            {
                if (this._statusData != null)
                {
                    return this._statusData.CellTemperature;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        public bool CellTemp_Visible
        {
            get
            {
                // Without configuration the cell temperature is shown by default; once
                // configuration arrives, the installed-option attribute decides.
                return (this._configData == null) ? true : this._configData.Attribute_CellTemperatureControlInstalled;
            }
        }
        #endregion

        private ConfigData _configData = null;
        /// <summary>
        /// Stores the configuration that GetResourceDescription and CellTemp_Visible later read,
        /// and caches the short model name.
        /// </summary>
        public void SetConfigData(ConfigData data)
        {
            this._configData = data;

            this._modelName = this._configData.ModelShortName;

            // One all-properties notification covers ModelName, CellTemp_Visible and anything else
            // that depends on configuration.
            this.NotifyPropertyChanged(null);
        }

        private StatusData _statusData = null;
        /// <summary>
        /// Single entry point for status snapshots; it routes each one to the offline reset, the
        /// first-online full copy or the incremental diff.
        /// </summary>
        public void SetStatusData(StatusData data)
        {
            // ピースの状態がオフライン状態(オフライン信号を受信した場合含む)
            if ((data.ConnectionState != EDeviceConnectionStates.eOnline) || this._isPowerDown )
            {
                this.OfflineStatusData();
                return;
            }

            // オフラインから受信した1回目のオンライン状態の更新?
            if (this._statusData == null)
            {
                this._statusData = data;
                
                // Marks values as present, which enables CanDirectControl once control and key
                // state allow it.
                this._valueAvailable = true;
                this._keyLock = data.KeyLock;
                this._parameterEditable = this.GetParameterEditable(data);

                this._lampMode = data.Lamp;

                this._wavelengthMode = data.WavelengthMode;
                this._ex1 = data.ExcitationWavelength1.ToString("F0");
                this._em1 = data.EmissionWavelength1.ToString("F0");
                this._ex2 = data.ExcitationWavelength2.ToString("F0");
                this._em2 = data.EmissionWavelength2.ToString("F0");
                this._ex3 = data.ExcitationWavelength3.ToString("F0");
                this._em3 = data.EmissionWavelength3.ToString("F0");
                this._ex4 = data.ExcitationWavelength4.ToString("F0");
                this._em4 = data.EmissionWavelength4.ToString("F0");
                // Signals go through FormatSignal, so out-of-range readings show OVER rather than
                // raw numbers.
                this._signal1 = this.FormatSignal(data.Signal1);
                this._signal2 = this.FormatSignal(data.Signal2);
                this._signal3 = this.FormatSignal(data.Signal3);
                this._signal4 = this.FormatSignal(data.Signal4);

                this._cellTemp = this.FormatCellTemp(data.CellTemperature_Actual);
                this._cellTempCtrl = this.FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
                this._cellTempOn = data.UseTemperatureControl;


                // Every field changed at once, so a single null-name notification replaces
                // per-property events.
                this.NotifyPropertyChanged(null);
            }
            // オンラインの状態が継続してる
            else
            {
                // Online continues: only the differences from the stored snapshot are applied and
                // notified.
                this.UpdateStatusData(data);
            }
        }

        /// <summary>
        /// Resets every field to its offline default and notifies once. Because the reset also sets
        /// the snapshot to null, later offline reports find it already null and do nothing, so no
        /// repeated notifications occur.
        /// </summary>
        private void OfflineStatusData()
        {
            // 1回前もオフライン状態(最初もオフライン状態で機能しない)
            if (this._statusData != null)
            {
                this._statusData = null;

                this._valueAvailable = false;
                this._keyLock = false;
                this._parameterEditable = false;

                this._lampMode = 0;

                // Offline falls back to mode 1, matching the field's initial value, rather than 0.
                this._wavelengthMode = 1;   // Scan Mode
                this._ex1 = string.Empty;
                this._em1 = string.Empty;
                this._ex2 = string.Empty;
                this._em2 = string.Empty;
                this._ex3 = string.Empty;
                this._em3 = string.Empty;
                this._ex4 = string.Empty;
                this._em4 = string.Empty;
                this._signal1 = string.Empty;
                this._signal2 = string.Empty;
                this._signal3 = string.Empty;
                this._signal4 = string.Empty;

                this._cellTemp = string.Empty;
                this._cellTempCtrl = string.Empty;
                this._cellTempOn = false;

                this.NotifyPropertyChanged(null);
            }
        }

        /// <summary>
        /// Compares each field of the incoming snapshot with the stored one, updates the matching
        /// display string and raises a notification named after that property.
        /// </summary>
        private void UpdateStatusData(StatusData data)
        {
            bool newParameterEditable = this.GetParameterEditable(data);
            if (newParameterEditable != this._parameterEditable)
            {
                this._parameterEditable = newParameterEditable;
                this.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }

            // Compares with the previous snapshot's flag. That matches _keyLock, because both were
            // taken from the same snapshot.
            if ( this._statusData.KeyLock != data.KeyLock)
            {
                this._keyLock = data.KeyLock;

                this.NotifyPropertyChanged("CanDirectControl");
                this.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }
            if ( this._statusData.Lamp != data.Lamp)
            {
                this._lampMode = data.Lamp;

                this.NotifyPropertyChanged("LampMode");
            }

            if (this._statusData.WavelengthMode != data.WavelengthMode)
            {
                this._wavelengthMode = data.WavelengthMode;

                this.NotifyPropertyChanged("WavelengthMode");
                this.NotifyPropertyChanged("Ch2_Visible");
            }

            // Only a changed raw wavelength reformats its string; equal values cost no formatting
            // or event.
            if ( this._statusData.ExcitationWavelength1 != data.ExcitationWavelength1 )
            {
                this._ex1 = data.ExcitationWavelength1.ToString("F0");              

                this.NotifyPropertyChanged("Ex1");
            }

            if ( this._statusData.EmissionWavelength1 != data.EmissionWavelength1 )
            {
                this._em1 = data.EmissionWavelength1.ToString("F0");

                this.NotifyPropertyChanged("Em1");
            }

            if (this._statusData.ExcitationWavelength2 != data.ExcitationWavelength2)
            {
                this._ex2 = data.ExcitationWavelength2.ToString("F0");

                this.NotifyPropertyChanged("Ex2");
            }

            if (this._statusData.EmissionWavelength2 != data.EmissionWavelength2)
            {
                this._em2 = data.EmissionWavelength2.ToString("F0");

                this.NotifyPropertyChanged("Em2");
            }

            if (this._statusData.ExcitationWavelength3 != data.ExcitationWavelength3)
            {
                this._ex3 = data.ExcitationWavelength3.ToString("F0");

                this.NotifyPropertyChanged("Ex3");
            }

            if (this._statusData.EmissionWavelength3 != data.EmissionWavelength3)
            {
                this._em3 = data.EmissionWavelength3.ToString("F0");

                this.NotifyPropertyChanged("Em3");
            }

            if (this._statusData.ExcitationWavelength4 != data.ExcitationWavelength4)
            {
                this._ex4 = data.ExcitationWavelength4.ToString("F0");

                this.NotifyPropertyChanged("Ex4");
            }

            if (this._statusData.EmissionWavelength4 != data.EmissionWavelength4)
            {
                this._em4 = data.EmissionWavelength4.ToString("F0");

                this.NotifyPropertyChanged("Em4");
            }

            #region 7.9.2 add
            // Signals are compared as raw doubles, so a change hidden by rounding still reformats
            // and notifies even when the shown text stays the same.
            if (this._statusData.Signal1 != data.Signal1)
            {
                this._signal1 = this.FormatSignal(data.Signal1);

                this.NotifyPropertyChanged("Signal1");
            }

            if (this._statusData.Signal2 != data.Signal2)
            {
                this._signal2 = this.FormatSignal(data.Signal2);

                this.NotifyPropertyChanged("Signal2");
            }

            if (this._statusData.Signal3 != data.Signal3)
            {
                this._signal3 = this.FormatSignal(data.Signal3);

                this.NotifyPropertyChanged("Signal3");
            }

            if (this._statusData.Signal4 != data.Signal4)
            {
                this._signal4 = this.FormatSignal(data.Signal4);

                this.NotifyPropertyChanged("Signal4");
            }
            #endregion

            #region 7.9.4 add
            // Only the actual temperature is compared here; the set temperature is handled below,
            // depending on whether control is on.
            if (this._statusData.CellTemperature_Actual != data.CellTemperature_Actual)
            {
                this._cellTemp = this.FormatCellTemp(data.CellTemperature_Actual);

                this.NotifyPropertyChanged("CellTemp");
            }
            #endregion

            // Turning control on or off changes both the flag and the text: on shows the set
            // temperature, off shows the resource text. Both are rebuilt together.
            if (this._statusData.UseTemperatureControl != data.UseTemperatureControl)
            {
                this._cellTempOn = data.UseTemperatureControl;

                this.NotifyPropertyChanged("CellTempOn");

                this._cellTempCtrl = this.FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
                this.NotifyPropertyChanged("CellTempCtrl");
            }
            else if (this._statusData.UseTemperatureControl)   // 温調ON(Cell ControlがUsingオレンジ表示)で前回と値が異なる場合
            {
                if (this._statusData.CellTemperature != data.CellTemperature)
                {
                    this._cellTempCtrl = this.FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
                    this.NotifyPropertyChanged("CellTempCtrl");
                }
            }

            
            // Goes through the HasControl setter so the derived control flags are notified only
            // when the right actually flips.
            this.HasControl = base.UpdateControlRight();


            // Must stay last: every comparison above reads the old snapshot, and replacing it
            // earlier would make all fields look unchanged.
            this._statusData = data;
        }

        /// <summary>
        /// UIに表示する時に変更が必要なものに利用する
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copying nothing and checking for null avoids an exception when no UI has subscribed
            // yet.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region private
        /// <summary>
        /// Turns a signal double into display text whose decimal places shrink as magnitude grows,
        /// with OVER outside about -9999 to 16000.
        /// </summary>
        private string FormatSignal(double value)   // 7.9.2 add
        {
            // NaN, infinity and values beyond the decimal range show OVER.
            if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue)
            {
                return TileData.OVER;
            }
            // 小数点以下３桁目四捨五入
            decimal roundValue = decimal.Round((decimal)value, 2);

            //「-9999」未満はオーバー表示
            if (roundValue < new decimal(-9999.00))
            {
                return TileData.OVER;
            }
            //「-9999」～「-99.9」は小数点以下0桁表示
            else if (roundValue < new decimal(-99.9))
            {
                return roundValue.ToString("F0");
            }
            //「-99.9」～「-9.99」は小数点以下1桁表示
            else if (roundValue < new decimal(-9.99))
            {
                return roundValue.ToString("F1");
            }
            //「-9.99」～「99.99」は小数点以下2桁表示
            else if (roundValue <= 99.99m)
            {
                return roundValue.ToString("F2");
            }
            //「99.99」～「999.9」は小数点以下1桁表示
            else if (roundValue <= 999.9m)
            {
                return roundValue.ToString("F1");
            }
            //「999.9」～「16000」は小数点以下0桁表示
            else if (roundValue <= 16000.0m)
            {
                return roundValue.ToString("F0");
            }
            //「16000」より大きい値はオーバー表示
            else
            {
                return TileData.OVER;
            }
        }

        /// <summary>
        /// Any negative actual temperature shows N/A, and zero or more prints one decimal, e.g.
        /// 25.46 gives "25.5" and 0 gives "0.0".
        /// </summary>
        private string FormatCellTemp(double value)     // 7.9.4 add
        {
            if (value < 0)
            {
                return TileData.NA;
            }
            else
            {
                return value.ToString("F1");
            }
        }

        /// <summary>
        /// Shows the set temperature with no decimals while control is on, e.g. 40.0 gives "40";
        /// otherwise it shows the localized off text from resources.
        /// </summary>
        private string FormatCellTempCtrl(bool useTemperatureControl, double temperature)       // 7.9.4 add
        {
            if (useTemperatureControl)
            {
                return temperature.ToString("F0");
            }
            else
            {
                return Properties.Resources.CellTempCtrl_Off;
            }
        }

        /// <summary>
        /// Both derived flags include _hasControl, so both must be re-announced when it changes.
        /// </summary>
        private void OnHasControlChanged()
        {
            this.NotifyPropertyChanged("CanDirectControl");
            this.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
        }

        /// <summary>
        /// Outputs start at zero and are then passed by reference to MethodData.GetLimit with the
        /// stored configuration, so any value it does not overwrite stays zero.
        /// </summary>
        internal void GetResourceDescription(string id, out int min, out int max)
        {
            min = 0;
            max = 0;
            MethodData.GetLimit(this._configData, id, ref min, ref max);
        }

        /// <summary>
        /// Busy means not editable; this feeds _parameterEditable on the first online snapshot and
        /// on every later diff.
        /// </summary>
        private bool GetParameterEditable(UCStatusDataBase statusData)
        {
            return (statusData.IsBusy) ? false : true;
        }
        #endregion
    }
}
