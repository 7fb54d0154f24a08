/*
 * Holds the status UI panel, forwards configuration and status XML to it, and supplies its tab
 * label as the device name.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
  /// <summary>
  /// functions that Explorer calls
  /// </summary>
  public class CalvetixPdaStatusData
  {
    StatusUI _statusUI;

    /// <summary>
    /// StatusUI
    /// </summary>
    public StatusUI ModuleStatusUI
    {
      set { _statusUI = value; }
    }

    /// <summary>
    /// tab page title of status window
    /// </summary>
    public string DeviceName
    {
      // An empty name is returned until a StatusUI is set.
      get { return (_statusUI == null) ? "" : ((ITilePanelTile)_statusUI).GetTabLabel(false); }
    }

    internal void SetConfigSettings(string xmlConfigSettings)
    {
      if (_statusUI != null)
      {
        _statusUI.SetConfigSettings(xmlConfigSettings);
      }
    }

    internal void UpdateStatusUI(string xmlStatus)
    {
      // Unlike SetConfigSettings this has no null check, so a StatusUI must be set first.
      this._statusUI.SetDeviceStatus(xmlStatus);
    }

  }
}
