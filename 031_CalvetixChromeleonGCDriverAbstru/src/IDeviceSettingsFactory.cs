/*
 * Abstracts how device settings are built, either from stored XML (all at once or one element) or
 * from auto-configuration data. AutoConfigResponseEntry calls the last two methods and picks the
 * combined one by its IsCombined flag.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    #region IDeviceSettings Class

    public interface IDeviceSettingsFactory
    {
        List<IDeviceSettings> Create(XElement allSettings);
        IDeviceSettings CreateOne(XElement oneSettings);

        IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder);
        IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder);
    }

    #endregion
}
