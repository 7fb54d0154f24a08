using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 自動パージキャンセル用引数データクラス
    /// </summary>
    [Serializable]
    public class CancelAutoPurgeRequest
    {
        /// <summary>
        /// キャンセルするLine番号 (-2: all, -3: skip, 0-3: pump lines, 4: sampler, 5: initial
        /// concentration, 6: warm-up, 7/8: RI detector A/B)
        /// </summary>
        public int CancelLine { get; set; }

        private static readonly XmlSerializer _xmlSerializer = new XmlSerializer(typeof(CancelAutoPurgeRequest));

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
    }
}
