/*
 * Mirrors a StatusTileData object as bindable properties for a status tile and sends the user's
 * actions back to that same object. SetData stores the data object, registers a change listener
 * through PropertyChangedEventListenerManager, then builds the cooler settings panel and the
 * commands. Each change event from the data object copies or formats one value into the matching
 * property here and raises a notification under the same name. Temperatures and volumes become
 * empty text while the data reports offline status. The commands open and confirm a cooler
 * temperature panel, toggle per-rack cooling, and request purge or rinse, all through calls on the
 * stored data object, so SetData must run before any of them is used.
 */
using System.Windows.Input;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.StatusTile;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// ステータスタイルのデータバインド用UIデータクラスを定義します。
    /// </summary>
    internal class StatusTileUIData : ViewModelBase
    {
        #region Constant constants

        /// <summary>
        /// Text that FormatCoolerTemperature returns when temperature control is off on any sampler
        /// type other than SIL30ACMP.
        /// </summary>
        private const string TemperatureOff = "Off";

        /// <summary>
        /// Inclusive limits of 4 to 40 for the integer editor. When the dialog opens, a current set
        /// point outside these limits is replaced by the initial value of 15, and
        /// FixCoolerTemperatureValue also falls back to 15.
        /// </summary>
        private const int CoolerTemperature_Min = 4;
        private const int CoolerTemperature_Max = 40;
        private const int CoolerTemperature_Initial = 15;

        /// <summary>
        /// Parameter IDs passed to DoDirectControl. "CoolerTemperature" also appears as a property
        /// name in the change handler and as a request property key.
        /// </summary>
        private const string ParamID_CoolerTemperature = "CoolerTemperature";
        private const string ParamID_RackL_UseTemperatureControl = "RackL_UseTemperatureControl";
        private const string ParamID_RackM_UseTemperatureControl = "RackM_UseTemperatureControl";
        private const string ParamID_RackR_UseTemperatureControl = "RackR_UseTemperatureControl";

        #endregion

        #region Private members

        /// <summary>
        /// Set only by SetData. Every command handler dereferences it, so none of them may run
        /// before SetData.
        /// </summary>
        private StatusTileData _data = null;

        /// <summary>
        /// Created once in InitializeParamUI and passed to ShowActionPanel each time the
        /// temperature dialog opens, so its editor state carries over between openings.
        /// </summary>
        private IStatusPanelActionBase _coolerSettingControl = null;

        private EnumTileState _tileState = EnumTileState.Normal;

        /// <summary>
        /// Holds the On/Off choice being edited in the panel, kept apart from CoolerOn so that
        /// Cancel can throw the edit away without touching the device state.
        /// </summary>
        private bool _coolerOnInParamUI = false;

        #endregion

        #region Public properties

        /// <summary>
        /// タイルの状態を取得または設定します。
        /// </summary>
        public EnumTileState TileState
        {
            get
            {
                return this._tileState;
            }
            set
            {
                // An equal value returns early, so bindings receive no notification when nothing
                // changed.
                if (this._tileState == value) return;

                this._tileState = value;
                base.NotifyPropertyChanged("TileState");
            }
        }

        /// <summary>
        /// 機種名を取得します。
        /// </summary>
        public string ModelName { get; private set; } = null;

        /// <summary>
        /// 注入方法を取得します。
        /// </summary>
        public string InjectionType { get; private set; } = null;

        /// <summary>
        /// ラックチェンジャーが取り付けられているかどうかを取得します。
        /// </summary>
        public bool IsRackChangerInstalled { get; private set; } = false;

        /// <summary>
        /// 直接制御が可能な状態かどうかを取得します。
        /// </summary>
        public bool CanDirectControl { get; private set; } = false;
        /// <summary>
        /// パージ実行可能かどうかを取得します。
        /// </summary>
        public bool CanPurge { get; private set; } = false;
        /// <summary>
        /// リンス実行可能かどうかを取得します
        /// </summary>
        public bool CanRinse { get; private set; } = false;

        /// <summary>
        /// サンプラータイプを取得します。
        /// </summary>
        public EnumSamplerType SamplerType { get; private set; } = default(EnumSamplerType);

        /// <summary>
        /// IsMPModel を取得します。
        /// </summary>
        public bool IsMPModel { get; private set; } = false;

        /// <summary>
        /// Vial を取得します。
        /// </summary>
        public string Vial { get; private set; } = null;

        /// <summary>
        /// Volume を取得します。
        /// </summary>
        public string Volume { get; private set; } = null;

        /// <summary>
        /// MaxVolume を取得します。
        /// </summary>
        public string MaxVolume { get; private set; } = null;

        /// <summary>
        /// RackCode を取得します。
        /// </summary>
        public int RackCode { get; private set; } = -1;
        /// <summary>
        /// RackL_Code を取得します。
        /// </summary>
        public int RackL_Code { get; private set; } = -1;
        /// <summary>
        /// RackM_Code を取得します。
        /// </summary>
        public int RackM_Code { get; private set; } = -1;
        /// <summary>
        /// RackR_Code を取得します。
        /// </summary>
        public int RackR_Code { get; private set; } = -1;

        /// <summary>
        /// StackA_Code を取得します。
        /// </summary>
        public int StackA_Code { get; private set; } = -1;
        /// <summary>
        /// StackB_Code を取得します。
        /// </summary>
        public int StackB_Code { get; private set; } = -1;
        /// <summary>
        /// StackC_Code を取得します。
        /// </summary>
        public int StackC_Code { get; private set; } = -1;
        /// <summary>
        /// StackD_Code を取得します。
        /// </summary>
        public int StackD_Code { get; private set; } = -1;

        /// <summary>
        /// CoolerOn を取得します。
        /// </summary>
        public bool CoolerOn { get; private set; } = false;
        /// <summary>
        /// RackL_CoolerOn を取得します。
        /// </summary>
        public bool RackL_CoolerOn { get; private set; } = false;
        /// <summary>
        /// RackM_CoolerOn を取得します。
        /// </summary>
        public bool RackM_CoolerOn { get; private set; } = false;
        /// <summary>
        /// RackR_CoolerOn を取得します。
        /// </summary>
        public bool RackR_CoolerOn { get; private set; } = false;

        /// <summary>
        /// CoolerTemperatureActual を取得します。
        /// </summary>
        public string CoolerTemperatureActual { get; private set; } = null;
        /// <summary>
        /// CoolerTemperature を取得します。
        /// </summary>
        public string CoolerTemperature { get; private set; } = null;

        /// <summary>
        /// RackL_CoolerTemperature を取得します。
        /// </summary>
        public string RackL_CoolerTemperature { get; private set; } = null;
        /// <summary>
        /// RackM_CoolerTemperature を取得します。
        /// </summary>
        public string RackM_CoolerTemperature { get; private set; } = null;
        /// <summary>
        /// RackR_CoolerTemperature を取得します。
        /// </summary>
        public string RackR_CoolerTemperature { get; private set; } = null;

        /// <summary>
        /// ChangerTemperature を取得します。
        /// </summary>
        public string ChangerTemperature { get; private set; } = null;

        /// <summary>
        /// SetCoolerTemperatureCommand を取得します。
        /// </summary>
        public ICommand SetCoolerTemperatureCommand { get; private set; } = null;

        /// <summary>
        /// CoolerTemperatureOKButtonCommand を取得します。
        /// </summary>
        public ICommand CoolerTemperatureOKButtonCommand { get; private set; } = null;

        /// <summary>
        /// CoolerTemperatureCancelButtonCommand を取得します。
        /// </summary>
        public ICommand CoolerTemperatureCancelButtonCommand { get; private set; } = null;

        /// <summary>
        /// FixCoolerTemperatureValueCommand を取得します。
        /// </summary>
        public ICommand FixCoolerTemperatureValueCommand { get; private set; } = null;

        /// <summary>
        /// RackL_UseTemperatureControlCommand を取得します。
        /// </summary>
        public ICommand RackL_UseTemperatureControlCommand { get; private set; } = null;
        /// <summary>
        /// RackM_UseTemperatureControlCommand を取得します。
        /// </summary>
        public ICommand RackM_UseTemperatureControlCommand { get; private set; } = null;
        /// <summary>
        /// RackR_UseTemperatureControlCommand を取得します。
        /// </summary>
        public ICommand RackR_UseTemperatureControlCommand { get; private set; } = null;

        /// <summary>
        /// DoPurgeCommand を取得します。
        /// </summary>
        public ICommand DoPurgeCommand { get; private set; } = null;
        /// <summary>
        /// DoRinseCommand を取得します。
        /// </summary>
        public ICommand DoRinseCommand { get; private set; } = null;

        /// <summary>
        /// パラメータ設定パネルでの、クーラーの On/Off を取得または設定します。
        /// </summary>
        public bool CoolerOnInParamUI
        {
            get
            {
                return this._coolerOnInParamUI;
            }
            set
            {
                // Same early return as TileState. No notification is raised for a repeated value.
                if (this._coolerOnInParamUI == value) return;

                this._coolerOnInParamUI = value;
                base.NotifyPropertyChanged("CoolerOnInParamUI");
            }
        }

        /// <summary>
        /// 温度設定数値入力エディタの Data を取得します。
        /// </summary>
        public CalvetixNumericEditorData CoolerTempNumericEditorData { get; } = new CalvetixNumericEditorData();

        #endregion

        #region Public method

        /// <summary>
        /// データをセットします。
        /// </summary>
        /// <param name="data">ステータスタイルデータ</param>
        public void SetData(StatusTileData data)
        {
            // The field must be set before the listener is built, because the listener is created
            // over this._data and the handlers reached through the commands read it.
            this._data = data;

            // Data の PropertyChanged イベントハンドラが参照されるインスタンスを生存させるために、マネージャクラスに登録する。
            PropertyChangedEventListenerManager.AddListener(new PropertyChangedEventListener(this._data, this.PropertyChangedHandler));

            // The panel and the commands are created only here. Their properties raise no change
            // notification when assigned, and they stay null until this call.
            this.InitializeParamUI();
            this.InitializeCommand();
        }

        #endregion

        #region Intialize

        private void InitializeParamUI()
        {
            // The panel gets this object as its DataContext, so its bindings resolve against the
            // editor data, CoolerOnInParamUI and the OK, Cancel and Fix commands declared here.
            this._coolerSettingControl = new CoolerSettingControl() { DataContext = this };
        }

        private void InitializeCommand()
        {
            // Each RelayCommand wraps a parameterless handler with no can-execute predicate.
            // Whether an action is allowed is therefore not checked by these commands.
            this.SetCoolerTemperatureCommand = new RelayCommand(this.CoolerTemperatureButton_Click);
            this.CoolerTemperatureOKButtonCommand = new RelayCommand(this.CoolerTemperatureOKButton_Click);
            this.CoolerTemperatureCancelButtonCommand = new RelayCommand(this.CoolerTemperatureCancelButton_Click);
            this.FixCoolerTemperatureValueCommand = new RelayCommand(this.FixCoolerTemperatureValue);
            this.RackL_UseTemperatureControlCommand = new RelayCommand(this.RackLButton_Click);
            this.RackM_UseTemperatureControlCommand = new RelayCommand(this.RackMButton_Click);
            this.RackR_UseTemperatureControlCommand = new RelayCommand(this.RackRButton_Click);

            this.DoPurgeCommand = new RelayCommand(this.DoCommand_Purge);
            this.DoRinseCommand = new RelayCommand(this.DoCommand_Rinse);
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Runs for every property change raised by the data object. A sender that is not a
        /// StatusTileData is ignored, and so is any property name not listed in the switch.
        /// IsOfflineStatus is read at the moment of each event and is not itself a case. A later
        /// change in offline state therefore does not clear or restore values that are already
        /// shown until their own property is raised again.
        /// </summary>
        private void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var data = sender as StatusTileData;
            if (data == null) return;

            switch (e.PropertyName)
            {
                case nameof(StatusTileData.ModelName):
                    this.ModelName = data.ModelName;
                    base.NotifyPropertyChanged("ModelName");
                    break;
                case nameof(StatusTileData.InjectionType):
                    this.InjectionType = data.InjectionType;
                    base.NotifyPropertyChanged("InjectionType");
                    break;
                case nameof(StatusTileData.IsRackChangerInstalled):
                    this.IsRackChangerInstalled = data.IsRackChangerInstalled;
                    base.NotifyPropertyChanged("IsRackChangerInstalled");
                    break;

                case nameof(StatusTileData.CanDirectControl):
                    this.CanDirectControl = data.CanDirectControl;
                    base.NotifyPropertyChanged("CanDirectControl");
                    break;

                case nameof(StatusTileData.CanPurge):
                    this.CanPurge = data.CanPurge;
                    base.NotifyPropertyChanged("CanPurge");
                    break;
                case nameof(StatusTileData.CanRinse):
                    this.CanRinse = data.CanRinse;
                    base.NotifyPropertyChanged("CanRinse");
                    break;

                case nameof(StatusTileData.SamplerType):
                    this.SamplerType = data.SamplerType;
                    base.NotifyPropertyChanged("SamplerType");
                    break;

                case nameof(StatusTileData.IsMPModel):
                    this.IsMPModel = data.IsMPModel;
                    base.NotifyPropertyChanged("IsMPModel");
                    break;

                case nameof(StatusTileData.Vial):
                    this.Vial = data.Vial;
                    base.NotifyPropertyChanged("Vial");
                    break;

                case nameof(StatusTileData.Volume):
                    // Offline status gives empty text, and otherwise FormatVolume rounds and trims
                    // the value. For example, 9.96 becomes "10" and 0.02 becomes empty text.
                    this.Volume = data.IsOfflineStatus ? string.Empty : FormatVolume(data.Volume);
                    base.NotifyPropertyChanged("Volume");
                    break;

                case nameof(StatusTileData.MaxVolume):
                    // The F0 format rounds to a whole number, so 50.4 becomes "50". Offline status
                    // gives empty text instead.
                    this.MaxVolume = data.IsOfflineStatus ? string.Empty : data.MaxVolume.ToString("F0");
                    base.NotifyPropertyChanged("MaxVolume");
                    break;

                // The temperature text depends on CoolerOn, because non-SIL30ACMP samplers show
                // "Off" when it is false. A CoolerOn change therefore rebuilds CoolerTemperature
                // as well as updating the flag.
                case nameof(StatusTileData.CoolerOn):
                    this.CoolerOn = data.CoolerOn;
                    base.NotifyPropertyChanged("CoolerOn");
                    this.CoolerTemperature = data.IsOfflineStatus ? string.Empty : FormatCoolerTemperature(data.SamplerType, data.CoolerOn, data.CoolerTemperature);
                    base.NotifyPropertyChanged("CoolerTemperature");
                    break;
                case nameof(StatusTileData.RackL_CoolerOn):
                    this.RackL_CoolerOn = data.RackL_CoolerOn;
                    base.NotifyPropertyChanged("RackL_CoolerOn");
                    break;
                case nameof(StatusTileData.RackM_CoolerOn):
                    this.RackM_CoolerOn = data.RackM_CoolerOn;
                    base.NotifyPropertyChanged("RackM_CoolerOn");
                    break;
                case nameof(StatusTileData.RackR_CoolerOn):
                    this.RackR_CoolerOn = data.RackR_CoolerOn;
                    base.NotifyPropertyChanged("RackR_CoolerOn");
                    break;

                case nameof(StatusTileData.CoolerTemperatureActual):
                    // The F1 format gives one decimal place, so 12.34 becomes "12.3". Offline
                    // status gives empty text.
                    this.CoolerTemperatureActual = data.IsOfflineStatus ? string.Empty : data.CoolerTemperatureActual.ToString("F1");
                    base.NotifyPropertyChanged("CoolerTemperatureActual");
                    break;
                // This case matches the literal parameter ID "CoolerTemperature" instead of
                // nameof, so it only fires if the data object raises that exact name. It reads
                // SamplerType and CoolerOn as they stand at that moment. The CoolerOn case also
                // rebuilds the text, but a change to SamplerType alone does not refresh it.
                case ParamID_CoolerTemperature:
                    this.CoolerTemperature = data.IsOfflineStatus ? string.Empty : FormatCoolerTemperature(data.SamplerType, data.CoolerOn, data.CoolerTemperature);
                    base.NotifyPropertyChanged("CoolerTemperature");
                    break;

                case nameof(StatusTileData.RackL_CoolerTemperature):
                    // The three rack temperatures follow the same F1 format and offline rule as
                    // the actual cooler temperature.
                    this.RackL_CoolerTemperature = data.IsOfflineStatus ? string.Empty : data.RackL_CoolerTemperature.ToString("F1");
                    base.NotifyPropertyChanged("RackL_CoolerTemperature");
                    break;
                case nameof(StatusTileData.RackM_CoolerTemperature):
                    this.RackM_CoolerTemperature = data.IsOfflineStatus ? string.Empty : data.RackM_CoolerTemperature.ToString("F1");
                    base.NotifyPropertyChanged("RackM_CoolerTemperature");
                    break;
                case nameof(StatusTileData.RackR_CoolerTemperature):
                    this.RackR_CoolerTemperature = data.IsOfflineStatus ? string.Empty : data.RackR_CoolerTemperature.ToString("F1");
                    base.NotifyPropertyChanged("RackR_CoolerTemperature");
                    break;

                case nameof(StatusTileData.ChangerTemperature):
                    // The changer temperature uses the same F1 format, with empty text while
                    // offline.
                    this.ChangerTemperature = data.IsOfflineStatus ? string.Empty : data.ChangerTemperature.ToString("F1");
                    base.NotifyPropertyChanged("ChangerTemperature");
                    break;

                // Rack and stack codes are copied as plain integers with no offline handling. Each
                // keeps its initial value of -1 until the data object raises that code's name.
                case nameof(StatusTileData.RackCode):
                    this.RackCode = data.RackCode;
                    base.NotifyPropertyChanged("RackCode");
                    break;

                case nameof(StatusTileData.RackL_Code):
                    this.RackL_Code = data.RackL_Code;
                    base.NotifyPropertyChanged("RackL_Code");
                    break;
                case nameof(StatusTileData.RackM_Code):
                    this.RackM_Code = data.RackM_Code;
                    base.NotifyPropertyChanged("RackM_Code");
                    break;
                case nameof(StatusTileData.RackR_Code):
                    this.RackR_Code = data.RackR_Code;
                    base.NotifyPropertyChanged("RackR_Code");
                    break;

                case nameof(StatusTileData.StackA_Code):
                    this.StackA_Code = data.StackA_Code;
                    base.NotifyPropertyChanged("StackA_Code");
                    break;
                case nameof(StatusTileData.StackB_Code):
                    this.StackB_Code = data.StackB_Code;
                    base.NotifyPropertyChanged("StackB_Code");
                    break;
                case nameof(StatusTileData.StackC_Code):
                    this.StackC_Code = data.StackC_Code;
                    base.NotifyPropertyChanged("StackC_Code");
                    break;
                case nameof(StatusTileData.StackD_Code):
                    this.StackD_Code = data.StackD_Code;
                    base.NotifyPropertyChanged("StackD_Code");
                    break;
            }
        }

        /// <summary>
        /// 指定されたパラメータを設定します。
        /// </summary>
        /// <param name="useTemperatureControl">クーラー制御があるかないか</param>
        /// <param name="temperature">設定値</param>
        private void SetParameter_CoolerTemperature(bool useTemperatureControl, double temperature)
        {
            // The request addresses the resource "method". CoolerTemperature_IsUsed is always
            // added, while the temperature is added only when control is on, so switching off
            // sends the flag alone. The serialized text goes out as a SetProperty direct-control
            // command.
            var requestData = new ResourceRequestHelper
            {
                ResourceID = "method"
            };

            requestData.AddProperty("CoolerTemperature_IsUsed", useTemperatureControl);

            if(useTemperatureControl)
            {
                requestData.AddProperty(ParamID_CoolerTemperature, temperature);
            }

            this._data.DoDirectControlCommand("SetProperty", requestData.Serialize());
        }

        private void CoolerTemperatureButton_Click()
        {
            // The panel's On/Off toggle is seeded from the current CoolerOn, so each opening
            // starts from the device state and not from an earlier unconfirmed edit.
            this.CoolerOnInParamUI = this.CoolerOn;

            // The cast to int truncates toward zero. A value of 25.7 gives 25 and is kept, 40.9
            // gives 40 and is kept, and 3.9 gives 3, which is below 4, so 15 is used.
            int initialTemperature = (int)this._data.CoolerTemperature;
            if (initialTemperature < CoolerTemperature_Min || initialTemperature > CoolerTemperature_Max)
            {
                initialTemperature = CoolerTemperature_Initial;
            }

            // The editor is set to integer input, and the key description passes the 4 to 40
            // limits with zeros and empty text for its remaining arguments.
            this.CoolerTempNumericEditorData.NumericType = CalvetixNumericEditorData.EnumNumericType.Int;

            var keyDescription = new UIKeyDescription<int>(CoolerTemperature_Min, CoolerTemperature_Max, 0, 0, "");
            this.CoolerTempNumericEditorData.SetData(initialTemperature, keyDescription);

            // The shared panel is shown through the data object, with null as the second argument.
            this._data.ShowActionPanel(this._coolerSettingControl, null);
        }

        private void CoolerTemperatureOKButton_Click()
        {
            // MP models send only the temperature, as a direct-control parameter, and ignore
            // CoolerOnInParamUI. Other models send the On/Off choice together with the
            // temperature. In both branches an invalid editor value returns before
            // HideActionPanel, so the panel stays open. double.Parse reads the editor text using
            // the current culture.
            if (this.IsMPModel)
            {
                if (!this.CoolerTempNumericEditorData.IsValueValid) return;
                this._data.DoDirectControl(ParamID_CoolerTemperature, double.Parse(this.CoolerTempNumericEditorData.Value));
            }
            else
            {
                if (!this.CoolerTempNumericEditorData.IsValueValid) return;
                this.SetParameter_CoolerTemperature(this.CoolerOnInParamUI, double.Parse(this.CoolerTempNumericEditorData.Value));
            }
            this._data.HideActionPanel();
        }

        private void CoolerTemperatureCancelButton_Click()
        {
            // The panel is hidden and the toggle is reset to CoolerOn, which discards any On/Off
            // change made in the panel. The editor value is left as entered, but the next opening
            // reseeds it.
            this._data.HideActionPanel();
            this.CoolerOnInParamUI = this.CoolerOn;
        }

        private void FixCoolerTemperatureValue()
        {
            // Any entry the editor reports as invalid is replaced with the text "15". A valid
            // entry is left unchanged.
            if (this.CoolerTempNumericEditorData.IsValueValid == false)
            {
                this.CoolerTempNumericEditorData.Value = CoolerTemperature_Initial.ToString();
            }
        }

        private void RackLButton_Click()
        {
            // The command sends the opposite of the currently shown rack L state. RackL_CoolerOn
            // itself changes only when the data object later raises that property, not here.
            if (this.RackL_CoolerOn)
            {
                this._data.DoDirectControl(ParamID_RackL_UseTemperatureControl, false);
            }
            else
            {
                this._data.DoDirectControl(ParamID_RackL_UseTemperatureControl, true);
            }
        }

        private void RackMButton_Click()
        {
            // Same toggle as rack L, applied to rack M's temperature-control parameter.
            if (this.RackM_CoolerOn)
            {
                this._data.DoDirectControl(ParamID_RackM_UseTemperatureControl, false);
            }
            else
            {
                this._data.DoDirectControl(ParamID_RackM_UseTemperatureControl, true);
            }
        }

        private void RackRButton_Click()
        {
            // Same toggle as rack L, applied to rack R's temperature-control parameter.
            if (this.RackR_CoolerOn)
            {
                this._data.DoDirectControl(ParamID_RackR_UseTemperatureControl, false);
            }
            else
            {
                this._data.DoDirectControl(ParamID_RackR_UseTemperatureControl, true);
            }
        }

        private void DoCommand_Purge()
        {
            // Purge is sent as a direct-control command with an empty argument. CanPurge is
            // exposed for binding but is not checked here.
            this._data.DoDirectControlCommand("Purge", string.Empty);
        }

        private void DoCommand_Rinse()
        {
            // Rinse is sent the same way as Purge. CanRinse is not checked here.
            this._data.DoDirectControlCommand("Rinse", string.Empty);
        }

        /// <summary>
        /// Volume プロパティのフォーマットを行います。
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <returns></returns>
        private static string FormatVolume(double value)
        {
            // Converting a double that is NaN, infinite or out of decimal range throws
            // OverflowException. decimal.Round with a digit count rounds midpoints to even. Zero
            // and negative results give empty text. Values below 10 keep one decimal, so 9.94
            // becomes "9.9", and others are shown whole, so 12.35 becomes 12.4 and then "12".
            decimal rounded = decimal.Round((decimal)value, 1);

            if (rounded <= 0.0M) return string.Empty;

            if (rounded < 10.0M)
            {
                return rounded.ToString("F1");
            }
            else
            {
                return rounded.ToString("F0");
            }
        }

        /// <summary>
        /// クーラー温度のフォーマットを行います。
        /// </summary>
        /// <param name="samplerType">サンプラーの種類</param>
        /// <param name="useTemperatureControl">クーラー制御</param>
        /// <param name="temperature">クーラー温度</param>
        /// <returns>文字列</returns>
        private static string FormatCoolerTemperature(EnumSamplerType samplerType, bool useTemperatureControl, double temperature)
        {
            // The SIL30ACMP sampler type always shows the number, whatever the control flag says.
            // Other types show the number only when control is on and "Off" otherwise. In both
            // cases the F0 format rounds, so 15.0 becomes "15".
            if (samplerType == EnumSamplerType.SIL30ACMP)
            {
                return temperature.ToString("F0");
            }
            else
            {
                if (useTemperatureControl)
                {
                    return temperature.ToString("F0");
                }
                else
                {
                    return TemperatureOff;
                }
            }
        }

        #endregion
    }
}
