using System.Xml.Serialization;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Class contatining the Autosampler Mobile Phase Settings
    /// </summary>
    [System.Serializable()]
    [XmlRootAttribute(ElementName = "SamplerMobilePhaseSettings")] 
	public class MobilePhaseSettings
    {
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// the xml object
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static MobilePhaseSettings()
        {
            // Built once per type in the static constructor, so every caller of Serializer shares
            // one instance instead of paying the setup cost per use.
            _xmlSerializer = new XmlSerializer(typeof(MobilePhaseSettings));
        }

        /// <summary>
        /// Mobile Phase settings
        /// </summary>
        public List<MobilePhaseData> MobilePhaseDataList { get; set; }

        public MobilePhaseSettings()
        {
            // Starts empty rather than null, so callers can add or enumerate without a null check.
            MobilePhaseDataList = new List<MobilePhaseData>();
        }
    }
}
