/*
 * An IUCInjectionType with settable vial, volume, sample ID, sample-ID mismatch handling and a
 * volume-specified flag. One constructor takes a vial and volume and blanks the rest. The other
 * copies all five values from any IUCInjectionType.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using Calvetix.UniversalControl.DataInterfaces;
    public class UCInjectionType : IUCInjectionType
    {
        public string InjectionVial { get; set; }
        public double InjectionVolume { get; set; }
        public string OnSampleIDMismatch { get; set; }
        public string SampleID { get; set; }
        public bool VolumeSpecified
        {
            get { return _volumeSpecified; }
            set { _volumeSpecified = value; }
        }

        /// <summary>
        /// Starts true, and both constructors set it again, from the argument or from the source.
        /// </summary>
        private bool _volumeSpecified = true;


        public UCInjectionType(string vial, double volume)
        {
            this.InjectionVial = vial;
            this.InjectionVolume = volume;
            // Set to empty strings, not null.
            this.OnSampleIDMismatch = string.Empty;
            this.SampleID = string.Empty;
            this.VolumeSpecified = true;
        }

        public UCInjectionType(IUCInjectionType srcCommand)
        {
            this.InjectionVial = srcCommand.InjectionVial;
            this.InjectionVolume = srcCommand.InjectionVolume;
            this.OnSampleIDMismatch = srcCommand.OnSampleIDMismatch;
            this.SampleID = srcCommand.SampleID;
            this.VolumeSpecified = srcCommand.VolumeSpecified;
        }
    }
}
