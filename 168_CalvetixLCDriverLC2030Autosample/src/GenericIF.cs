/*
 * Specializes the generic interface base for ConfigData, supplying the ConfigData.Serializer
 * instance for its configuration.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
