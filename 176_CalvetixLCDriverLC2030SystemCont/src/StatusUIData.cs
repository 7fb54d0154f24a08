/*
 * Turns configuration and status XML into the bindable values that the system controller tiles
 * show. SetConfiguration parses ConfigData, takes the model name, and works out which of valve
 * ports A to D are connected. Set parses StatusData; it updates key lock, parameter editability,
 * the formatted signal and control rights, then recomputes SystemStatusData. The current snapshot
 * is held in _data, which is null while the device is offline or powered down. Valve flags feed
 * the system status conversion only after a configuration has been set.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.SystemController {
  public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData {
    #region Private Field

    private UpdateSystemStatusData _systemData = new UpdateSystemStatusData();
    private string         _signal     = string.Empty;
    private const  string  OverText    = "OVER";
    private const  string  NA          = "N/A";

    private ConfigData _configData;
    private StatusData _data;

    private bool _hasValvePortA;
    private bool _hasValvePortB;
    private bool _hasValvePortC;
    private bool _hasValvePortD;

    #endregion

    #region Properties

    public bool OptionalADInstalled {
      get {
        if (_configData == null) {
          return false;
        }
        return _configData.OptionalADInstalled;
      }
    }

    public string Signal {
      get { return _signal; }
    }

    #endregion

    #region IBindingStatusUIData の実装

    /// <summary>
    /// On a parse failure or wrong type, _configData, the model name and valve flags stay
    /// unchanged.
    /// </summary>
    public void SetConfiguration(string configXml) {
      object obj;
      bool rc = XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj);
      ConfigData configData = obj as ConfigData;
      if (!rc || configData == null) {
        return;
      }
      _configData = configData;
      _modelName = _configData.ModelShortName;
      NotifyPropertyChanged(null);
      UpdateValveInformation();
    }
    

    public void Set(string settingsXml) {
      object obj;
      bool rc = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out obj);
      var newData = obj as StatusData;
      if (!rc || newData == null) {
        return;
      }
      // UpdateStatusData runs first and compares the new data against the previous _data. It
      // leaves _data null when the device is offline or powered down.
      UpdateStatusData(newData);
      // If _data is still null, newData is installed only for UpdateSystemStatus and then removed
      // again. This way the system status reflects the latest data, for example NotConnected,
      // while the rest of the object still treats the device as offline.
      bool cleared = _data == null;
      _data = newData;
      UpdateSystemStatus();
      if (cleared) {
        _data = null;
      }
    }

    public string GetTabLabel() {
      return Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.TabLabel;
    }

    public bool HasControl {
      get { return _hasControl; }
      set {
        // Notifies only on a real change, so bound controls re-read the two Can properties that
        // depend on control rights.
        if (_hasControl != value) {
          _hasControl = value;
          NotifyPropertyChanged("CanDirectControl");
          NotifyPropertyChanged("CanDirectControlAndParameterEditable");
        }
      }
    }

    public bool IsPowerDown {
      set { _isPowerDown = value; }
    }

    public string GetHelpID() {
      return ("1245217").ToString();
    }

    #endregion

    public EnumIntegratedLCModel GetModel() {
      // Requires a prior successful SetConfiguration, because _configData is used here without a
      // null check.
      return _configData.Model;
    }

    private void UpdateValveInformation() {
      // With no configuration or no pump valve installed, all four port flags are cleared.
      if (_configData == null || !_configData.InstalledDevice.Pump_ValveInstalled) {
        _hasValvePortA = _hasValvePortB = _hasValvePortC = _hasValvePortD = false;
        return;
      }

      _hasValvePortA = HasValvePort(1, _configData.InstalledDevice);
      _hasValvePortB = HasValvePort(2, _configData.InstalledDevice);
      _hasValvePortC = HasValvePort(3, _configData.InstalledDevice);
      _hasValvePortD = HasValvePort(4, _configData.InstalledDevice);
    }

    private bool HasValvePort(int port, ConfigData.DeviceInfo installedDevice) {
      // Pump_ValveConnectionPort1 may name any port, but Port2 and Port3 count only when
      // Pump_FCVType is 4. Example: with ports 3, 1 and 4 and type 4, flags A, C and D are set;
      // with another type only C is set.
      if (!installedDevice.Pump_ValveInstalled)
        return false;

      if (installedDevice.Pump_ValveConnectionPort1 == port)
        return true;

      if (installedDevice.Pump_FCVType == 4) {
        if (installedDevice.Pump_ValveConnectionPort2 == port ||
            installedDevice.Pump_ValveConnectionPort3 == port)
          return true;
      }

      return false;
    }

    private void UpdateStatusData(StatusData data) {
      // A state other than online, or the powered-down flag, is handled as offline. In that case
      // the rest of this method, including HasControl, is skipped.
      if (data.ConnectionState != EDeviceConnectionStates.eOnline || _isPowerDown) {
        OfflineStatusData();
        return;
      }
      _valueAvailable = true;
      // The first online snapshot after being offline sets every value and raises one change for
      // all properties. Later snapshots raise changes only for values that differ.
      if (_data == null) {
        InitialUpdateStatusData(data);
      }
      else {
        ChangeStatusData(data);
      }
      HasControl = UpdateControlRight();
    }

    private void OfflineStatusData() {
      if (_data == null) return;

      _data = null;
      _valueAvailable =
        _keyLock =
        _parameterEditable = false;
      _signal = "";
      NotifyPropertyChanged(null);
    }

    private void InitialUpdateStatusData(StatusData data) {
      _parameterEditable = GetParameterEditable(data);
      _keyLock = data.KeyLock;
      _signal = FormatSignal(data.Analog_Signal);
      NotifyPropertyChanged(null);
      _data = data;
    }

    private void ChangeStatusData(StatusData data) {
      bool bTmp = GetParameterEditable(data);
      if (_parameterEditable != bTmp) {
        _parameterEditable = bTmp;
      }
      if (_keyLock != data.KeyLock) {
        _keyLock = data.KeyLock;
        NotifyPropertyChanged("CanDirectControl");
        NotifyPropertyChanged("CanDirectControlAndParameterEditable");
      }

      string strSignal = FormatSignal(data.Analog_Signal);
      if (_signal != strSignal) {
        _signal = strSignal;
        NotifyPropertyChanged("Signal");
      }

      _data = data;
    }

    /// <summary>
    /// Casts the raw status word to the CBMStatus6 flags and reports whether the PowerDown bit is
    /// set.
    /// </summary>
    internal static bool IsSystemPowerDown(int status6) {
      CBMStatus6 status = (CBMStatus6) status6;
      return ((status & CBMStatus6.PowerDown)                            == CBMStatus6.PowerDown) ||
             ((status & CBMStatus6.PowerDown)                       == CBMStatus6.PowerDown) ||
             ((status & CBMStatus6.PowerDown) == CBMStatus6.PowerDown);
    }

    /// <summary>
    /// The value is rounded to 0.1 first. Within -9999.9 to 10000.0 it shows one decimal. Example:
    /// 12.345 -&gt; "12.3". Anything above that range is "OVER". Between -10000.0 and -9999.95 it
    /// shows no decimal: -9999.96 rounds to -10000.0 and shows "-10000". Below -10000.0 it is
    /// "OVER", and so is NaN, infinity or a value beyond the decimal range.
    /// </summary>
    private static string FormatSignal(double value) {
      // These comparisons reject infinity and values outside the decimal range before the cast,
      // because casting such a double to decimal throws an OverflowException. NaN fails every
      // comparison, so it is tested on its own.
      if (double.IsNaN(value) || value <= (double) decimal.MinValue || value >= (double) decimal.MaxValue) {
        return OverText;
      }
      decimal valueDec = decimal.Round((decimal) value, 1);
      if (valueDec < -10000.0m) {
        return OverText;
      }
      // After rounding to 0.1, -10000.0 is the only value below -9999.9 that reaches this line, so
      // it is the only one shown without a decimal.
      if (valueDec < -9999.9m) {
        return valueDec.ToString("F0");
      }
      if (valueDec <= 10000.0m) {
        return valueDec.ToString("F1");
      }
      return OverText;
    }

    private void UpdateSystemStatus() {
      if (_data == null) {
        return;
      }
      _systemData.StopTime = _data.StopTime;
      _systemData.isActivateOn = _data.Activate;

      // Monitor mode counts as connected here, although UpdateStatusData handles it as offline.
      _systemData.IsConnected = _data.ConnectionState == EDeviceConnectionStates.eOnline ||
                                _data.ConnectionState == EDeviceConnectionStates.eMonitor;
      if (_systemData.IsConnected) {
        _systemData.RunTime = _data.RunTime;
        _systemData.SystemStatus = GetSystemStatus(_data);
        // Instrument power is the inverse of the PowerDown bit in Status6.
        _systemData.IsInstrumentPowerOn = !IsSystemPowerDown(_data.Status6);
      }
      else {
        _systemData.RunTime = 0d;
        _systemData.SystemStatus = EnumSystemStatus.NotConnected;
        _systemData.IsInstrumentPowerOn = false;
      }

    }

    private EnumSystemStatus GetSystemStatus(StatusData statusData) {
      if (statusData == null) {
        return EnumSystemStatus.NotConnected;
      }
      // Besides the raw status words and run states, the conversion takes the valve port flags, so
      // the result depends on the last configuration set.
      return StatusIndicateData_IntegratedLC.ConvertSystemControllerStatus(statusData.Status1,
                                                                           statusData.Status2,
                                                                           statusData.Status3,
                                                                           statusData.Status4,
                                                                           statusData.Status5,
                                                                           statusData.Status6,
                                                                           0,
                                                                           statusData.RidStatus,
                                                                           statusData.ErrorStatus,
                                                                           statusData.NotReadyStatus,
                                                                           statusData.RunState,
                                                                           statusData.SystemIsReadyForRun,
                                                                           statusData.SystemCheckRunState,
                                                                           statusData.AutoPurgeRunState,
        _hasValvePortA, _hasValvePortB, _hasValvePortC, _hasValvePortD);
    }

    public UpdateSystemStatusData SystemStatusData {
      get { return _systemData; }
    }

    public ErrorDetailData ErrorDetail {
      get {
        if (_data == null) return null;
        return _data.ErrorDetail;
      }
    }
  }
}
