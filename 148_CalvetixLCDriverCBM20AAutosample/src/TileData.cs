/*
 * Turns autosampler configuration and status snapshots into display strings, codes and enable
 * flags for a tile view, and raises PropertyChanged so bound controls refresh. SetConfigData must
 * run first: it stores the configuration, model, injection type and rack-changer flag, and
 * SetStatusData, GetTabLabel and the visibility properties read those. SetStatusData takes one of
 * three paths. A first online snapshot fills every field and raises a single notification for all
 * properties. Later online snapshots are compared field by field with the previous snapshot, and
 * only changed properties are raised. An offline snapshot clears everything once. Button and
 * direct-control flags are computed on read from the control right, key lock and the rinse and
 * purge bits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.Autosampler {

    /// <summary>
    /// 表示メソッドのパラメタを含みます。
    /// </summary>
    /// <remarks>ユーザー操作を受け付けます。</remarks>
    class TileData : Calvetix.LCDriver.DataHelper.TileDataBase, INotifyPropertyChanged {

        /// <summary>
        /// Short model name shown on the tile; copied from the configuration in SetConfigData and
        /// not cleared when the device goes offline.
        /// </summary>
        private string _modelName = string.Empty;

        /// <summary>
        /// Sampler model that drives the visibility properties and FormatCoolerTempCtrl; it stays
        /// SIL30AC until SetConfigData replaces it with the configured model.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSamplerType _model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;

        /// <summary>
        /// Localized injection-type text from FormatInjectionType; it is empty when the configured
        /// type is neither Direct nor Loop.
        /// </summary>
        private string _injectionType = string.Empty;

        /// <summary>
        /// チェンジャーラックが装着しているときにtrue、装着していないときにfalse(注入器に組み込まれているとき)です。
        /// </summary>
        private bool _rackChangerInstalled = false;

        /// <summary>
        /// 装置の制御権を取得しているときにtrue、取得していないときにfalseです。
        /// </summary>
        private bool _hasControl = false;

        /// <summary>
        /// ステータスデータが有効なときにtrueです。
        /// </summary>
        private bool _valueAvailable = false;

        /// <summary>
        /// Keylockスイッチが押下されているときにtrueです。
        /// </summary>
        private bool _keyLock = false;

        /// <summary>
        /// Rinse操作が可能なときにtrueです。
        /// </summary>
        private bool _canRinse = false;

        /// <summary>
        /// Purge操作が可能なときにtrueです。
        /// </summary>
        private bool _canPurge = false;

        /// <summary>
        /// Vial text copied as-is from the status snapshot; it is empty before the first online
        /// snapshot and after going offline.
        /// </summary>
        private string _vial = string.Empty;

        /// <summary>
        /// Volume text formatted by FormatVolume, so it is also empty when the rounded volume is
        /// zero or negative.
        /// </summary>
        private string _volume = string.Empty;

        /// <summary>
        /// Maximum injection volume formatted with no decimals, for example 50.0 becomes "50".
        /// </summary>
        private string _maxVolume = string.Empty;

        /// <summary>
        /// Cooler set-point text from FormatCoolerTempCtrl: either a whole-number temperature or
        /// the localized off text.
        /// </summary>
        private string _coolerTempCtrl = string.Empty;

        /// <summary>
        /// Actual cooler temperature with one decimal; only the five single-cooler models fill it.
        /// </summary>
        private string _coolerTemp = string.Empty;

        /// <summary>
        /// Changer temperature with one decimal; it is filled only when a rack changer is installed
        /// on one of the five single-cooler models.
        /// </summary>
        private string _changerTemp = string.Empty;

        /// <summary>
        /// Per-rack temperature texts for the L, M and R racks, formatted with one decimal; only
        /// SIL30ACMP fills them.
        /// </summary>
        private string _rackL_CoolerTemp = string.Empty;

        private string _rackM_CoolerTemp = string.Empty;

        private string _rackR_CoolerTemp = string.Empty;

        /// <summary>
        /// クールラックの温度制御がONのときにtrue、それ以外はfalseです。
        /// </summary>
        /// <remarks>チェンジャーラックが装着していないとき(注入器に組み込まれているとき)です。</remarks>
        private bool _coolerOn = false;

        /// <summary>
        /// Rackのクールラックの温度制御がONのときにtrue、それ以外はfalseです。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        private bool _rackL_CoolerOn = false;

        /// <summary>
        /// Rackのクールラックの温度制御がONのときにtrue、それ以外はfalseです。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        private bool _rackM_CoolerOn = false;

        /// <summary>
        /// Rackのクールラックの温度制御がONのときにtrue、それ以外はfalseです。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        private bool _rackR_CoolerOn = false;

        /// <summary>
        /// Rackのコードを取得します。
        /// </summary>
        private int _rackCode = -1;

        /// <summary>
        /// Rackのコードを取得します。
        /// </summary>
        private int _rackL_Code = -1;

        /// <summary>
        /// Rackのコードを取得します。
        /// </summary>
        private int _rackM_Code = -1;

        /// <summary>
        /// Rackのコードを取得します。
        /// </summary>
        private int _rackR_Code = -1;

        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        private int _stackA_Code = -1;

        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        private int _stackB_Code = -1;

        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        private int _stackC_Code = -1;

        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        private int _stackD_Code = -1;

        /// <summary>
        /// 初期化します。
        /// </summary>
        public TileData() {
        }

        /// <summary>
        /// Configuration set by SetConfigData. Code that reads it, such as SetStatusData,
        /// UpdateStatusData and GetTabLabel, needs SetConfigData to have run first, or it
        /// dereferences null.
        /// </summary>
        private ConfigData _configData;

        /// <param name="data"></param>
        public void SetConfigData(ConfigData data) {
            _configData = data;

            // モデル名
            _modelName = _configData.ModelShortName;
            _model = _configData.Model;

            // 注入タイプ
            _injectionType = FormatInjectionType(_configData.InjectionType);

            // チェンジャーラックが装着しているときにtrue、装着していないときにfalse(注入器に組み込まれているとき)です。
            _rackChangerInstalled = _configData.UseRackChanger;

            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// Previous online status snapshot. Null means no online data yet or offline, so it also
        /// decides whether SetStatusData does a full fill or an incremental update, and
        /// UpdateStatusData compares every new value against it.
        /// </summary>
        private StatusData _statusData;

        /// <param name="data"></param>
        public void SetStatusData(StatusData data) {
            // Any state other than eOnline goes to the offline path, which clears the displayed
            // values at most once per offline period.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline) {
                OfflineStatusData();
                return;
            }

            // A first snapshot, either after start-up or after going offline, has nothing to
            // compare against, so every field is filled and one notification covers all
            // properties.
            if (_statusData == null) {
                _statusData = data;

                _valueAvailable = true;
                _keyLock = data.KeyLock;
                _canRinse = GetCanRinse(data.CbmStatus1, data.Status);
                _canPurge = GetCanPurge(data.CbmStatus1, data.Status);

                _vial = data.Vial;
                _volume = FormatVolume(data.Volume);
                // "F0" rounds to a whole number, so 49.6 is shown as "50".
                _maxVolume = data.MaximumInjectionVolume.ToString("F0");
                _coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);

                // Cooler and rack fields depend on the model. Models not listed here leave those
                // fields at their empty or -1 defaults.
                switch (_configData.Model) {
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR:
                        _coolerOn = data.CoolerTemperature_IsUsed;
                        _coolerTemp = data.CoolerTemperature_Actual.ToString("F1");
                        // The rack code goes through GetRackCode, so a missing rack shows as 0xFC
                        // rather than the raw code.
                        _rackCode = GetRackCode(data.RackCode, data.RackInf);

                        // Changer temperature and stack codes are only taken when the
                        // configuration says a changer is installed; otherwise they stay empty or
                        // -1.
                        if (_rackChangerInstalled) {
                            _changerTemp = data.ChangerTemperature.ToString("F1");
                            _stackA_Code = data.StackA_Code;
                            _stackB_Code = data.StackB_Code;
                            _stackC_Code = data.StackC_Code;
                            _stackD_Code = data.StackD_Code;

                        }
                    break;

                    // For SIL30ACMP only the three per-rack flags, temperatures and codes are
                    // filled. The single-cooler fields and _rackCode stay at their defaults.
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP:
                    _rackL_CoolerOn = data.RackL_UseTemperatureControl;
                    _rackM_CoolerOn = data.RackM_UseTemperatureControl;
                    _rackR_CoolerOn = data.RackR_UseTemperatureControl;

                    _rackL_CoolerTemp = data.RackL_Temperature.ToString("F1");
                    _rackM_CoolerTemp = data.RackM_Temperature.ToString("F1");
                    _rackR_CoolerTemp = data.RackR_Temperature.ToString("F1");

                    _rackL_Code = data.RackL_Code;
                    _rackM_Code = data.RackM_Code;
                    _rackR_Code = data.RackR_Code;
                    break;
                }

                // A null name tells listeners that every property changed, including derived ones
                // such as CanDirectControl and UseChangerRack.
                NotifyPropertyChanged(null);
            }
            else {
                // This path also refreshes HasControl. The first-snapshot path above does not call
                // it.
                UpdateStatusData(data);
            }

        }

        /// <summary>
        /// オフラインのとき
        /// </summary>
        private void OfflineStatusData() {
            // Nothing to clear when no online snapshot is held. This keeps repeated offline
            // snapshots from raising a notification each time.
            if(_statusData == null) {
                return;
            }

            // Dropping the snapshot makes the next online snapshot take the full-fill path in
            // SetStatusData.
            _statusData = null;

            // With _valueAvailable false, CanDirectControl and both button flags read false even
            // though _hasControl is not reset here.
            _valueAvailable = false;
            _keyLock = false;
            _canPurge = false;
            _canRinse = false;

            _vial = string.Empty;
            _volume = string.Empty;
            _maxVolume = string.Empty;
            _coolerTempCtrl = string.Empty;

            _coolerTemp = string.Empty;
            _changerTemp = string.Empty;

            _rackL_CoolerTemp = string.Empty;
            _rackM_CoolerTemp = string.Empty;
            _rackR_CoolerTemp = string.Empty;

            _coolerOn = false;
            _rackL_CoolerOn = false;
            _rackM_CoolerOn = false;
            _rackR_CoolerOn = false;

            // Codes go back to -1, the same value they start with before any online data.
            _rackCode = -1;
            _rackL_Code = -1;
            _rackM_Code = -1;
            _rackR_Code = -1;
            _stackA_Code = -1;
            _stackB_Code = -1;
            _stackC_Code = -1;
            _stackD_Code = -1;

            // One notification for all properties, matching the full fill done on the first online
            // snapshot.
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// プロパティの変更通知を受け取っていないメソッドパラメタの値を更新します。
        /// </summary>
        private void UpdateStatusData(StatusData data) {
            // Each check compares the new snapshot with the previous one, not with the cached
            // text, so a property is raised only when its source value changed.
            if (_statusData.KeyLock != data.KeyLock) {
                _keyLock = data.KeyLock;
                // Key lock feeds CanDirectControl, and through it both button flags, so all three
                // derived properties are raised.
                NotifyPropertyChanged("CanDirectControl");
                NotifyPropertyChanged("RinseButton_Enabled");
                NotifyPropertyChanged("PurgeButton_Enabled");
            }

            // Rinse and purge flags are derived from bit masks, so the new result is compared with
            // the cached flag instead of with the raw status words.
            bool canRinse = GetCanRinse(data.CbmStatus1, data.Status);
            if (_canRinse != canRinse) {
                _canRinse = canRinse;
                NotifyPropertyChanged("RinseButton_Enabled");
            }

            bool canPurge = GetCanPurge(data.CbmStatus1, data.Status);
            if (_canPurge != canPurge) {
                _canPurge = canPurge;
                NotifyPropertyChanged("PurgeButton_Enabled");
            }

            if (_statusData.Vial != data.Vial) {
                _vial = data.Vial;
                NotifyPropertyChanged("Vial");
            }

            // Comparison uses the raw double. A change too small to alter the formatted text still
            // raises Volume.
            if (_statusData.Volume != data.Volume) {
                _volume = FormatVolume(data.Volume);
                NotifyPropertyChanged("Volume");
            }

            if (_statusData.MaximumInjectionVolume != data.MaximumInjectionVolume) {
                _maxVolume = data.MaximumInjectionVolume.ToString("F0");
                NotifyPropertyChanged("MaxVolume");
            }

            switch (_configData.Model) {
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC:
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20ACXR:
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A:
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC:
                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR:

                    // A change in whether temperature control is used always reformats the
                    // set-point text, because the text switches between a number and the off text.
                    if (_statusData.CoolerTemperature_IsUsed != data.CoolerTemperature_IsUsed) {
                        _coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
                        NotifyPropertyChanged("CoolerTempCtrl");
                    }
                    // この値が変更されたときも更新
                    else if (_statusData.CoolerTemperature_IsUsed && _statusData.CoolerTemperature != data.CoolerTemperature) {
                        _coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
                        NotifyPropertyChanged("CoolerTempCtrl");
                    }

                    if (_statusData.CoolerTemperature_IsUsed != data.CoolerTemperature_IsUsed) {
                        _coolerOn = data.CoolerTemperature_IsUsed;
                        NotifyPropertyChanged("CoolerOn");
                    }

                    if (_statusData.CoolerTemperature_Actual != data.CoolerTemperature_Actual) {
                        _coolerTemp = data.CoolerTemperature_Actual.ToString("F1");
                        NotifyPropertyChanged("CoolerTemp");
                    }

                    // The derived rack code is compared with the cached value. For example, if
                    // rackInf loses bit 0x02, the code becomes 0xFC, which is raised once and then
                    // stays quiet.
                    int rackCode = GetRackCode(data.RackCode, data.RackInf);
                    if (_rackCode != rackCode) {
                        _rackCode = rackCode;
                        NotifyPropertyChanged("RackCode");

                        // UseChangerRack depends on _rackCode, so it must be raised together with
                        // RackCode.
                        NotifyPropertyChanged("UseChangerRack");
                    }

                    // Changer and stack values are only tracked when a changer is configured, the
                    // same as in the first fill.
                    if (_rackChangerInstalled) {
                        if (_statusData.ChangerTemperature != data.ChangerTemperature) {
                            _changerTemp = data.ChangerTemperature.ToString("F1");
                            NotifyPropertyChanged("ChangerTemp");
                        }

                        if (_statusData.StackA_Code != data.StackA_Code) {
                            _stackA_Code = data.StackA_Code;
                            NotifyPropertyChanged("StackA_Code");
                        }

                        if (_statusData.StackB_Code != data.StackB_Code) {
                            _stackB_Code = data.StackB_Code;
                            NotifyPropertyChanged("StackB_Code");
                        }

                        if (_statusData.StackC_Code != data.StackC_Code) {
                            _stackC_Code = data.StackC_Code;
                            NotifyPropertyChanged("StackC_Code");
                        }

                        if (_statusData.StackD_Code != data.StackD_Code) {
                            _stackD_Code = data.StackD_Code;
                            NotifyPropertyChanged("StackD_Code");
                        }
                    }
                    break;

                case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP:

                    // For SIL30ACMP, FormatCoolerTempCtrl ignores the in-use flag, so only the set
                    // point itself is compared.
                    if (_statusData.CoolerTemperature != data.CoolerTemperature) {
                        _coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
                        NotifyPropertyChanged("CoolerTempCtrl");
                    }

                    if (_statusData.RackL_UseTemperatureControl != data.RackL_UseTemperatureControl) {
                        _rackL_CoolerOn = data.RackL_UseTemperatureControl;
                        NotifyPropertyChanged("RackL_CoolerOn");
                    }

                    if (_statusData.RackM_UseTemperatureControl != data.RackM_UseTemperatureControl) {
                        _rackM_CoolerOn = data.RackM_UseTemperatureControl;
                        NotifyPropertyChanged("RackM_CoolerOn");
                    }

                    if (_statusData.RackR_UseTemperatureControl != data.RackR_UseTemperatureControl) {
                        _rackR_CoolerOn = data.RackR_UseTemperatureControl;
                        NotifyPropertyChanged("RackR_CoolerOn");
                    }

                    if (_statusData.RackL_Temperature != data.RackL_Temperature) {
                        _rackL_CoolerTemp = data.RackL_Temperature.ToString("F1");
                        NotifyPropertyChanged("RackL_CoolerTemp");
                    }

                    if (_statusData.RackM_Temperature != data.RackM_Temperature) {
                        _rackM_CoolerTemp = data.RackM_Temperature.ToString("F1");
                        NotifyPropertyChanged("RackM_CoolerTemp");
                    }

                    if (_statusData.RackR_Temperature != data.RackR_Temperature) {
                        _rackR_CoolerTemp = data.RackR_Temperature.ToString("F1");
                        NotifyPropertyChanged("RackR_CoolerTemp");
                    }

                    if (_statusData.RackL_Code != data.RackL_Code) {
                        _rackL_Code = data.RackL_Code;
                        NotifyPropertyChanged("RackL_Code");
                    }

                    if (_statusData.RackM_Code != data.RackM_Code) {
                        _rackM_Code = data.RackM_Code;
                        NotifyPropertyChanged("RackM_Code");
                    }

                    if (_statusData.RackR_Code != data.RackR_Code) {
                        _rackR_Code = data.RackR_Code;
                        NotifyPropertyChanged("RackR_Code");
                    }
                    break;
            }

            // The base class decides the control right. The HasControl setter raises the dependent
            // properties only when the value actually flips.
            HasControl = base.UpdateControlRight();

            // The snapshot is replaced last because every comparison above needs the previous
            // values. Storing it earlier would make every comparison equal and suppress all
            // notifications.
            _statusData = data;
        }

        /// <summary>
        /// PropertyChangedイベントを発生させます。
        /// </summary>
        /// <param name="propertyName">値が変更されたプロパティ名。nullのときはすべてのプロパティが変更されたものとして通知されます。</param>
        private void NotifyPropertyChanged(string propertyName) {
            // Nothing is raised when no listener is attached. A null name passed through here
            // means every property.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <param name="type">変換する値。</param>
        /// <returns>変換した文字列。</returns>
        private string FormatInjectionType(ConfigData.EnumInjectionType type) {
            // Starts empty so that any enum value other than Direct or Loop yields an empty
            // string.
            string text = string.Empty;

            switch (type) {
                case ConfigData.EnumInjectionType.Direct:
                    text = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.InjectionType_Direct;
                    break;
                case ConfigData.EnumInjectionType.Loop:
                    text = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.InjectionType_Loop;
                    break;
            }

            return text;
        }

        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <param name="value">変換する値。</param>
        /// <returns>変換した文字列。</returns>
        private string FormatVolume(double value) {
            string text = string.Empty;

            // The double is converted to decimal and rounded to one place with Decimal.Round's
            // default midpoint-to-even rule. Convert.ToDecimal throws OverflowException for NaN,
            // infinity or values beyond the decimal range.
            decimal d = Decimal.Round(Convert.ToDecimal(value), 1);
            // A rounded volume of zero or below shows nothing. For example, 0.04 rounds to 0.0 and
            // gives an empty string.
            if (d <= 0.0m) {
                text = string.Empty;
            }
            else if (d < 10.0m) {
                // Values below ten keep one decimal: 9.94 rounds to 9.9 and gives "9.9". But 9.96
                // rounds to 10.0 and falls to the branch below, giving "10".
                text = d.ToString("F1");
            }
            else {
                // Ten and above drop the decimal: 25.3 gives "25".
                text = d.ToString("F0");
            }

            return text;
        }

        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <param name="temperature">変換する値。</param>
        /// <returns>変換した文字列。</returns>
        private string FormatCoolerTempCtrl(bool useTemperatureControl, double temperature) {
            // For SIL30ACMP the set point is always shown as a number, whatever the in-use flag
            // says.
            if (_model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP) {
                return temperature.ToString("F0");
            }
            else if (useTemperatureControl) {
                // For other models, "F0" rounds the set point to a whole number, for example 4.6
                // gives "5".
                return temperature.ToString("F0");
            }
            else {
                // When temperature control is not used on the other models, the localized off text
                // is shown instead of a number.
                return Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.CoolerTempCtrl_Off ;
            }
        }

        /// <summary>
        /// ラックのコードを取得します。
        /// </summary>
        /// <param name="rackCode">ラックのコード。</param>
        /// <param name="rackInf">ラックの状態のビットマスク。</param>
        /// <returns>取得したラックのコード。</returns>
        private int GetRackCode(int rackCode, int rackInf) {
            // Bit1
            // 0:無し
            // 1:1枚（無し、サンプル瓶用、バイアル瓶用、両方あり）
            if ((rackInf & 0x02) == 0) {
                // Example: rackInf 0x05 has bit 0x02 clear, so 0xFC is returned; rackInf 0x03 has
                // it set, so rackCode is passed through unchanged.
                return 0xFC;    // 252:ラックが無い, 設定エラー
            }
            else {
                return rackCode;
            }
        }

        /// <summary>
        /// Rinse操作が可能かどうか取得します。
        /// </summary>
        private bool GetCanRinse(int cbmStatus1, int silStatus) {
            // Any of bits 2, 3, 5 or 11 in the CBM status word (mask 0x82C) blocks rinse. For
            // example, cbmStatus1 0x800 blocks rinse but not purge.
            if ((cbmStatus1 & 0x82C) != 0) {
                return false;
            }
            // Bit 3 of the sampler status blocks the operation.
            if ((silStatus & 0x08) != 0) {
                return false;
            }
            // Bits 1, 2 or 6 of the sampler status (mask 0x46) also block it. Rinse is allowed
            // only when every checked bit is clear.
            if ((silStatus & 0x46) != 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Purge操作が可能かどうか取得します。
        /// </summary>
        private bool GetCanPurge(int cbmStatus1, int silStatus) {

            // Purge uses the CBM mask 0x2C, which is bits 2, 3 and 5: the rinse mask without bit
            // 11. The sampler-status checks below match those for rinse.
            if ((cbmStatus1 & 0x2C) != 0) {
                return false;
            }
            if ((silStatus & 0x08) != 0) {
                return false;
            }
            if ((silStatus & 0x46) != 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// HasControlが変更されたときに呼び出されます。
        /// </summary>
        private void OnHasControlChanged() {
            // These three properties are computed from _hasControl on each read, so a change in
            // control right must be raised for each of them.
            NotifyPropertyChanged("CanDirectControl");
            NotifyPropertyChanged("RinseButton_Enabled");
            NotifyPropertyChanged("PurgeButton_Enabled");
        }

        /// <summary>
        /// 値が変更されたときに発生します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region プロパティ

        /// <summary>
        /// モデル名を取得します。
        /// </summary>
        public string ModelName {
            get { return _modelName; }
        }

        /// <summary>
        /// 注入器の注入方式を取得します。
        /// </summary>
        public string InjectionType {
            get { return _injectionType; }
        }

        /// <summary>
        /// チェンジャーラックが装着しているときにtrue、装着していないときにfalse(注入器に組み込まれているとき)を取得します。
        /// </summary>
        public bool RackChangerInstalled {
            get { return _rackChangerInstalled; }
        }

        /// <summary>
        /// 装置の制御権を取得しているときにtrue、取得していないときにfalseを取得します。
        /// </summary>
        public bool HasControl {
            get { return _hasControl; }
            set {
                // Listeners are only notified when the value actually changes, so UpdateStatusData
                // can assign this on every snapshot without flooding the view.
                if (_hasControl != value) {
                    _hasControl = value;
                    OnHasControlChanged();
                }
            }
        }

        /// <summary>
        /// ステータスデータが有効なときにtrueを取得します。
        /// </summary>
        public bool ValueAvailable {
            get { return _valueAvailable; }
        }

        /// <summary>
        /// Keylockスイッチが押下されているときにtrueを取得します。
        /// </summary>
        public bool KeyLock {
            get { return _keyLock; }
        }

        /// <summary>
        /// 直接操作ボタンが利用可能かどうか取得します。
        /// </summary>
        public bool CanDirectControl {
            get {
                // Direct control needs all three: the control right, a valid online snapshot, and
                // the key lock released. If any one is missing it reads false, which also disables
                // both buttons.
                if (_hasControl && _valueAvailable && _keyLock == false) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Rinseボタンが押せるときにtrueを取得します。
        /// </summary>
        public bool RinseButton_Enabled {
            get {
                // Rinse needs direct control plus the rinse mask result from the latest snapshot.
                if (CanDirectControl && _canRinse) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Purgeボタンが押せるときにtrueを取得します。
        /// </summary>
        public bool PurgeButton_Enabled {
            get {
                // Purge needs direct control plus the purge mask result, which is evaluated
                // independently of rinse.
                if (CanDirectControl && _canPurge) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Vialを取得します。
        /// </summary>
        public string Vial {
            get { return _vial; }
        }

        /// <summary>
        /// ボリュームを取得します。
        /// </summary>
        public string Volume {
            get { return _volume; }
        }

        /// <summary>
        /// 最大注入量を取得します。
        /// </summary>
        public string MaxVolume {
            get { return _maxVolume; }
        }

        /// <summary>
        /// クーラーの温度制御を取得します。
        /// </summary>
        public string CoolerTempCtrl {
            get { return _coolerTempCtrl; }
        }

        /// <summary>
        /// Actual cooler temperature text for the five single-cooler models; it is empty otherwise
        /// or when offline.
        /// </summary>
        public string CoolerTemp {
            get { return _coolerTemp; }
        }

        /// <summary>
        /// Changer temperature text, filled only when a changer is configured.
        /// </summary>
        public string ChangerTemp {
            get { return _changerTemp; }
        }

        /// <summary>
        /// Per-rack temperature texts; only SIL30ACMP snapshots fill them.
        /// </summary>
        public string RackL_CoolerTemp {
            get { return _rackL_CoolerTemp; }
        }

        public string RackM_CoolerTemp {
            get { return _rackM_CoolerTemp; }
        }

        public string RackR_CoolerTemp {
            get { return _rackR_CoolerTemp; }
        }


        /// <summary>
        /// クールラックの温度制御がONかどうかを取得します。
        /// </summary>
        /// <remarks>チェンジャーラックが装着していないとき(注入器に組み込まれているとき)です。</remarks>
        public bool CoolerOn {
            get { return _coolerOn; }
        }

        /// <summary>
        /// クールラックの温度制御がONかどうかを取得します。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        public bool RackL_CoolerOn {
            get { return _rackL_CoolerOn; }
        }

        /// <summary>
        /// クールラックの温度制御がONかどうかを取得します。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        public bool RackM_CoolerOn {
            get { return _rackM_CoolerOn; }
        }


        /// <summary>
        /// クールラックの温度制御がONかどうかを取得します。
        /// </summary>
        /// <remarks>Lは注入器に格納されているときだけ該当。チェンジャーラックが装着しているときにMとRが該当。</remarks>
        public bool RackR_CoolerOn {
            get { return _rackR_CoolerOn; }
        }


        /// <summary>
        /// ラックのコードを取得します。
        /// </summary>
        public int RackCode {
            // Rack code after GetRackCode: -1 before any online data, when offline, or for
            // SIL30ACMP, and 0xFC when rack information bit 0x02 is clear.
            get { return _rackCode; }
        }


        /// <summary>
        /// ラックLのコードを取得します。
        /// </summary>
        public int RackL_Code {
            // Per-rack codes copied from the snapshot; only SIL30ACMP fills them, otherwise they
            // stay -1.
            get { return _rackL_Code; }
        }

        /// <summary>
        /// ラックMのコードを取得します。
        /// </summary>
        public int RackM_Code {
            get { return _rackM_Code; }
        }

        /// <summary>
        /// ラックRのコードを取得します。
        /// </summary>
        public int RackR_Code {
            get { return _rackR_Code; }
        }

        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        public int StackA_Code {
            // Stack codes copied from the snapshot; they are filled only when a changer is
            // configured on the single-cooler models, otherwise -1.
            get { return _stackA_Code; }
        }
        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        public int StackB_Code {
            get { return _stackB_Code; }
        }
        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        public int StackC_Code {
            get { return _stackC_Code; }
        }
        /// <summary>
        /// Stackのコードを取得します。
        /// </summary>
        public int StackD_Code {
            get { return _stackD_Code; }
        }


        /// <summary>
        /// チェンジャーラックを使用する時にtrue、それ以外はfalseを表します。
        /// </summary>
        public bool UseChangerRack {
            get {
                // Both conditions are needed: a configured changer, and a derived rack code equal
                // to 0x48. A missing rack (0xFC) or no data (-1) therefore reads false.
                if (_rackChangerInstalled && _rackCode == 0x48) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }


        /// <summary>
        /// 注入レート設定の表示の可/不可を制御するプロパティを取得します。
        /// </summary>
        public bool InjectionType_Visible {
            get {
                // Depends only on the model, which is SIL30AC until SetConfigData runs, so this
                // reads true before configuration.
                switch (_model) {
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Cooler Temperatureの表示/非表示を制御するプロパティです。
        /// </summary>
        public bool CoolerTemp_Visible {
            get {
                // Cooler temperature is shown for four models. SIL20ACXR and SIL20AXR are excluded
                // here even though status updates fill their cooler fields.
                switch (_model) {
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// ChangerTemperatureの表示/非表示を制御するプロパティです。
        /// </summary>
        public bool ChangerTemp_Visible {
            // The changer temperature needs both a listed model and a configured changer. SIL20AC
            // and the XR models always read false.
            get {
                switch (_model) {
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP:
                    case Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A:
                        if (_rackChangerInstalled) {
                            return true;
                        }
                        else {
                            return false;
                        }

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 温度制御のありなしを表す
        /// trueのときは、パラメータの「温度制御」にチェックが付く
        /// falseのときは、パラメータの「温度制御」にチェックが付かない
        /// </summary>
        public bool UseTemperatureControl {
            get {
                // Read from the stored snapshot rather than a cached field, so it is false while
                // no online snapshot is held.
                if (_statusData != null) {
                    return _statusData.CoolerTemperature_IsUsed;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// CoolerTemp_CtrlのValue取得プロパティ
        /// </summary>
        public double CoolerTempCtrl_Value {
            get {
                // Raw set point from the snapshot, unformatted; it returns 0.0 while no online
                // snapshot is held.
                if (_statusData != null) {
                    return _statusData.CoolerTemperature;
                }
                else {
                    return 0.0;
                }
            }
        }

        #endregion

        /// <summary>
        /// ビューで使用する値を取得します。
        /// </summary>
        /// <returns>タブのラベルに表示するテキスト。</returns>
        internal string GetTabLabel() {
            // Delegates to the stored configuration, so SetConfigData must have run first.
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// ドキュメントの記述ファイルを作成する時に使われます。
        /// 指定したIDに該当するパラメータの許容範囲を取得します。
        /// </summary>
        /// <param name="id">パラメータのProtocolID。</param>
        /// <param name="min">下限値。</param>
        /// <param name="max">上限値。</param>
        /// <param name="step">1ステップの値。</param>
        internal void GetResourceDescription(string id, out int min, out int max, out double step) {
            // The id is not examined: every parameter gets the cooler temperature range from
            // MethodData with a step of 1.
            min = MethodData.MIN_COOLER_TEMPERATURE;
            max = MethodData.MAX_COOLER_TEMPERATURE;
            step = 1;
        }

    }
}
