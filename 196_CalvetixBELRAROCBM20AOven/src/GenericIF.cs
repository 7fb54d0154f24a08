namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System.Xml.Serialization;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.Oven;
    using Calvetix.BELRARO.DataHelper;

    /// <summary>
    /// Class the class to get settings for report of Instrument Committing System
    /// </summary>
    public class GenericIF : RCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// Uses the same serializer as ConfigIF and the report manager, so settings XML reads the
        /// same everywhere.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
