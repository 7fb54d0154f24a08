using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// アナログ入力のステータスデータ。Signal is the analog input as the controller's monitor
    /// reports it (StatusParams); the states come from UCStatusDataBase.
    /// </summary>
    [Serializable]
    [XmlRoot("ADStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(StatusData));

        /// <summary>
        /// XMLシリアライザ
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// アナログ信号
        /// </summary>
        public double Signal { get; set; }

        public object Clone()
        {
            // Every member is a value type, so a shallow copy is a full copy.
            return this.MemberwiseClone();
        }
    }
}
