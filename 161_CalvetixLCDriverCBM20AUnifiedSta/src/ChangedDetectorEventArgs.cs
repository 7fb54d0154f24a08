/*
 * Event data telling which kind of detector changed (a detector, an analog input or a PDA), using
 * the nested enum given to the constructor.
 */
namespace Calvetix.LCDriver.CBM20A.UnifiedStatus
{
    public class ChangedDetectorEventArgs : System.EventArgs
    {
        public enum EnumDetectorType
        {
            Detector,

            AnalogInput,

            PDA,
        }

        public EnumDetectorType DetectorType { get; set; }

        public ChangedDetectorEventArgs(EnumDetectorType detectorType)
        {
            this.DetectorType = detectorType;
        }

    }
}
