/*
 * Settable holder implementing IUCInjectionType with vial, volume, sample ID and mismatch setting.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCInjectionType : IUCInjectionType
    {
        public string InjectionVial { get; set; }
        public double InjectionVolume { get; set; }
        public string OnSampleIDMismatch { get; set; }
        public string SampleID { get; set; }
        /// <summary>
        /// Stored independently of InjectionVolume, which keeps its value whether this flag is true
        /// or false.
        /// </summary>
        public bool VolumeSpecified { get; set; }
    }
}
