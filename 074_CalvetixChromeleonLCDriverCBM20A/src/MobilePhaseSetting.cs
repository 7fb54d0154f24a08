/*
 * Mutable data holder for four solvent lines A to D, each with an integer capacity and a solvent
 * name, plus a single alarm level shared by the whole setting. Until they are set, capacities and
 * the alarm level are 0 and the names are null. MobilePhaseSettings.Parse fills instances from XML
 * and GetRackInfoXml writes them back. None of the setters checks ranges or content.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// MobilePhaseSettingクラス
    /// </summary>
    public class MobilePhaseSetting
    {
        #region privateメンバ変数
        /// <summary>
        /// Capacity
        /// </summary>
        private int _capacityA;

        /// <summary>
        /// Capacity
        /// </summary>
        private int _capacityB;

        /// <summary>
        /// Capacity
        /// </summary>
        private int _capacityC;

        /// <summary>
        /// Capacity
        /// </summary>
        private int _capacityD;

        /// <summary>
        /// AlarmLevel
        /// </summary>
        private int _alarmLevel;

        /// <summary>
        /// 溶媒名A
        /// </summary>
        private string _nameA;

        /// <summary>
        /// 溶媒名B
        /// </summary>
        private string _nameB;

        /// <summary>
        /// 溶媒名C
        /// </summary>
        private string _nameC;

        /// <summary>
        /// 溶媒名D
        /// </summary>
        private string _nameD;
        #endregion privateメンバ変数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MobilePhaseSetting()
        {
        }

        #region publicメンバー変数

        /// <summary>
        /// Capacity
        /// </summary>
        public int CapacityA
        {
            get
            {
                return _capacityA;
            }
            // Stored as given, with no range check, so zero or negative values pass through.
            // MobilePhaseSettings writes this value out as SetVolumeA.
            set
            {
                _capacityA = value;
            }
        }

        /// <summary>
        /// Capacity
        /// </summary>
        public int CapacityB
        {
            get
            {
                return _capacityB;
            }
            set
            {
                // Same rule as CapacityA. When SetVolumeB is absent or not an integer, Parse
                // leaves this value at 0.
                _capacityB = value;
            }
        }

        /// <summary>
        /// Capacity
        /// </summary>
        public int CapacityC
        {
            get
            {
                return _capacityC;
            }
            set
            {
                // Same rule as CapacityA. Parse leaves this at 0 when SetVolumeC is missing or
                // unparsable.
                _capacityC = value;
            }
        }

        /// <summary>
        /// Capacity
        /// </summary>
        public int CapacityD
        {
            get
            {
                return _capacityD;
            }
            set
            {
                // Same rule as CapacityA. Parse leaves this at 0 when SetVolumeD is missing or
                // unparsable.
                _capacityD = value;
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
            // One alarm level covers all four lines, not each line separately. Parse leaves it at
            // 0 when the AlarmLevel text is not an integer.
            set
            {
                _alarmLevel = value;
            }
        }

        /// <summary>
        /// Solvent名プロパティA
        /// </summary>
        public string SolventNameA
        {
            get
            {
                return _nameA;
            }
            set
            {
                // Null is accepted. GetRackInfoXml then emits an empty SolventNameA element, which
                // Parse reads back as an empty string rather than null.
                _nameA = value;
            }
        }

        /// <summary>
        /// Solvent名プロパティB
        /// </summary>
        public string SolventNameB
        {
            get
            {
                return _nameB;
            }
            set
            {
                // Same null behavior as SolventNameA, for the B line.
                _nameB = value;
            }
        }

        /// <summary>
        /// Solvent名プロパティC
        /// </summary>
        public string SolventNameC
        {
            get
            {
                return _nameC;
            }
            set
            {
                // Same null behavior as SolventNameA, for the C line.
                _nameC = value;
            }
        }

        /// <summary>
        /// Solvent名プロパティD
        /// </summary>
        public string SolventNameD
        {
            get
            {
                return _nameD;
            }
            set
            {
                // Same null behavior as SolventNameA, for the D line.
                _nameD = value;
            }
        }
        #endregion publicメンバー変数
    }
}
