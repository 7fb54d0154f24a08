/*
 * Holds one snapshot of the autosampler's status as plain properties that serialize to XML under
 * the root element SamplerStatus. The static constructor builds one XmlSerializer for the type,
 * and Serializer shares it. Clone gives a shallow copy of a snapshot.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Autosampler.Serializers.StatusData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    [Serializable]
    [XmlRoot("SamplerStatus")]
    public class StatusData : UCStatusDataBase, ICloneable 
    {
        /// <summary>
        /// The static constructor creates this once, and every caller of Serializer shares it.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        public int Status { get; set; }
        public int CbmStatus1 { get; set; }
        public int CbmStatus2 { get; set; }
        public int CbmStatus3 { get; set; }
        public int CbmStatus4 { get; set; }
        public int CbmStatus5 { get; set; }
        public int CbmStatus6 { get; set; }

        /// <summary>
        /// StatusParams fills this as "rack:vial" text, or as an empty string when the monitored
        /// vial number is zero or negative.
        /// </summary>
        public string Vial { get; set; }
        public double Volume { get; set; }
        public double MaximumInjectionVolume{ get; set; }
        public double ValveLoopVolume{ get; set; }
        public double NeedleLoopVolume{ get; set; }
        public int RackCode { get; set; }

        public int RackL_Code { get; set; }
        public int RackM_Code { get; set; }
        public int RackR_Code { get; set; }
        public int StackA_Code { get; set; }
        public int StackB_Code { get; set; }
        public int StackC_Code { get; set; }
        public int StackD_Code { get; set; }
        public int RackInf { get; set; }

        public bool CoolerTemperature_IsUsed { get; set; }
        public double CoolerTemperature_Actual { get; set; }
        /// <summary>
        /// StatusParams writes 0 here when the raw cooler reading is 65535.
        /// </summary>
        public double CoolerTemperature { get; set; }
        public double ChangerTemperature { get; set; }

        /// <summary>
        /// StatusParams sets these three flags only for the SIL-30ACMP and sets
        /// CoolerTemperature_IsUsed only for the other models; the flags that do not apply to the
        /// current model keep whatever value they already had.
        /// </summary>
        public bool RackL_UseTemperatureControl { get; set; }
        public bool RackM_UseTemperatureControl { get; set; }
        public bool RackR_UseTemperatureControl { get; set; }

        public double RackL_Temperature { get; set; }
        public double RackM_Temperature { get; set; }
        public double RackR_Temperature { get; set; }

        public int RinseSolutionR0_Remaining { get; set; }
        public int RinseSolutionR1_Remaining { get; set; }
        public int RinseSolutionR2_Remaining { get; set; }
        public int Injections { get; set; }

        public int HighPressureValveRotations { get; set; }
        public int HighPressureValveStatorUsed { get; set; }
        public int LowPressureValveRotations { get; set; }
        public int LowPressureValveStatorUsed { get; set; }

        public int RinsePumpOperatingTime { get; set; }

        /// <summary>
        /// Create clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Every property declared here is a value type or a string, so the shallow copy shares
            // no mutable state through them.
            return this.MemberwiseClone();
        }

        #region Serializer

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static StatusData()
        {
            _xmlSerializer = new XmlSerializer(typeof(StatusData));
        }

        #endregion
    }
}
