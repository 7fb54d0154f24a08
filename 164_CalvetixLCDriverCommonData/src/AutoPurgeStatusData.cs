/*
 * Holds the progress of a purge: overall progress and time values, plus a status and a progress
 * value for each line. The default constructor sizes the line arrays by AutoPurgeLine.MAX_LINE,
 * the sampler arrays by AutoPurgeASLine.MAX_LINE and the RI arrays at two entries. Clone copies
 * every field and gives fresh copies of all six arrays, and all callers share one serializer
 * created by the static constructor.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Serializers.AutoPurgeStatusData;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// パージの結果を保持します
    /// </summary>
    [SerializableAttribute()]
    [XmlRoot("AutoPurgeStatus")]
    public class AutoPurgeStatusData : System.ICloneable
    {
        #region local　variable
        /// <summary>
        /// Progress, RemainTime and TotalTime are plain stored values; this class does no
        /// calculation or range check on them.
        /// </summary>
        private int _progress;
        private double _remainTime;
        private double _totalTime;
        /// <summary>
        /// Once the default constructor has built it, this array is indexed by the AutoPurgeLine
        /// constants 0 to 8. Using a negative code such as ALL_LINE (-2) as an index throws
        /// IndexOutOfRangeException.
        /// </summary>
        private EnumAutoPurgeStatus[] _lineStatus;
        private int[] _lineProgress;
        /// <summary>
        /// Has four entries by default, one for each AutoPurgeASLine index from ML (0) to R0 (3).
        /// </summary>
        private EnumAutoPurgeStatus[] _samplerStatus;
        private int[] _samplerProgress;
        /// <summary>
        /// These two arrays have two entries each by default, and no named index constants exist
        /// for them in this code.
        /// </summary>
        private int[] _purgeProgress_RIDetector;
        private EnumAutoPurgeStatus[] _purgeStatus_RIDetector;
        #endregion

        #region public property
        /// <summary>
        /// パージにともない進捗を算出します。
        /// </summary>
        public int Progress
        {
            get
            {
                return _progress;
            }

            set
            {
                _progress = value;
            }
        }

        /// <summary>
        /// パージにともない残り時間を算出します。
        /// </summary>
        public double RemainTime
        {
            get
            {
                return _remainTime;
            }

            set
            {
                _remainTime = value;
            }
        }

        /// <summary>
        /// 全体のパージの経過時間を保持します。
        /// </summary>
        public double TotalTime
        {
            get
            {
                return _totalTime;
            }

            set
            {
                _totalTime = value;
            }
        }

        /// <summary>
        /// ポンプパージのステータスを保持します。
        /// </summary>
        public EnumAutoPurgeStatus[] LineStatus
        {
            get
            {
                return _lineStatus;
            }

            set
            {
                // Accepts an array of any length. After an assignment the length may differ from
                // MAX_LINE, so callers that index by line must check it.
                _lineStatus = value;
            }
        }

        /// <summary>
        /// ポンプパージの進捗を保持します。
        /// </summary>
        public int[] LineProgress
        {
            get
            {
                return _lineProgress;
            }

            set
            {
                _lineProgress = value;
            }
        }

        /// <summary>
        /// オートサンプラのパージのステータスを保持します。
        /// </summary>
        public EnumAutoPurgeStatus[] SamplerStatus
        {
            get
            {
                return _samplerStatus;
            }

            set
            {
                _samplerStatus = value;
            }
        }

        /// <summary>
        /// オートサンプラのパージの進捗情報を保持します。
        /// </summary>
        public int[] SamplerProgress
        {
            get
            {
                return _samplerProgress;
            }

            set
            {
                _samplerProgress = value;
            }
        }

        /// <summary>
        /// RI流路のパージの経過時間を保持します。
        /// </summary>
        public int[] RIDetectorPurgeProgress
        {
            get { return _purgeProgress_RIDetector; }
            set { _purgeProgress_RIDetector = value; }
        }

        /// <summary>
        /// RI流路のパージのステータスを保持します。
        /// </summary>
        public EnumAutoPurgeStatus[] RIDetectorPurgeStatus
        {
            get { return _purgeStatus_RIDetector; }
            set { _purgeStatus_RIDetector = value; }
        }
        #endregion


        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public AutoPurgeStatusData()
            : base()
        {
            // Allocating here means a new instance can be indexed at once, with no null checks.
            _lineStatus = new EnumAutoPurgeStatus[AutoPurgeLine.MAX_LINE];
            _lineProgress = new int[AutoPurgeLine.MAX_LINE];
            _samplerStatus = new EnumAutoPurgeStatus[AutoPurgeASLine.MAX_LINE];
            _samplerProgress = new int[AutoPurgeASLine.MAX_LINE];
            _purgeStatus_RIDetector = new EnumAutoPurgeStatus[2];
            // Zero-filled new arrays hold EnumAutoPurgeStatus value 0, which is None, and a
            // progress value of 0.
            _purgeProgress_RIDetector = new int[2];
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="obj">複製元</param>
        protected AutoPurgeStatusData(AutoPurgeStatusData obj)
        {
            _progress = obj._progress;
            _remainTime = obj._remainTime;
            _totalTime = obj._totalTime;
            // Each Clone gives an independent array, so changing a status in the copy leaves the
            // source unchanged. All six arrays must be non-null, or this constructor throws.
            _lineStatus = (EnumAutoPurgeStatus[])obj._lineStatus.Clone();
            _lineProgress = (int[])obj._lineProgress.Clone();
            _samplerStatus = (EnumAutoPurgeStatus[])obj._samplerStatus.Clone();
            _samplerProgress = (int[])obj._samplerProgress.Clone();
            _purgeStatus_RIDetector = (EnumAutoPurgeStatus[])obj._purgeStatus_RIDetector.Clone();
            _purgeProgress_RIDetector = (int[])obj._purgeProgress_RIDetector.Clone();
        }

        /// <summary>
        /// クローンを作成します。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Returns object, so the caller must cast it back. The result is always the base
            // AutoPurgeStatusData type.
            return new AutoPurgeStatusData(this);
        }


        /// <summary>
        /// Created once by the static constructor and shared by every reader of Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static AutoPurgeStatusData()
        {
            _xmlSerializer = new AutoPurgeStatusDataSerializer();
        }
    }
}
