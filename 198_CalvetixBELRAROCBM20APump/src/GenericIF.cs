/*
 * Supplies the ConfigData serializer to the RCGenericIFBase base class by overriding
 * GetConfigDataSerializer.
 */
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump
{
   public class GenericIF : RCGenericIFBase<ConfigData>
   {
      protected override XmlSerializer GetConfigDataSerializer()
      {
         return ConfigData.Serializer;
      }
   }
}
