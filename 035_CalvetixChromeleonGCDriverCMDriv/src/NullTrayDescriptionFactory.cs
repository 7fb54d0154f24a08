/*
 * Tray-description factory whose two methods ignore all their arguments and return null, for the
 * description string and the tray-description property alike. Callers therefore receive no tray
 * description.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class NullTrayDescriptionFactory : ITrayDescriptionFactory
    {

        #region ITrayDescriptionFactory メンバ

        public string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties)
        {
            return null;
        }

        public ICMProperty GetTrayDescriptionProperty
            (
                PropertyType type,
                string ddkKey,
                Dionex.Chromeleon.Symbols.IProperty property,
                string ucKey,IPropertyUpdator updator,
                IDeviceSettings deviceSettings,
                List<ICMProperty> properties
            )
        {
            // None of the arguments, including the updator and device settings, are read, and no
            // property is created.
            return null;
        }

        #endregion
    }
}
