/*
 * Holds settings for four channels lettered A to D, each with a set volume and a solvent name,
 * plus one alarm level. All values are plain get/set properties with no logic linking them, so
 * callers read and write each one independently.
 */
namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class MobilePhaseData
    {
        /// <summary>
        /// The volumes and the alarm level start at zero until they are set. The solvent names
        /// below start as null, so readers must handle a missing name.
        /// </summary>
        private int _setVolumeA = 0;
        private int _setVolumeB = 0;
        private int _setVolumeC = 0;
        private int _setVolumeD = 0;
        private int _alarmLevel = 0;
        private string _solventNameA;
        private string _solventNameB;
        private string _solventNameC;
        private string _solventNameD;

        /// <summary>
        /// Stores any int as given, negatives included, with no range check. Channels B to D follow
        /// the same pattern.
        /// </summary>
        public int SetVolumeA
        {
            get { return _setVolumeA; }
            set { _setVolumeA = value; }
        }

        public int SetVolumeB
        {
            get { return _setVolumeB; }
            set { _setVolumeB = value; }
        }

        public int SetVolumeC
        {
            get { return _setVolumeC; }
            set { _setVolumeC = value; }
        }

        public int SetVolumeD
        {
            get { return _setVolumeD; }
            set { _setVolumeD = value; }
        }

        public int AlarmLevel
        {
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }

        public string SolventNameA
        {
            get { return _solventNameA; }
            set { _solventNameA = value; }
        }

        public string SolventNameB
        {
            get { return _solventNameB; }
            set { _solventNameB = value; }
        }

        public string SolventNameC
        {
            get { return _solventNameC; }
            set { _solventNameC = value; }
        }

        public string SolventNameD
        {
            get { return _solventNameD; }
            set { _solventNameD = value; }
        }
    }
}
