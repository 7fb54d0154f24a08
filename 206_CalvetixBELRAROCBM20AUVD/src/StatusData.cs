/*
 * Holds one snapshot of the UV detector status, serialized as the UvdStatus XML document. Polarity
 * is the stored and serialized form. PolarityValue converts it to and from a signed number and is
 * not serialized itself. Clone is a shallow memberwise copy, which is enough because every member
 * declared here is a value type.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UVD status (UvdStatus document; Serializers.StatusData writes it).
    /// </summary>
    [XmlRoot("UvdStatus"), Serializable]
    public class StatusData : RCStatusDataBase, ICloneable
    {
        public bool KeyLock { get; set; }

        public bool DataAcquisition { get; set; }

        public bool Lamp { get; set; }

        public bool WavelengthMode { get; set; }

        public double Wavelength1 { get; set; }

        public double Wavelength2 { get; set; }

        public double Signal1 { get; set; }

        public double Signal2 { get; set; }

        public double SampleEnergy { get; set; }

        public double ReferenceEnergy { get; set; }

        public int Response { get; set; }

        public MethodData.EnumPolarity Polarity { get; set; }

        /// <summary>CBM value of the polarity: -1 reversed, otherwise positive.</summary>
        [XmlIgnore]
        public int PolarityValue
        {
            get { return Polarity == MethodData.EnumPolarity.Reversed ? -1 : 1; }
            // Only the sign counts: -1 or -5 give Reversed, and 0 or any positive value give
            // Positive; reading back always yields -1 or 1.
            set { Polarity = value < 0 ? MethodData.EnumPolarity.Reversed : MethodData.EnumPolarity.Positive; }
        }

        public bool UseTemperatureControl { get; set; }

        public double CellTemperature_Actual { get; set; }

        public double CellTemperature { get; set; }

        public int D2LampOperatingTime { get; set; }

        public int WLampOperatingTime { get; set; }

        public StatusData()
        {
            Polarity = MethodData.EnumPolarity.Positive;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// One instance shared by every read and write of the status.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(StatusData));

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
    }
}
