/*
 * Holds one snapshot of combined pump status as plain settable properties: flow and gradient
 * settings, pressure limits and unit, pressure, port and valve, delivered volumes, per-bottle
 * solvent capacity and remaining amounts, pump-on state and channel. It serializes to XML under
 * the root CombinedPumpStatus through a shared StatusDataSerializer, and StatusParams fills
 * instances from the controller connection.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Pump.Serializers.StatusData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Pump
{
    [Serializable()]
    [XmlRootAttribute("CombinedPumpStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        /// <summary>
        /// Created once and shared by every instance through Serializer, so serializing never
        /// builds a new XmlSerializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new StatusDataSerializer();

        // プロパティ
        public EnumPumpMode Mode { get; set; }
        public double Flow { get; set; }
        public double PercentB { get; set; }
        public double PercentC { get; set; }
        public double PercentD { get; set; }
        public int CurveB { get; set; }
        public int CurveC { get; set; }
        public int CurveD { get; set; }

        public double MinimumPressureLimit { get; set; }
        public double MaximumPressureLimit { get; set; }

        /// <summary>
        /// Stores the EnumPressureUnit cast to int. StatusParams writes it together with the
        /// limits, so the stored unit matches the unit the limits were converted to.
        /// </summary>
        public int PressureUnit { get; set; }

        public double Pressure { get; set; }
        public int Port { get; set; }
        public int ValvePosition { get; set; }
        public double DegasPressure { get; set; }
        public int TotalDeliveredVolumeL { get; set; }
        public int TotalDeliveredVolumeR { get; set; }

        public int SolventA1_Capacity { get; set; }
        public int SolventA2_Capacity { get; set; }
        public int SolventB1_Capacity { get; set; }
        public int SolventB2_Capacity { get; set; }
        public int SolventC1_Capacity { get; set; }
        public int SolventC2_Capacity { get; set; }
        public int SolventD1_Capacity { get; set; }
        public int SolventD2_Capacity { get; set; }

        public int SolventA1_Remaining { get; set; }
        public int SolventA2_Remaining { get; set; }
        public int SolventB1_Remaining { get; set; }
        public int SolventB2_Remaining { get; set; }
        public int SolventC1_Remaining { get; set; }
        public int SolventC2_Remaining { get; set; }
        public int SolventD1_Remaining { get; set; }
        public int SolventD2_Remaining { get; set; }
        public bool PumpOn { get; set; }

        public int Channel { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property declared here is a value type, so
        /// the copy's values are independent, while any reference fields inherited from
        /// UCStatusDataBase would be shared.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }

        /// <summary>
        /// シリアライズ関数へのアクセス
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
    }
}
