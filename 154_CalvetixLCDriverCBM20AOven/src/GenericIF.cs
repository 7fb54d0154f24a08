/*
 * Binds the generic interface base to ConfigData by supplying the same XML serializer used for
 * configuration settings.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using ConfigData = Calvetix.LCDriver.CBM20A.Oven.ConfigData;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        #region Overrides of UCGenericIFBase<ConfigData>

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        #endregion
    }
}
