/*
 * Holds one mobile-phase entry as three plain properties: set volume, alarm threshold and solvent
 * name. Each property reads and writes its field directly with no checks.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Property変換用クラス
    /// </summary>
    public class MobilePhaseData
    {
        /// <summary>
        /// 液量
        /// </summary>
        int _setVolume;
        /// <summary>
        /// Values left unset stay at 0, or null for the solvent name.
        /// </summary>
        public int SetVolume
        {
            get { return _setVolume; }
            set { _setVolume = value; }
        }

        /// <summary>
        /// 警告閾値
        /// </summary>
        int _alarmLevel;
        public int AlarmLevel
        {
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }

        /// <summary>
        /// 溶媒名
        /// </summary>
        string _solventName;
        public string SolventName
        {
            get { return _solventName; }
            set { _solventName = value; }
        }
    }
}
