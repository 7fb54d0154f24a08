namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Mobile phase data
    /// </summary>
    public class MobilePhaseData
    {
        #region variable declaration

        // Set Volume
        int _setVolume = 0;

        // Alerm Level
        int _alarmLevel = 0;

        // Solvent Name
        string _solventName;

        #endregion variable declaration


        #region Propetry

        /// <summary>
        /// Set Volume
        /// </summary>
        public int SetVolume
        {
            // Defaults to 0. The value is stored as given, with no range check.
            get { return _setVolume; }
            set { _setVolume = value; }
        }
        /// <summary>
        /// Alerm Level
        /// </summary>
        public int AlarmLevel
        {
            // Defaults to 0. Negative or large values are accepted unchanged.
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }
        /// <summary>
        /// Solvent Name
        /// </summary>
        public string SolventName
        {
            // Null until assigned, so readers must allow for a missing solvent name.
            get { return _solventName; }
            set { _solventName = value; }
        }

        #endregion Properrty
    }
}
