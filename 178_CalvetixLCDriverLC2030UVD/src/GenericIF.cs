/*
 * Ties the generic interface-configuration control base to the UVD ConfigData type, and supplies
 * the XML serializer the base uses to read and write that data.
 */
using Calvetix.LCDriver.LC2030.UVD.Properties;
using System.Windows.Forms;
using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.LC2030.UVD.Serializers.ConfigData;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public class GenericIF : Calvetix.LCDriver.DataHelper.UCGenericIFBase<ConfigData>
    {
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
