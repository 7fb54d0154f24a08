using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Purge Line Constants.
    /// </summary>
    public class AutoPurgeLine
    {
        /// <summary>
        /// Max Lines.
        /// </summary>
        public const int MAX_LINE = 7;
        /// <summary>
        /// Line1.
        /// </summary>
        public const int LINE1 = 0;
        /// <summary>
        /// Line2.
        /// </summary>
        public const int LINE2 = 1;
        /// <summary>
        /// Line3.
        /// </summary>
        public const int LINE3 = 2;
        /// <summary>
        /// Line4.
        /// </summary>
        public const int LINE4 = 3;
        /// <summary>
        /// Sampler.
        /// </summary>
        public const int SAMPLER = 4;
        /// <summary>
        /// Init Conc.
        /// </summary>
        public const int INITCONC = 5;
        /// <summary>
        /// Warmup.
        /// </summary>
        public const int WARMUP = 6;
        /// <summary>
        /// All Lines.
        /// </summary>
        public const int ALL_LINE = -2;
        /// <summary>
        /// As Skip.
        /// </summary>
        public const int AS_SKIP  = -3;
    }

    /// <summary>
    /// Purge ASLine.
    /// </summary>
    public class AutoPurgeASLine
    {
        /// <summary>
        /// Max Lines.
        /// </summary>
        public const int MAX_LINE = 4;
        /// <summary>
        /// ML.
        /// </summary>
        public const int ML = 0;
        /// <summary>
        /// R1.
        /// </summary>
        public const int R1 = 1;
        /// <summary>
        /// R2.
        /// </summary>
        public const int R2 = 2;
        /// <summary>
        /// R0.
        /// </summary>
        public const int R0 = 3;
    }

    /// <summary>
    /// AutoPurge Method
    /// </summary>
    [Serializable]
    [XmlRoot("AutoPurgeMethod")]
    public class AutoPurgeMethodData : ICloneable
    {
        #region Field
        /// <summary>
        /// Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer; 
        /// <summary>
        /// Purge Line.
        /// </summary>
        private int[] _purgeLine;
        /// <summary>
        /// Purge Time.
        /// </summary>
        private int[] _purgeTime;
        /// <summary>
        /// Purge Sampler.
        /// </summary>
        private bool  _purgeSampler;
        /// <summary>
        /// Sampler Rinse Type.
        /// </summary>
        private int  _samplerRinseType;
        /// <summary>
        /// Sampler Rinsing Port Solution.
        /// </summary>
        private int  _samplerRinsingPortSolution;
        /// <summary>
        /// Sampler purge Time.
        /// </summary>
        private double[] _samplerPurgeTime;
        /// <summary>
        /// Init Conc.
        /// </summary>
        private bool  _initConc;
        /// <summary>
        /// Init Conc Time.
        /// </summary>
        private int  _initConcTime;
        /// <summary>
        /// Wait Time.
        /// </summary>
        private int _waitTime;
        /// <summary>
        /// Pump On after Purge.
        /// </summary>
        private bool  _pumpOnAfterPurge;
        /// <summary>
        /// Oven On after Purge.
        /// </summary>
        private bool  _ovenOnAfterPurge;
        /// <summary>
        /// A Flow.
        /// </summary>
        private double _flow;
        /// <summary>
        /// B Flow.
        /// </summary>
        private double _flowB;
        /// <summary>
        /// C Flow.
        /// </summary>
        private double _flowC;
        /// <summary>
        /// D Flow.
        /// </summary>
        private double _flowD;
        #endregion Field

        #region Public Property
        /// <summary>
        /// XML Serializer.
        /// </summary>
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
        /// <summary>
        /// Purge Line.
        /// </summary>
        public int[] PurgeLine
        {
            get
            {
                return _purgeLine;
            }
            set
            {
                _purgeLine = value;
            }
        }
        /// <summary>
        /// Purge Time.
        /// </summary>
        public int[] PurgeTime
        {
            get
            {
                return _purgeTime;
            }
            set
            {
                _purgeTime = value;
            }
        }
        /// <summary>
        /// Purge Sampler.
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
        /// Sampler Rinse Type.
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
        /// Sampler Rinsing Port Solution.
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
        /// Sampler Purge Time.
        /// </summary>
        public double[] SamplerPurgeTime
        {
            get
            {
                return _samplerPurgeTime;
            }
            set
            {
                _samplerPurgeTime = value;
            }
        }
        /// <summary>
        /// Init Conc.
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
        /// Init Conc Time.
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
        /// Wait Time.
        /// </summary>
        public int WaitTime
        {
            get
            {
                return _waitTime;
            }
            set
            {
                _waitTime = value;
            }                  
        }
        /// <summary>
        /// A Flow.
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
        /// B Flow.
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
        /// C Flow.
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
        /// D Flow.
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
        /// Pump On after Purge.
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
        /// Oven On after Purge.
        /// </summary>
        public bool OvenOnAfterPurge
        {
            get
            {
                return _ovenOnAfterPurge;
            }
            set
            {
                _ovenOnAfterPurge = value;
            }
        }
        #endregion Public Property

        #region Constructor/Destructor        
        /// <summary>
        /// Static Initalize
        /// </summary>
        static AutoPurgeMethodData()
        {
            // The serializer is built once per type and shared by every instance, because building
            // a serializer costs far more than reusing one.
            _xmlSerializer = new AutoPurgeMethodDataSerializer();
        }        
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoPurgeMethodData()
        {
            // Purge lines and times have four slots, matching LINE1 through LINE4 (indexes 0 to 3)
            // and not AutoPurgeLine.MAX_LINE (7).
            this._purgeLine = new int[4];
            this._purgeTime = new int[4];
            // The sampler purge times have one slot per sampler line: ML, R1, R2 and R0, indexes 0
            // to 3.
            this._samplerPurgeTime = new double[AutoPurgeASLine.MAX_LINE];
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="obj"></param>
        protected AutoPurgeMethodData(AutoPurgeMethodData obj)
        {
            // The arrays are cloned so the copy and the original never share a buffer; a null
            // array, for example one cleared through its setter, throws here.
            this._purgeLine       = (int[])obj._purgeLine.Clone();
            this._purgeTime       = (int[])obj._purgeTime.Clone();
            this._purgeSampler    = obj._purgeSampler;
            this._samplerRinseType = obj._samplerRinseType;
            this._samplerRinsingPortSolution = obj._samplerRinsingPortSolution;
            // Cloning a double array copies its values, so changing a time in the clone leaves the
            // source object unchanged.
            this._samplerPurgeTime = (double[])obj._samplerPurgeTime.Clone();
            this._initConc        = obj._initConc;
            this._initConcTime    = obj._initConcTime;
            this._waitTime        = obj._waitTime;
            this._pumpOnAfterPurge = obj._pumpOnAfterPurge;
            this._ovenOnAfterPurge = obj._ovenOnAfterPurge;
            // The four flows are copied independently, so a change to one object never affects the
            // other.
            this._flow             = obj._flow;
            this._flowB             = obj._flowB;
            this._flowC             = obj._flowC;
            this._flowD             = obj._flowD;
        }
        #endregion Constructor/Destructor

        #region Interface
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone Object.</returns>
        public object Clone()
        {
            // Clone is deep for the arrays, and every other field is a value type, so the clone
            // shares no state with the source.
            return new AutoPurgeMethodData(this);
        }
        #endregion Interface
    }

    /// <summary>
    /// AutoPurge Status.
    /// </summary>
    [Serializable]
    [XmlRoot("AutoPurgeStatus")]
    public class AutoPurgeStatusData : ICloneable
    {
        #region Field
        /// <summary>
        /// Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        /// <summary>
        /// Progress.
        /// </summary>
        private int    _progress;
        /// <summary>
        /// RemainTime.
        /// </summary>
        private double _remainTime;
        /// <summary>
        /// TotalTime.
        /// </summary>
        private double _totalTime;
        /// <summary>
        /// Line Status.
        /// </summary>
        private EnumAutoPurgeStatus[] _lineStatus;
        /// <summary>
        /// Line Progress.
        /// </summary>
        private int[]    _lineProgress;
        /// <summary>
        /// Sampler Status.
        /// </summary>
        private EnumAutoPurgeStatus[] _samplerStatus;
        /// <summary>
        /// Sampler Progress.
        /// </summary>
        private int[]    _samplerProgress;
        #endregion Field

        #region Public Property
        /// <summary>
        /// Serializer.
        /// </summary>
        public static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
        /// <summary>
        /// Progress.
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
        /// RemainTime.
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
        /// TotalTime.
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
        /// Line Status
        /// </summary>
        public EnumAutoPurgeStatus[] LineStatus        
        {
            get
            {
                return _lineStatus;
            }
            set
            {
                _lineStatus = value;
            }
        }
        /// <summary>
        /// Line Progress.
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
        /// Sampler Status.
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
        /// Sampler Progress.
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
        #endregion Public Property
        #region Constructor/Destructor
        /// <summary>
        /// Static Initalize.
        /// </summary>
        static AutoPurgeStatusData() 
        {
            // The serializer is built once per type and shared, so Serializer is ready before any
            // instance exists.
            _xmlSerializer = new AutoPurgeStatusDataSerializer();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public AutoPurgeStatusData()
        {
            // The status arrays have 7 slots, indexed by the AutoPurgeLine constants 0 to 6 (LINE1
            // through WARMUP); ALL_LINE (-2) and AS_SKIP (-3) are not valid indexes here.
            this._lineStatus     = new EnumAutoPurgeStatus[AutoPurgeLine.MAX_LINE];
            this._lineProgress   = new int[AutoPurgeLine.MAX_LINE];
            // Sampler status and progress use the AutoPurgeASLine indexes 0 to 3.
            this._samplerStatus  = new EnumAutoPurgeStatus[AutoPurgeASLine.MAX_LINE];
            this._samplerProgress = new int[AutoPurgeASLine.MAX_LINE];
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="obj"></param>
        protected AutoPurgeStatusData(AutoPurgeStatusData obj)
        {
            this._progress       = obj._progress;
            this._remainTime     = obj._remainTime;
            this._totalTime      = obj._totalTime;
            // Each array is cloned so status snapshots taken during a purge never change
            // afterwards; a null array throws here.
            this._lineStatus     = (EnumAutoPurgeStatus[])obj._lineStatus.Clone();
            this._lineProgress   = (int[])obj._lineProgress.Clone();
            this._samplerStatus  = (EnumAutoPurgeStatus[])obj._samplerStatus.Clone();
            this._samplerProgress = (int[])obj._samplerProgress.Clone();
        }        
        #endregion Constructor/Destructor

        #region Interface Method
        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>Clone Object.</returns>
        public object Clone()
        {
            // The copy is deep, so a snapshot can be handed on while the original keeps being
            // updated.
            return new AutoPurgeStatusData(this);
        }
        #endregion Interface Method
    }
}
