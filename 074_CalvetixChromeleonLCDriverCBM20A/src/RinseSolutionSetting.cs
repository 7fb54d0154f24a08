/*
 * Mutable holder for one rinse solution's capacity, alarm level and name. Capacity starts at 1,
 * the alarm level at 0 and the name at null. RinseSolutionSettings reads and writes lists of these
 * objects as XML.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// RinseSolutionSettingクラス
    /// </summary>
    public class RinseSolutionSetting
    {
        #region privateメンバ変数
        /// <summary>
        /// Capacity
        /// </summary>
        private int _capacity = 1;

        /// <summary>
        /// AlarmLevel
        /// </summary>
        private int _alarmLevel;

        /// <summary>
        /// 溶媒名
        /// </summary>
        private string _name;
        #endregion privateメンバ変数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RinseSolutionSetting()
        {
        }

        #region publicメンバー変数

        /// <summary>
        /// Capacityプロパティ
        /// </summary>
        public int Capacity
        {
            get
            {
                return _capacity;
            }
            // No range check is done. Parse only assigns a value after it has been read as an
            // integer.
            set
            {
                _capacity = value;
            }
        }

        /// <summary>
        /// AlarmLevelプロパティ
        /// </summary>
        public int AlarmLevel
        {
            get
            {
                return _alarmLevel;
            }
            set
            {
                _alarmLevel = value;
            }
        }

        /// <summary>
        /// Solvent名プロパティ
        /// </summary>
        public string SolventName
        {
            get
            {
                return _name;
            }
            // Null is allowed. GetRackInfoXml then writes an empty SolventName element.
            set
            {
                _name = value;
            }
        }
        #endregion publicメンバー変数
    }
}
