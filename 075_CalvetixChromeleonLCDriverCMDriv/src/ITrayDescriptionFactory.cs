using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Building tray status description for IC System.
    /// </summary>
    public interface ITrayDescriptionFactory
    {
        /// <summary>
        /// Gets TrayStatus Timeline text share with TrayStatus1 and TrayStatus2. 
        /// </summary>
        /// <returns></returns>
        int GetTrayStatusTextLength();

        /// <summary>
        /// Create a description for using status properties
        /// </summary>
        /// <param name="deviceSettings">configuration</param>
        /// <param name="properties">all properties</param>
        /// <returns></returns>
        string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties);

        /// <summary>
        /// Creates the property that carries the tray description text.
        /// </summary>
        ICMProperty GetTrayDescriptionProperty(PropertyType type,
            string ddkKey,
            IProperty property,
            string ucKey,
            IPropertyUpdator updator,
            IDeviceSettings deviceSettings,
            List<ICMProperty> properties);
    }
}
