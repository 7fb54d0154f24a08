/*
 * Carries one snapshot of oven state, serialized under the XML root CombinedOvenStatus by a
 * serializer built once in the static constructor. StatusParams fills UseTemperatureControl,
 * OvenOn and MaximumTemperatureLimit.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.Serializers.StatusData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("CombinedOvenStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        private static global::System.Xml.Serialization.XmlSerializer _xmlSerializer;

        internal static global::System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        static StatusData()
        {
            _xmlSerializer = new StatusDataSerializer();
        }

        public bool UseTemperatureControl
        {
            get; set;
        }

        public double Temperature
        {
            get; set;
        }

        public bool OvenOn
        {
            get; set;
        }

        public double Temperature_Actual
        {
            get; set;
        }

        public double RoomTemp
        {
            get; set;
        }

        public double MaximumTemperatureLimit
        {
            get; set;
        }

        public int Valve_Position
        {
            get; set;
        }

        public int Valve_Rotations
        {
            get; set;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The properties declared here are all value types,
        /// so the copy holds its own values, while reference-type members inherited from the base
        /// would be shared.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
