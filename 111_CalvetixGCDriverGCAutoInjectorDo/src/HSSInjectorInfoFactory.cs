/*
 * Builds the injector information for one HSS line. When _isUsing is set, the information holds a
 * single inject location with one injector description; otherwise it holds an empty location
 * array. The description's ID and name come from an HSSInjectorID made from the device ID, device
 * name and line number. The location's ID and names come straight from the constructor arguments.
 * The only constructor replaces every field's initial value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  public class HSSInjectorInfoFactory : IInjectorInfoFactory
  {
    private bool _isUsing;
    private string _injectorDeviceID = "CalvetixHSS";
    private string _devcieName = "Lorlezo HSS";
    private string _locationID = "Calvetix_HSS";
    private string _injectorLocation = "Calvetix HSS";
    private string _allinjectorName = "Calvetix HSS";
    private int _lineNo = 1;

    public HSSInjectorInfoFactory(string injectorDeviceID, string deviceName, string locationID, string injectorLocation, string allInjectorName, bool isUsing, int lineNo)
    {
      _injectorDeviceID = injectorDeviceID;
      _locationID = locationID;
      _devcieName = deviceName;
      _injectorLocation = injectorLocation;
      _allinjectorName = allInjectorName;
      _lineNo = lineNo;
      _isUsing = isUsing;
    }

    public IUCInjectorInfo Create()
    {
      var injectLocationList = new List<UCInjectLocationType>();

      // When not in use, the result still exists but lists no inject locations.
      if (_isUsing)
      {
        // 注入口の生成（タイプと位置情報)
        var injectLocation = CreateLocationTypeWithoutDescription();

        // 注入口に設置されるインジェクタの情報を生成
        var injectorDescriptions = _isUsing ? CreateInjectorDescriptions() : new List<UCInjectorDescription>();
        var descriptionArray = injectorDescriptions.ToArray();
        injectLocation.InjectorDescriptions = descriptionArray;

        injectLocationList.Add(injectLocation);
      }

      // 注入口にインジェクタリストをセットして返却
      var injectorInfo = new UCInjectorInformation();
      // The array is taken from the list, so InjectLocation has length zero or one.
      var array = injectLocationList.ToArray();
      injectorInfo.InjectLocation = array;

      return injectorInfo;
    }

    private UCInjectLocationType CreateLocationTypeWithoutDescription()
    {
      return new UCInjectLocationType()
      {
        MultiInjectSupport = false,
        LocationID = _locationID,
        Name = _injectorLocation,
        AllInjectorsName = _allinjectorName
      };
    }

    private List<UCInjectorDescription> CreateInjectorDescriptions()
    {
      var description = new List<UCInjectorDescription>();

      if (!_isUsing)
      {
        return description;
      }

      // Each call builds a fresh description, so repeated Create calls share no description
      // objects.
      var item = new UCInjectorDescription();
      var id = new HSSInjectorID(_injectorDeviceID, _devcieName, _lineNo);

      item.ID = id.ToIDString();
      item.Name = id.GetInjectorName();

      description.Add(item);

      return description;
    }
  }
}
