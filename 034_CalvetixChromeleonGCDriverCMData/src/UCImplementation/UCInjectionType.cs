/*
 * Holds one injection's settings as a plain mutable value object, built either from a vial and
 * volume or by copying every member of another IUCInjectionType.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// an injection type class using universal control
    /// </summary>
    public class UCInjectionType : IUCInjectionType
    {
        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="vial">vial</param>
        /// <param name="volume">inrjection volume</param>
        public UCInjectionType( string vial, double volume)
        {
            // Only vial and volume are set here, so SampleID and OnSampleIDMismatch stay null and
            // VolumeSpecified stays false unless a caller sets them afterwards.
            this.InjectionVial = vial;
            this.InjectionVolume = volume;
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="srcCommand">source command</param>
        public UCInjectionType(Calvetix.UniversalControl.DataInterfaces.IUCInjectionType srcCommand)
        {
            // All five members are copied one by one from srcCommand, which must not be null
            // because it is read directly.
            this.InjectionVial = srcCommand.InjectionVial;
            this.InjectionVolume = srcCommand.InjectionVolume;
            this.OnSampleIDMismatch = srcCommand.OnSampleIDMismatch;
            this.SampleID = srcCommand.SampleID;
            this.VolumeSpecified = srcCommand.VolumeSpecified;
        }

        #endregion

        #region IInjectionType members

        public string InjectionVial { get; set; }

        public double InjectionVolume { get; set; }

        public string OnSampleIDMismatch { get; set; }

        public string SampleID { get; set; }

        public bool VolumeSpecified { get; set; }

        #endregion
    }
}
