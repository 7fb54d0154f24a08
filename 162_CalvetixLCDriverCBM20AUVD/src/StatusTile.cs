/*
 * Builds the detector status tile: a WPF control whose DataContext is a UI data object that is
 * filled from a StatusTileData view model when the tile is constructed. The panel's public events
 * and calls are forwarded to that view model, some through an IUCUIStatusControl type test and the
 * rest directly through IStatusTile. Configuration and status XML are parsed into ConfigData and
 * StatusData and pushed into properties that raise change notifications. The first connected
 * status fills every value, later ones update only fields that differ from the previous status,
 * and a non-connected status resets everything to offline defaults.
 */
using System;
using System.Data;
using System.Windows.Controls;
using Calvetix.LCDriver.CBM20A.UVD.StatusTileUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// Adapts the detector view model to IStatusPanel. It owns the view model, the UI data bound to
    /// the view and the control, and adds no logic beyond forwarding and setting the tile state.
    /// </summary>
    public class StatusTile : IStatusPanel
    {
        /// <summary>
        /// StatusTile UI
        /// </summary>
        private readonly UserControl _uvdTile;

        /// <summary>
        /// StatusTile UIData
        /// </summary>
        private readonly StatusTileUIData _tileUIData;

        /// <summary>
        /// ViewModel
        /// </summary>
        private readonly IStatusTile _tileData;

        /// <summary>
        /// StatusTileコンストラクタ
        /// </summary>
        public StatusTile()
        {
            // The view model is created before the UI data. That way SetData has its source before
            // the control receives the UI data as DataContext.
            _tileData = new StatusTileData();
            _tileUIData = new StatusTileUIData();
            // The cast always succeeds because the field was assigned a StatusTileData just above.
            _tileUIData.SetData((StatusTileData)_tileData);

            // The control is created once here, and GetTile hands out this same instance on every
            // call.
            _uvdTile = new UvdTile { DataContext = _tileUIData }; //ここで、ClassのDataContextにView対応のデータ構造（StatusTileUIData）を渡す
        }

        /// <summary>DriverRequest</summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                // A handler reaches the view model only when it implements IUCUIStatusControl;
                // otherwise it is dropped without error. Remove applies the same test, so add and
                // remove stay symmetric. LogEntry, DirectControl and RequestResponse follow the
                // same pattern.
                if (_tileData is IUCUIStatusControl control)
                {
                    control.DriverRequest += value;
                }
            }
            remove
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.DriverRequest -= value;
                }
            }
        }


        /// <summary>LogEntry</summary>
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.LogEntry += value;
                }
            }
            remove
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.LogEntry -= value;
                }
            }
        }

        /// <summary>DirectControl</summary>
        public event DirectControlEventHandler DirectControl
        {
            add
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.DirectControl += value;
                }
            }
            remove
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.DirectControl -= value;
                }
            }
        }

        /// <summary>
        /// RequestResponse
        /// </summary>
        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.RequestResponse += value;
                }
            }
            remove
            {
                if (_tileData is IUCUIStatusControl control)
                {
                    control.RequestResponse -= value;
                }
            }

        }

        /// <summary>SetConfigSettings</summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            (_tileData as IUCUIStatusControl)?.SetConfigSettings(xmlConfigSettings);
        }

        /// <summary>SetDeviceStatus</summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            (_tileData as IUCUIStatusControl)?.SetDeviceStatus(xmlStatus);
        }


        /// <summary>ShowHelp</summary>
        public void ShowHelp()
        {
            (_tileData as IUCUIStatusControl)?.ShowHelp();
        }

        /// <summary>ReturnedRequestResponse</summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            (_tileData as IUCUIStatusControl)?.ReturnedRequestResponse(xmlResponse);
        }
        
        public UserControl GetTile()
        {
            return _uvdTile;
        }

        /// <summary>
        /// The state goes to the UI data bound to the control, not to the view model.
        /// </summary>
        public void UpdateTileState(EnumTileState tileState)
        {
            _tileUIData.TileState = tileState;
        }

        /// <summary>
        /// These events are attached directly to the view model through IStatusTile with no type
        /// test, so subscribers receive whatever StatusTileData raises.
        /// </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl
        {
            add => _tileData.ShowActionControl += value;
            remove => _tileData.ShowActionControl -= value;
        }

        public event EventHandler<AddActionEventArgs> AddAction
        {
            add => _tileData.AddAction += value;
            remove => _tileData.AddAction -= value;
        }

        /// <summary>
        /// Because this event is Func-typed, invoking it with several handlers attached yields only
        /// the last handler's return value.
        /// </summary>
        public event Func<EnumActionType, IUCGenericItemBase> GetActionRequested
        {
            add => _tileData.GetActionRequested += value;
            remove => _tileData.GetActionRequested -= value;
        }

        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus
        {
            add => _tileData.UpdateSystemStatus += value;
            remove => _tileData.UpdateSystemStatus -= value;
        }

        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode
        {
            add => _tileData.UpdateErrorCode += value;
            remove => _tileData.UpdateErrorCode -= value;
        }

        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode
        {
            add => _tileData.UpdatePDAErrorCode += value;
            remove => _tileData.UpdatePDAErrorCode -= value;
        }

        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged
        {
            add => _tileData.StatusSILChanged += value;
            remove => _tileData.StatusSILChanged -= value;
        }

        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged
        {
            add => _tileData.StatusPDAChanged += value;
            remove => _tileData.StatusPDAChanged -= value;
        }

        /// <summary>
        /// StatusTileData ignores isMulti, so the label is the same constant in both cases.
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            return _tileData.GetTabLabel(isMulti);
        }
    }

    /// <summary>
    /// View model for the detector tile. It turns XML configuration and status into properties, and
    /// each setter skips equal values so bindings are only notified on real changes.
    /// </summary>
    internal class StatusTileData : StatusTileDataBase
    {
        #region -- Public Property ---

        /// <summary>
        /// Starts true and is cleared by any connected status. The setter is private and raises no
        /// change notification.
        /// </summary>
        public bool IsOfflineStatus { get; private set; } = true;

        public string ModelName
        {
            get => _modelName;
            set
            {
                // The equality guard prevents redundant notifications when the same model name
                // arrives again.
                if (_modelName == value)
                {
                    return;
                }
                _modelName = value;
                NotifyPropertyChanged(nameof(ModelName));
            }
        }
        #region ---------- 追加/削除などの編集 ----------
        //非公開に明示
        private bool HasControl
        {
            get => _hasControl;
            set
            {
                if (_hasControl == value)
                {
                    return;
                }
                _hasControl = value;
                // The notification is raised for CanDirectControl rather than HasControl, since
                // only the combined flag is exposed to bindings.
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        /// <summary>
        /// Setter-only; its value is read back through the backing field inside CanDirectControl.
        /// </summary>
        private bool ValueAvailable
        {
            set
            {
                if (_valueAvailable == value)
                {
                    return;
                }
                _valueAvailable = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        /// <summary>
        /// A locked key disables direct control. Like ValueAvailable, it is written only and read
        /// through its backing field.
        /// </summary>
        private bool KeyLock
        {
            set
            {
                if (_keyLock == value)
                {
                    return;
                }
                _keyLock = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        public bool CanDirectControl
        {
            get
            {
                // Example: control held, values available and key unlocked gives true. A key lock,
                // or the offline reset clearing _valueAvailable, gives false whatever the other
                // flags hold.
                if (_hasControl && _valueAvailable && _keyLock == false)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Set from the configuration, and true only when the configured model is VWD.
        /// </summary>
        public bool HasWLamp
        {
            get => _hasWLamp;
            set
            {
                if (_hasWLamp == value)
                {
                    return;
                }
                _hasWLamp = value;
                // The notification uses a string literal, so renaming the property requires
                // updating this string to match.
                NotifyPropertyChanged("HasWLamp");
            }
        }

        public int LampMode
        {
            get => _lampMode;
            set
            {
                if (_lampMode == value)
                {
                    return;
                }
                _lampMode = value;
                NotifyPropertyChanged("LampMode");
            }
        }


        public int WavelengthMode
        {
            get => _wavelengthMode;
            set
            {
                if (_wavelengthMode == value)
                {
                    return;
                }
                _wavelengthMode = value;
                NotifyPropertyChanged(nameof(WavelengthMode));

                // IsCh2Visible is derived from the wavelength mode, so its binding is refreshed
                // here as well.
                NotifyPropertyChanged(nameof(IsCh2Visible));
            }
        }

        /// <summary>
        /// Example: mode 1 hides channel 2 and mode 2 shows it. The field defaults to 1 and the
        /// offline reset restores 1, so channel 2 starts hidden.
        /// </summary>
        public bool IsCh2Visible => _wavelengthMode > 1;

        public double Wavelength1
        {
            get => _wavelength1;
            set
            {
                // Changes smaller than LC_Constant.DoubleEpsilon are treated as equal, and no
                // notification is raised. The other double properties use the same tolerance.
                if (Math.Abs(_wavelength1 - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _wavelength1 = value;
                NotifyPropertyChanged(nameof(Wavelength1));
            }
        }

        public double Wavelength2
        {
            get => _wavelength2;
            set
            {
                if (Math.Abs(_wavelength2 - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _wavelength2 = value;
                NotifyPropertyChanged(nameof(Wavelength2));
            }
        }

        public double Signal1
        {
            get => _signal1;
            set
            {
                if (Math.Abs(_signal1 - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _signal1 = value;
                NotifyPropertyChanged(nameof(Signal1));
            }
        }

        public double Signal2
        {
            get => _signal2;
            set
            {
                if (Math.Abs(_signal2 - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _signal2 = value;
                NotifyPropertyChanged(nameof(Signal2));
            }
        }

        public double CellTemperatureActual
        {
            get => _cellTemperatureActual;
            set
            {
                if (Math.Abs(_cellTemperatureActual - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _cellTemperatureActual = value;
                NotifyPropertyChanged(nameof(CellTemperatureActual));
            }
        }

        public double CellTemperature
        {
            get => _cellTemperature;
            set
            {
                if (Math.Abs(_cellTemperature - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }
                _cellTemperature = value;
                NotifyPropertyChanged(nameof(CellTemperature));
            }
        }

        public bool CellTemperatureOn
        {
            get => _cellTemperatureOn;
            set
            {
                if (_cellTemperatureOn == value)
                {
                    return;
                }
                _cellTemperatureOn = value;
                NotifyPropertyChanged(nameof(CellTemperatureOn));
                // CellTemperature is re-notified so its bindings re-evaluate when temperature
                // control switches on or off.
                NotifyPropertyChanged(nameof(CellTemperature));
            }
        }
        #endregion

        #endregion

        #region -- Private Property ---

        /// <summary>
        /// Kept so GetResourceDescription can pass it to MethodData.GetLimit. It stays null until a
        /// valid configuration has been applied.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Last applied status, used as the baseline for change detection. Null means no connected
        /// status yet or offline, which makes the next connected status take the full-fill path.
        /// </summary>
        private StatusData _statusData;
        private string _modelName;

        private bool _hasControl;
        private bool _valueAvailable;
        private bool _keyLock;

        private bool _hasWLamp;
        private int _lampMode;
        /// <summary>
        /// The default of 1 matches the value the offline reset restores.
        /// </summary>
        private int _wavelengthMode = 1;

        private double _wavelength1;
        private double _wavelength2;
        private double _signal1;
        private double _signal2;
        private double _cellTemperatureActual;
        private double _cellTemperature;
        private bool _cellTemperatureOn;
        #endregion

        #region -- Internal Methods ---

        public override void SetConfigSettings(string xmlConfigSettings)
        {
            // A parse failure returns silently and keeps any previously applied configuration.
            var result = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out var obj);
            if (result == false)
            {
                return;
            }

            // A parsed object of another type is ignored in the same way.
            if (!(obj is ConfigData cfgData))
            {
                return;
            }

            SetConfigData(cfgData);
        }

        public override void SetDeviceStatus(string xmlStatus)
        {
            // Unparsable status XML is ignored and leaves every current value unchanged.
            var result = XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out var obj);
            if (result == false)
            {
                return;
            }

            var statusData = obj as StatusData;

            // On the incremental path this value is replaced again by UpdateControlRight at the
            // end of UpdateStatusData.
            HasControl = this.HasRequestResponse;

            SetStatusData(statusData);
        }

        public override string GetTabLabel(bool isMulti)
        {
            // A fixed label, regardless of isMulti.
            return "Det";
        }
        #endregion

        #region -- Private Methods ---

        /// <summary>
        /// Set initialized Configuration
        /// </summary>
        /// <param name="data">Configuration data</param>
        private void SetConfigData(ConfigData data)
        {
            // A null configuration leaves the previous model name, lamp flag and limits source
            // untouched.
            if (data == null)
            {
                return;
            }

            _configData = data;

            ModelName = _configData.ModelShortName;

            // Any model other than VWD gives false.
            HasWLamp = _configData.Model == EnumUvdType.VWD ? true : false;
        }

        /// <summary>
        /// Set Device status
        /// </summary>
        /// <param name="data">Status data</param>
        private void SetStatusData(StatusData data)
        {
            // Any state other than Connected triggers the offline reset and stops here, before the
            // previous status is compared or stored.
            if (data.ConnectionState != EDeviceConnectionStates.Connected)
            {
                OfflineStatusData();
                return;
            }

            // This is the first connected status since start or since going offline, so every
            // property is assigned from it.
            if (_statusData == null)
            {
                _statusData = data;


                IsOfflineStatus = false;
                // Together with a held control right and an unlocked key, this makes
                // CanDirectControl true.
                ValueAvailable = true;

                KeyLock = data.KeyLock;

                LampMode = data.Lamp;

                WavelengthMode = data.WavelengthMode;

                // The explicit notification fires even when the setter skipped an equal value. For
                // example, if Wavelength1 is 0 after the offline reset and the device reports 0,
                // bindings are still refreshed.
                Wavelength1 = data.Wavelength1; NotifyPropertyChanged(nameof(Wavelength1));
                Wavelength2 = data.Wavelength2; NotifyPropertyChanged(nameof(Wavelength2));

                Signal1 = data.Signal1; NotifyPropertyChanged(nameof(Signal1));
                Signal2 = data.Signal2; NotifyPropertyChanged(nameof(Signal2));


                CellTemperatureOn = data.UseTemperatureControl;

                CellTemperatureActual = data.CellTemperature_Actual; NotifyPropertyChanged(nameof(CellTemperatureActual));
                CellTemperature = data.CellTemperature; NotifyPropertyChanged(nameof(CellTemperature));
            }
            else
            {
                // The status is compared against the previously stored StatusData, not against the
                // current properties.
                IsOfflineStatus = false;

                UpdateStatusData(data);
            }
        }

        /// <summary>
        /// Device's Offline Status
        /// </summary>
        private void OfflineStatusData()
        {
            // The reset runs only once per disconnection. Repeated non-connected statuses return
            // here without further notifications.
            if (_statusData == null)
            {
                return;
            }
            // Clearing the stored status makes the next connected status go through the full-fill
            // branch.
            _statusData = null;

            IsOfflineStatus = true;
            ValueAvailable = false;

            KeyLock = false;

            LampMode = 0;
            WavelengthMode = 1;

            // The notification is forced because the setter stays silent when the value is already
            // 0.
            Wavelength1 = 0; NotifyPropertyChanged(nameof(Wavelength1));
            Wavelength2 = 0; NotifyPropertyChanged(nameof(Wavelength2));

            Signal1 = 0; NotifyPropertyChanged(nameof(Signal1));
            Signal2 = 0; NotifyPropertyChanged(nameof(Signal2));

            CellTemperatureOn = false;

            CellTemperatureActual = 0; NotifyPropertyChanged(nameof(CellTemperatureActual));
            CellTemperature = 0; NotifyPropertyChanged(nameof(CellTemperature));
        }

        /// <summary>
        /// Update Device Status
        /// </summary>
        /// <param name="data">Status Data</param>
        private void UpdateStatusData(StatusData data)
        {
            // Each field is written only when it differs from the previous status, which limits
            // notifications to values that actually changed.
            if (_statusData.KeyLock != data.KeyLock)
            {
                KeyLock = data.KeyLock;
            }

            if (_statusData.Lamp != data.Lamp)
            {
                LampMode = data.Lamp;
            }

            if (_statusData.WavelengthMode != data.WavelengthMode)
            {
                WavelengthMode = data.WavelengthMode;
            }

            // Doubles differ only beyond LC_Constant.DoubleEpsilon, the same tolerance the setters
            // apply.
            if (Math.Abs(_statusData.Wavelength1 - data.Wavelength1) > LC_Constant.DoubleEpsilon)
            {
                Wavelength1 = data.Wavelength1;
            }
            if (Math.Abs(_statusData.Wavelength2 - data.Wavelength2) > LC_Constant.DoubleEpsilon)
            {
                Wavelength2 = data.Wavelength2;
            }

            if (Math.Abs(_statusData.Signal1 - data.Signal1) > LC_Constant.DoubleEpsilon)
            {
                Signal1 = data.Signal1;
            }
            if (Math.Abs(_statusData.Signal2 - data.Signal2) > LC_Constant.DoubleEpsilon)
            {
                Signal2 = data.Signal2;
            }

            if (Math.Abs(_statusData.CellTemperature_Actual - data.CellTemperature_Actual) > LC_Constant.DoubleEpsilon)
            {
                CellTemperatureActual = data.CellTemperature_Actual;
            }

            // Example: switching off to on with a setpoint of 40 updates both values. Staying on
            // while 40 becomes 42 updates only CellTemperature. Staying off while 40 becomes 42
            // changes nothing, because the setpoint is tracked only while control is on.
            if (_statusData.UseTemperatureControl != data.UseTemperatureControl)
            {
                CellTemperatureOn = data.UseTemperatureControl;
                CellTemperature = data.CellTemperature;
            }
            else if (_statusData.UseTemperatureControl && Math.Abs(_statusData.CellTemperature - data.CellTemperature) > LC_Constant.DoubleEpsilon)
            {
                CellTemperature = data.CellTemperature;
            }


            // The control right is recomputed on every incremental update, replacing the value set
            // from HasRequestResponse before this call.
            HasControl = this.UpdateControlRight();

            //UIDataの更新完了したので前回値保持
            _statusData = data;
        }

        /// <summary>
        /// Looks up the min/max limits for an item id, based on the current lamp mode, wavelength
        /// mode and configuration.
        /// </summary>
        internal void GetResourceDescription(string id, out int min, out int max)
        {
            MethodData.EnumLampType lampType = MethodData.EnumLampType.Off;
            // A lamp mode that is not a defined EnumLampType value falls back to Off instead of
            // being cast blindly.
            if (Enum.IsDefined(typeof(MethodData.EnumLampType), _lampMode))
            {
                lampType = (MethodData.EnumLampType)_lampMode;
            }

            // The out values start at 0 and are passed by ref to GetLimit, so the caller gets 0
            // and 0 for any bound that GetLimit leaves unassigned.
            min = 0;
            max = 0;
            MethodData.GetLimit(_configData, lampType, _wavelengthMode, id, ref min, ref max);
        }

        #endregion
    }
}
