/*
 * Holds the list of mobile-phase entries under the XML root PumpMobilePhaseSettings. One
 * serializer for the type is built at type initialization and shared through Serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 移動相設定データクラス
    /// </summary>
    [Serializable]
    [XmlRoot("PumpMobilePhaseSettings")]
    public class MobilePhaseSettings
    {
        private static readonly XmlSerializer _xmlSerializer = new XmlSerializer(typeof(MobilePhaseSettings));

        /// <summary>
        /// XMLシリアライザ
        /// </summary>
        public static XmlSerializer Serializer { get { return _xmlSerializer; } }

        /// <summary> 移動相リスト </summary>
        public List<MobilePhaseData> MobilePhaseDataList { get; set; }

        /// <summary>
        /// The list starts empty rather than null, so callers can add entries straight away.
        /// </summary>
        public MobilePhaseSettings()
        {
            MobilePhaseDataList = new List<MobilePhaseData>();
        }
    }
}
