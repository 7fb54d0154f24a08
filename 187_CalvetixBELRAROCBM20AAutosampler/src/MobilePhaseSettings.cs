/*
 * Defines the XML root SamplerMobilePhaseSettings, which holds a list of MobilePhaseData entries.
 * It also offers one serializer shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MobilePhaseSettings;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// オートサンプラの設定クラス
    /// </summary>
    [Serializable]
    [XmlRoot("SamplerMobilePhaseSettings")]
    public class MobilePhaseSettings
    {
        private static XmlSerializer _xmlSerializer;
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// The static constructor stores the MobilePhaseSettingsSerializer before the type is first
        /// used, so Serializer is set before any caller reads it.
        /// </summary>
        static MobilePhaseSettings() {
            _xmlSerializer = new MobilePhaseSettingsSerializer();
        }

        public List<MobilePhaseData> MobilePhaseDataList { get; set; }

        /// <summary>
        /// The list starts empty rather than null, so callers can add entries straight away.
        /// </summary>
        public MobilePhaseSettings() {
            this.MobilePhaseDataList = new List<MobilePhaseData>();
        }
    }
}
