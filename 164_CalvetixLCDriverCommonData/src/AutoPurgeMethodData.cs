/*
 * Defines index constants for purge lines and the purge settings a method stores, and makes those
 * settings copyable and XML-serializable. AutoPurgeLine numbers nine lines from 0 to 8, with
 * MAX_LINE equal to that count, and keeps two negative codes, ALL_LINE and AS_SKIP, outside that
 * index range. AutoPurgeASLine numbers four sampler lines from 0 to 3. AutoPurgeMethodData keeps
 * its settings in private fields behind plain get/set properties that do no validation. Clone
 * makes deep copies of its arrays, and all callers share one serializer instance that the static
 * constructor creates.
 */
using System;

using Calvetix.LCDriver.CommonData.Serializers.AutoPurgeMethodData;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// 定義したのパージラインを表現します。
    /// </summary>
    public class AutoPurgeLine
    {
        /// <summary>
        /// ラインの最大数
        /// </summary>
        public const int MAX_LINE = 9;
        /// <summary>
        /// 溶媒A(ライン1)
        /// </summary>
        public const int LINE1 = 0;
        /// <summary>
        /// 溶媒B(ライン2)
        /// </summary>
        public const int LINE2 = 1;
        /// <summary>
        /// 溶媒C(ライン3)
        /// </summary>
        public const int LINE3 = 2;
        /// <summary>
        /// 溶媒D(ライン4)
        /// </summary>
        public const int LINE4 = 3;
        /// <summary>
        /// オートサンプラ(フラッシュライン)
        /// </summary>
        public const int SAMPLER = 4;
        /// <summary>
        /// 初期濃度条件(burp流路)
        /// </summary>
        public const int INITCONC = 5;
        /// <summary>
        /// 溶液&ポンプ準備
        /// </summary>
        public const int WARMUP = 6;
        /// <summary>
        /// RIDA(流路A)
        /// </summary>
        public const int RIDA = 7;
        /// <summary>
        /// RIDB(流路B)
        /// </summary>
        public const int RIDB = 8;

        /// <summary>
        /// 請求されているパージをすべて実行
        /// </summary>
        public const int ALL_LINE = -2;
        /// <summary>
        /// パージスキップ
        /// </summary>
        public const int AS_SKIP = -3;
    }

    /// <summary>
    /// パージラインを表現します。
    /// </summary>
    public class AutoPurgeASLine
    {
        /// <summary>
        /// ラインの最大数
        /// </summary>
        public const int MAX_LINE = 4;
        /// <summary>
        /// モバイルライン
        /// </summary>
        public const int ML = 0;
        /// <summary>
        /// 外部洗浄
        /// </summary>
        public const int R1 = 1;
        /// <summary>
        /// 内部洗浄
        /// </summary>
        public const int R2 = 2;
        /// <summary>
        /// 周辺洗浄
        /// </summary>
        public const int R0 = 3;
    }

    /// <summary>
    /// メソッドに保持するAutoPurgeの情報を定義します。
    /// </summary>
    [SerializableAttribute()]
    [XmlRoot("AutoPurgeMethod")]
    public class AutoPurgeMethodData : System.ICloneable
    {
        #region local　variable
        /// <summary>
        /// Holds the caller's array as given. The default constructor starts it with four zero
        /// entries, and the setter can replace it with an array of any length or with null.
        /// </summary>
        private int[] _purgeLine;
        /// <summary>
        /// Has the same four-entry default as _purgeLine. No code here keeps the two arrays the
        /// same length, so a caller that pairs them by index must keep their lengths in step.
        /// </summary>
        private int[] _purgeTime;
        private bool _purgeSampler;
        private int _samplerRinseType;
        private int _samplerRinsingPortSolution;
        /// <summary>
        /// Is a four-entry double array by default, the same count as AutoPurgeASLine.MAX_LINE,
        /// although the constructor uses the literal 4 rather than that constant.
        /// </summary>
        private double[] _samplerPurgeTime;
        private bool _initConc;
        private int _initConcTime;
        private int _waitTime;

        /// <summary>
        /// The default constructor allocates only the arrays, so these flags and doubles start at
        /// false and 0.0, and a new instance has every flow at zero.
        /// </summary>
        private bool _pumpOnAfterPurge;
        private bool _ovenOnAfterPurge;
        private double _flow;
        private double _flowB;
        private double _flowC;
        private double _flowD;

        /// <summary>
        /// The RI detector A and B settings are pairs of an enable flag and an int time, and they
        /// have their own four flow values apart from the general flows above. None of them is
        /// checked against the others here.
        /// </summary>
        private bool _executePurgeRIDetectorA;
        private int _purgeTimeRIDetectorA;
        private bool _executePurgeRIDetectorB;
        private int _purgeTimeRIDetectorB;
        private double _flow_RIDPurge;
        private double _flowB_RIDPurge;
        private double _flowC_RIDPurge;
        private double _flowD_RIDPurge;
        private bool _isRIDA_LargeScaleMode;
        private bool _isRIDB_LargeScaleMode;
        #endregion

        #region public property

        /// <summary>
        /// ポンプの動作モード
        /// </summary>
        public EnumPumpMode PumpOperationMode { get; set; }

        /// <summary>
        /// 必要なパージラインリスト
        /// </summary>
        public int[] PurgeLine
        {
            get
            {
                // Returns the stored array itself, so writing to an element of the result changes
                // this instance.
                return _purgeLine;
            }

            set
            {
                // Stores the reference without copying it. A caller that keeps and edits the array
                // also edits this instance, and a null stored here makes Clone throw.
                _purgeLine = value;
            }
        }

        /// <summary>
        /// PurgeTimeを取得・設定します。
        /// </summary>
        public int[] PurgeTime
        {
            get
            {
                return _purgeTime;
            }

            set
            {
                // Also stored by reference; Clone later copies whatever array is held here.
                _purgeTime = value;
            }
        }

        /// <summary>
        /// PurgeSamplerを取得・設定します。
        /// </summary>
        public bool PurgeSampler
        {
            get
            {
                return _purgeSampler;
            }

            set
            {
                _purgeSampler = value;
            }
        }

        /// <summary>
        /// SamplerRinseTypeを取得・設定します。
        /// </summary>
        public int SamplerRinseType
        {
            get
            {
                return _samplerRinseType;
            }

            set
            {
                _samplerRinseType = value;
            }
        }

        /// <summary>
        /// SamplerRinsingPortSolutionを取得・設定します。
        /// </summary>
        public int SamplerRinsingPortSolution
        {
            get
            {
                return _samplerRinsingPortSolution;
            }

            set
            {
                _samplerRinsingPortSolution = value;
            }
        }

        /// <summary>
        /// SamplerPurgeTimeを取得・設定します。
        /// </summary>
        public double[] SamplerPurgeTime
        {
            get
            {
                return _samplerPurgeTime;
            }

            set
            {
                // Stored by reference like the other arrays. A null value makes Clone throw
                // NullReferenceException when it calls Clone on this array.
                _samplerPurgeTime = value;
            }
        }

        /// <summary>
        /// InitConcを取得・設定します。
        /// </summary>
        public bool InitConc
        {
            get
            {
                return _initConc;
            }

            set
            {
                _initConc = value;
            }
        }

        /// <summary>
        /// InitConcTimeを取得・設定します。
        /// </summary>
        public int InitConcTime
        {
            get
            {
                return _initConcTime;
            }

            set
            {
                _initConcTime = value;
            }
        }

        /// <summary>
        /// 液置換終了後に待つ時間を設定します
        /// </summary>
        public int WaitTime
        {
            get
            {
                return _waitTime;
            }

            // No unit or range is enforced, so negative values are stored as given.
            set
            {
                _waitTime = value;
            }
        }

        /// <summary>
        /// Flowを取得・設定します。
        /// </summary>
        public double Flow
        {
            get
            {
                return _flow;
            }

            set
            {
                _flow = value;
            }
        }

        /// <summary>
        /// FlowBを取得・設定します。
        /// </summary>
        public double FlowB
        {
            get
            {
                return _flowB;
            }

            set
            {
                _flowB = value;
            }
        }

        /// <summary>
        /// FlowCを取得・設定します。
        /// </summary>
        public double FlowC
        {
            get
            {
                return _flowC;
            }

            set
            {
                _flowC = value;
            }
        }

        /// <summary>
        /// FlowDを取得・設定します。
        /// </summary>
        public double FlowD
        {
            get
            {
                return _flowD;
            }

            set
            {
                _flowD = value;
            }
        }

        /// <summary>
        /// PumpOnAfterPurgeを取得・設定します。
        /// </summary>
        public bool PumpOnAfterPurge
        {
            get
            {
                return _pumpOnAfterPurge;
            }

            set
            {
                _pumpOnAfterPurge = value;
            }
        }

        /// <summary>
        /// オートパージ終了後にオーブン稼働状態にするかを取得、又は設定
        /// </summary>
        public bool OvenOnAfterPurge
        {
            // This property and the RID properties below use compact accessors, but like the
            // longer ones above they read and write the field directly.
            get { return _ovenOnAfterPurge; }
            set { _ovenOnAfterPurge = value; }
        }

        /// <summary>
        /// RID-A流路パージの実行可否を取得、又は設定
        /// </summary>
        public bool RIDetectorA_ExecutePurge
        {
            get { return _executePurgeRIDetectorA; }
            set { _executePurgeRIDetectorA = value; }
        }

        /// <summary>
        /// RID-A流路パージ時間を取得又は設定
        /// </summary>
        public int RIDetectorA_PurgeTime
        {
            get { return _purgeTimeRIDetectorA; }
            set { _purgeTimeRIDetectorA = value; }
        }

        /// <summary>
        /// RID-B流路パージの実行可否を取得、又は設定
        /// </summary>
        public bool RIDetectorB_ExecutePurge
        {
            get { return _executePurgeRIDetectorB; }
            set { _executePurgeRIDetectorB = value; }
        }

        /// <summary>
        /// RID-B流路パージ時間を取得又は設定
        /// </summary>
        public int RIDetectorB_PurgeTime
        {
            get { return _purgeTimeRIDetectorB; }
            set { _purgeTimeRIDetectorB = value; }
        }

        /// <summary>
        /// RID-A流路パージ時の流量を取得または設定
        /// </summary>
        public double Flow_RIDPurge
        {
            get { return _flow_RIDPurge; }
            set { _flow_RIDPurge = value; }
        }

        /// <summary>
        /// RID-A流路パージ時の流量(濃度)を取得または設定
        /// </summary>
        public double FlowB_RIDPurge
        {
            get { return _flowB_RIDPurge; }
            set { _flowB_RIDPurge = value; }
        }

        /// <summary>
        /// RID-A流路パージ時の流量(濃度)を取得または設定
        /// </summary>
        public double FlowC_RIDPurge
        {
            get { return _flowC_RIDPurge; }
            set { _flowC_RIDPurge = value; }
        }

        /// <summary>
        /// RID-B流路パージ時の流量を取得または設定
        /// </summary>
        public double FlowD_RIDPurge
        {
            get { return _flowD_RIDPurge; }
            set { _flowD_RIDPurge = value; }
        }

        /// <summary>
        /// RID-A Large Scaleの設定を取得または設定(true:Large Scale,false:Small Scale)
        /// </summary>
       public bool RIDAModeLargeScale
        {
            get { return _isRIDA_LargeScaleMode; }
            set { _isRIDA_LargeScaleMode = value; }
        }

        /// <summary>
        /// RID-B Large Scaleの設定を取得または設定(true:Large Scale,false:Small Scale)
        /// </summary>
        public bool RIDBModeLargeScale
        {
            get { return _isRIDB_LargeScaleMode; }
            set { _isRIDB_LargeScaleMode = value; }
        }
        #endregion

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public AutoPurgeMethodData( )
            : base( )
        {
            // Only the three arrays are allocated. Every other field keeps its type default
            // (false, 0 or 0.0), and PumpOperationMode keeps the enum's zero value.
            _purgeLine = new int[4];
            _purgeTime = new int[4];
            _samplerPurgeTime = new double[4];
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="obj">複製元</param>
        protected AutoPurgeMethodData(AutoPurgeMethodData obj)
        {
            // Array.Clone on an int array gives a new array with the same values, so the copy and
            // the source no longer share elements. All three of obj's arrays must be non-null, or
            // one of these Clone calls throws.
            _purgeLine = (int[])obj._purgeLine.Clone();
            _purgeTime = (int[])obj._purgeTime.Clone();
            _purgeSampler = obj._purgeSampler;
            _samplerRinseType = obj._samplerRinseType;
            _samplerRinsingPortSolution = obj._samplerRinsingPortSolution;
            _samplerPurgeTime = (double[])obj._samplerPurgeTime.Clone();
            _initConc = obj._initConc;
            _initConcTime = obj._initConcTime;
            _waitTime = obj._waitTime;

            // Each private field is copied one by one. A field added to the class must also be
            // added here, or clones will silently carry that field's default value.
            _pumpOnAfterPurge = obj._pumpOnAfterPurge;
            _ovenOnAfterPurge = obj._ovenOnAfterPurge;
            _flow = obj._flow;
            _flowB = obj._flowB;
            _flowC = obj._flowC;
            _flowD = obj._flowD;
            _executePurgeRIDetectorA = obj._executePurgeRIDetectorA;
            _executePurgeRIDetectorB = obj._executePurgeRIDetectorB;
            _purgeTimeRIDetectorA = obj._purgeTimeRIDetectorA;
            _purgeTimeRIDetectorB = obj._purgeTimeRIDetectorB;
            _flow_RIDPurge = obj._flow_RIDPurge;
            _flowB_RIDPurge = obj._flowB_RIDPurge;
            _flowC_RIDPurge = obj._flowC_RIDPurge;
            _flowD_RIDPurge = obj._flowD_RIDPurge;
            _isRIDA_LargeScaleMode = obj._isRIDA_LargeScaleMode;
            _isRIDB_LargeScaleMode = obj._isRIDB_LargeScaleMode;
            // PumpOperationMode is an auto-property with no field declared here, so it is copied
            // through the property.
            PumpOperationMode = obj.PumpOperationMode;
        }

        /// <summary>
        /// クローンを作成します。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Always builds an AutoPurgeMethodData, never a derived type, and returns it as
            // object, so callers must cast the result. For example, (AutoPurgeMethodData)m.Clone()
            // gives an instance whose PurgeTime array can be edited without touching m.
            return new AutoPurgeMethodData(this);
        }

        /// <summary>
        /// Set once by the static constructor and only read after that, so every caller of
        /// Serializer gets the same instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 利用するシリアライザを定義してします。
        /// </summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// Runs once before the class is first used. If creating the serializer throws, every later
        /// use of the type fails with a TypeInitializationException.
        /// </summary>
        static AutoPurgeMethodData()
        {
            _xmlSerializer = new AutoPurgeMethodDataSerializer();
        }
    }
}
