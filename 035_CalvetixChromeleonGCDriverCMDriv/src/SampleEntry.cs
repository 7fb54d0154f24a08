using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// サンプルを識別するエントリ
    /// </summary>
    public class SampleEntry
    {
        #region Delegate
        #endregion Delegate

        /// <summary>
        /// Empty for manual, online-flow and check entries, so it identifies only entries built
        /// through the public constructor.
        /// </summary>
        private readonly string _id;                                               // ID
        private readonly int _number;                                              // 番号
        private readonly UCInjectionInfo _injectionInfo;                           // インジェクション情報
        private readonly SampleType _sampleType;                                   // 試料種別
        private readonly IUCInitializeDeviceFlags _initializedDeviceFlag;          // デバイス初期化フラグ
        /// <summary>
        /// The only mutable identity field; the setter may replace the method info after
        /// construction, and the completion checks below read it each time they run.
        /// </summary>
        private SystemMethodInfo _ststemMethodInfo;                                // メソッド情報

        #region Public Property

        /// <summary>
        ///  IDを取得する
        /// </summary>
        /// <value>The entry unique ID.</value>
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the test number.
        /// </summary>
        /// <value>The test number.</value>
        public int Number
        {
            get { return _number; }
        }
        /// <summary>
        /// Gets the system method info.
        /// </summary>
        /// <value>The system method info.</value>
        public SystemMethodInfo SystemMethodInfo
        {
            get { return _ststemMethodInfo; }
            set { _ststemMethodInfo = value; }
        }
        /// <summary>
        /// Gets the initialized device flag.
        /// </summary>
        /// <value>The initialized device flag.</value>
        public IUCInitializeDeviceFlags InitializedDeviceFlag
        {
            get { return _initializedDeviceFlag; }
        }
        /// <summary>
        /// Gets the injection info.
        /// </summary>
        /// <value>The injection info.</value>
        public UCInjectionInfo InjectionInfo
        {
            get
            {
                return _injectionInfo;
            }
        }
        /// <summary>
        /// Gets the type of the sample.
        /// </summary>
        /// <value>The type of the sample.</value>
        public SampleType SampleType
        {
            get
            {
                return _sampleType;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is manual excution.
        /// </summary>
        /// <value><c>true</c> if this instance is manual excution; otherwise, <c>false</c>.</value>
        public bool IsManualRun
        {
            get
            {
                // Derived from the sample type alone, so only entries built with SampleType.ManualRun
                // report a manual run.
                return _sampleType == SampleType.ManualRun;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether overlap injection is enabled for this <see cref="SampleEntry"/>.
        /// </summary>
        /// <value><c>true</c> if overlap injection is enabled; otherwise, <c>false</c>.</value>
        public bool EnableOverlapInjection { get; set; }

        /// <summary>
        /// Gets or sets the simple state.
        /// </summary>
        /// <value>The simple state.</value>
        public SampleState State { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SampleEntry"/> is system is ready for run triggered.
        /// </summary>
        /// <value><c>true</c> if system is ready for run triggered; otherwise, <c>false</c>.</value>
        public bool IsSystemIsReadyForRunTriggered { get; set; }
        #endregion Public Property

        #region Public Static function

        /// <summary>
        /// Creates the entry for manual run.
        /// </summary>
        /// <param name="methodInfo">The method info.</param>
        /// <returns></returns>
        public static SampleEntry CreateEntryForManualRun(SystemMethodInfo methodInfo)
        {
            //Maualは状態識別IDが必要ない。
            string id = "";
            // Manual entries carry no distinguishing number; every manual entry is numbered zero.
            int number = 0;
            // A fresh injection info is used because a manual run has no queued injection to copy.
            UCInjectionInfo info = new UCInjectionInfo();
            // Manual runs use the preview-run device initialization, unlike online flow and check
            // entries, which use the normal-run flags.
            return new SampleEntry(id, number, methodInfo, info, SampleType.ManualRun,
                UCInitializedDeviceFlags.PreviewRun());
        }
        /// <summary>
        /// Creates the entry for online flow.
        /// </summary>
        /// <param name="methodInfo">The method info.</param>
        /// <returns></returns>
        public static SampleEntry CreateEntryForOnlineFlow(SystemMethodInfo methodInfo)
        {
            //OnlineはVialのPreviewを含めて使用するので、特定しない。
            string id = "";
            // Online flow entries also share number zero and an empty ID, so neither field tells
            // two online entries apart.
            int number = 0;
            UCInjectionInfo info = new UCInjectionInfo();
            return new SampleEntry(id, number, methodInfo, info, SampleType.BlankRun, UCInitializedDeviceFlags.NormalRun());
        }
        /// <summary>
        /// Creates the entry for check.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <param name="methodInfo">The method info.</param>
        /// <returns></returns>
        public static SampleEntry CreateEntryForCheck(int number, SystemMethodInfo methodInfo)
        {
            //Checkはインジェクションが必要ないので、初期化する。
            string id = "";
            // The caller supplies the number for check entries, but the ID stays empty like the
            // other factory-made entries.
            UCInjectionInfo info = new UCInjectionInfo();
            return new SampleEntry(id, number, methodInfo, info, SampleType.BlankRun, UCInitializedDeviceFlags.NormalRun());
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleEntry"/> class.
        /// </summary>
        /// <param name="id">The test ID.</param>
        /// <param name="number">The test number.</param>
        /// <param name="systemMethodInfo">The system method info.</param>
        /// <param name="injectionInfo">The injection info.</param>
        /// <param name="sampleType">Type of the sample.</param>
        /// <param name="initializeDeviceFlags">The initialize device flags.</param>
        public SampleEntry(string id, int number, SystemMethodInfo systemMethodInfo, UCInjectionInfo injectionInfo, SampleType sampleType, IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            _id = id;
            _number = number;
            _injectionInfo = injectionInfo;
            _sampleType = sampleType;
            _ststemMethodInfo = systemMethodInfo;
            _initializedDeviceFlag = initializeDeviceFlags;
            // A new entry starts not triggered, without overlap, and in the unknown state; callers
            // must set these as the run progresses.
            IsSystemIsReadyForRunTriggered = false;
            EnableOverlapInjection = false;
            State = SampleState.None;
        }
        #endregion Constructor

        #region Public Method

        /// <summary>
        /// Sets the next injection.
        /// </summary>
        /// <param name="nextSampleEntry">The next sample entry.</param>
        public void SetNextInjection(SampleEntry nextSampleEntry)
        {
            //nextによるInjectionの上書きは、getter経由でやる。
            InjectionInfo.SetNextInjection(nextSampleEntry.InjectionInfo);
        }
        /// <summary>
        /// Determines whether [is acquisition for chromeleon complete].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is acquisition for chromeleon complete] otherwise, <c>false</c>.
        /// </returns>
        public bool IsAcquisitionForChromeleonComplete()
        {
            // With no method info there is nothing left to acquire, so the entry counts as
            // complete instead of throwing.
            if (SystemMethodInfo == null)
            {
                return true;
            }
            // Complete only when no acquisition across all devices still has its flag set; an
            // empty device dictionary also yields true.
            return SystemMethodInfo.DeviceMethodInfos.SelectMany(info=>info.Value.AcquisitionInfos).Count(x => x.Value.AcquisitionFlag) == 0;
        }
        /// <summary>
        /// Determines whether [is end of all trace data].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is end of all trace data]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEndOfAllTraceData()
        {
            // With no method info there is no trace data to wait for, so this reports the end of
            // trace data.
            if (SystemMethodInfo == null)
            {
                return true;
            }
            // True only once every acquisition of every device has reached the end of its trace
            // data; no acquisitions at all also yields true.
            return SystemMethodInfo.DeviceMethodInfos.SelectMany(info => info.Value.AcquisitionInfos).Count(x => ! x.Value.IsEndOfTraceData) == 0;
        }
        /// <summary>
        /// Determines whether [is blank].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is blank] otherwise, <c>false</c>.
        /// </returns>
        internal bool IsBlank()
        {
            //インジェクションに含まれるいずれかのインジェクタの注入量の絶対値が規定値未満の場合
            return _injectionInfo.Injectors.Any(one => 
                System.Math.Abs(one.Injection.InjectionVolume) < 0.000001);
        }
        #endregion Public Method
    }

}
