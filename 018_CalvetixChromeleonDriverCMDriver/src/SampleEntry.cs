using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.InstrumentDomain;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// An Object corresponding to an acquisition of instrument.
    /// </summary>
    public class SampleEntry
    {
        private readonly SampleType _sampleType;

        /// <summary>
        /// Every entry starts Pending, with no overlap injection and no ready-for-run trigger yet.
        /// </summary>
        public SampleEntry(string id, int number, MethodInfo methodInfo, RCInjectionInfo injectionInfo, SampleType sampleType, IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            _id = id;
            _number = number;

            _injectionInfo = injectionInfo;
            _sampleType = sampleType;

            _methodInfo = methodInfo;
            _initializedDeviceFlag = initializeDeviceFlags;

            IsSystemIsReadyForRunTriggered = false;
            EnableOverlapInjection = false;
            State = SampleState.None;
        }

        private readonly string _id;
        /// <summary>
        /// A Name of sample.
        /// </summary>
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// A manual run has no ID, number 0 and a preview-run device flag.
        /// </summary>
        public static SampleEntry CreateEntryForManualRun(MethodInfo methodInfo)
        {
            return new SampleEntry("", 0, methodInfo, new RCInjectionInfo(), SampleType.ManualRun, RCInitializedDeviceFlags.PreviewRun());
        }

        /// <summary>
        /// A check run takes a caller-given number but uses normal-run flags.
        /// </summary>
        public static SampleEntry CreateEntryForCheck(int number, MethodInfo methodInfo)
        {
            return new SampleEntry("", number, methodInfo, new RCInjectionInfo(), SampleType.BlankRun, RCInitializedDeviceFlags.NormalRun());
        }

        private readonly int _number;
        /// <summary>
        /// The location number of sample. 0 is manual injection.
        /// </summary>
        public int Number
        {
            get { return _number; }
        }



        private readonly MethodInfo _methodInfo;
        /// <summary>
        /// The information of method.
        /// </summary>
        public MethodInfo MethodInfo
        {
            get { return _methodInfo; }
        }

        private readonly IUCInitializeDeviceFlags _initializedDeviceFlag;
        /// <summary>
        /// Gets the initialized device flag.
        /// </summary>
        /// <value>
        /// The initialized device flag.
        /// </value>
        public IUCInitializeDeviceFlags InitializedDeviceFlag
        {
            get { return _initializedDeviceFlag; }
        }

        private readonly RCInjectionInfo _injectionInfo;
        public RCInjectionInfo InjectionInfo
        {
            get { return _injectionInfo; }
        }

        /// <summary>
        /// Sets the next injection.
        /// </summary>
        /// <param name="nextSampleEntry">The next sample entry.</param>
        public void SetNextInjection(SampleEntry nextSampleEntry)
        {
            // With no next entry or no injection info the current next injection is left
            // unchanged.
            if (nextSampleEntry == null || nextSampleEntry.InjectionInfo == null)
            { return; }

            InjectionInfo.NextInjection = nextSampleEntry.InjectionInfo.Injection;
        }

        /// <summary>
        /// Gets the sample type.
        /// </summary>
        /// <value>
        /// The type of the sample.
        /// </value>
        public SampleType SampleType
        {
            get { return _sampleType; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is manual run.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is manual run; otherwise, <c>false</c>.
        /// </value>
        public bool IsManualRun
        {
            get { return _sampleType == SampleType.ManualRun; }
        }

        /// <summary>
        /// Gets a value indicating whether [enable overlap injection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable overlap injection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableOverlapInjection { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public SampleState State { get; set; }


        public bool IsSystemIsReadyForRunTriggered { get; set; }

        public bool IsAcquisitionForChromeleonComplete()
        {
            // With no method or no acquisition infos there is nothing to wait for, so acquisition
            // counts as complete.
            if (this.MethodInfo == null) { return true; } // it for manual injection
            if (this.MethodInfo.AcquisitionInfos == null) { return true; } // it for manual injection

            // Complete only when no acquisition info still has its acquisition flag set; an empty
            // map counts as complete.
            var targetInfos = this.MethodInfo.AcquisitionInfos.Where(x => x.Value.AcquisitionFlag);
            return targetInfos.Count() == 0; // if acquisition end, true.
        }

        /// <summary>
        /// Determines whether [is end of all trace data].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is end of all trace data]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEndOfAllTraceData()
        {
            // Missing method data counts as all trace data ended.
            if (this.MethodInfo == null) { return true; }
            if (this.MethodInfo.AcquisitionInfos == null) { return true; }

            // True only when every acquisition info has ended; for example two infos with one
            // ended gives false.
            return this.MethodInfo.AcquisitionInfos.Where(x => x.Value.IsEndOfTraceData == false).Count() == 0;
            // if acquisitionEnd, true.
        }
    }
}
