/*
 * Describes one sample to run: its ID, number, method info, injection info, sample type,
 * initialization flags, target injector type IDs and remote port lines. Entries of a sequence are
 * linked to their successors through SetNextInjection. An entry can absorb another one with Merge,
 * which combines injectors, method info, target IDs and ports. Completion, full-sequence and
 * overlap questions are passed to the SystemMethodInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class SampleEntry
    {
        private readonly string _id;

        private readonly int _number;

        private SystemMethodInfo _systemMethodInfo;

        private readonly IUCInitializeDeviceFlags _initializedDeviceFlag;

        private readonly UCInjectionInfo _injectionInfo;

        private readonly SampleType _sampleType;

        #region Properties

        public string ID
        {
            get { return _id; }
        }

        public int Number
        {
            get { return _number; }
        }

        public SystemMethodInfo SystemMethodInfo
        {
            get { return _systemMethodInfo; }
            set
            {
                _systemMethodInfo = value;
            }
        }

        public IUCInitializeDeviceFlags InitializedDeviceFlag
        {
            get { return _initializedDeviceFlag; }
        }

        public UCInjectionInfo InjectionInfo
        {
            get { return _injectionInfo; }
        }

        public SampleType SampleType
        {
            get { return _sampleType; }
        }

        /// <summary>
        /// True only for entries built with SampleType.ManualRun, such as the one made by
        /// CreateEntryForManualRun.
        /// </summary>
        public bool IsManualRun 
        {
            get { return _sampleType == SampleType.ManualRun; }
        }

        public SampleState State { get; set; }

        public Boolean IsSystemIsReadyForRunTriggered { get; set; }

        /// <summary>
        /// Returns a new list on each call, so callers cannot change the entry's own port list.
        /// </summary>
        public List<ERemotePortLineNo> RemotePortList
        {
            get 
            {
                List<ERemotePortLineNo> result = new List<ERemotePortLineNo>();
                if (_remotePortNoList != null)
                {
                    result.AddRange(_remotePortNoList);
                }
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Builds an entry with an empty ID, number 0, preview-run initialization flags, no target
        /// injector ID and both remote port lines, Line1 and Line2.
        /// </summary>
        public static SampleEntry CreateEntryForManualRun(SystemMethodInfo methodInfo)
        {
            string Id = "";
            int number = 0;
            SystemMethodInfo systemMethodInfo = methodInfo;
            UCInjectionInfo injectionInfo = new UCInjectionInfo();
            SampleType sampleType = SampleType.ManualRun;
            UCInitializedDeviceFlags initializedDeviceFlags = UCInitializedDeviceFlags.PreviewRun();

            List<ERemotePortLineNo> remotePortNos = new List<ERemotePortLineNo>();
            remotePortNos.Add(ERemotePortLineNo.Line1);
            remotePortNos.Add(ERemotePortLineNo.Line2);

            return new SampleEntry(Id, number, systemMethodInfo, injectionInfo, sampleType, initializedDeviceFlags,
                null, remotePortNos);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both lists exist when the
        /// constructor adds to them.
        /// </summary>
        private List<string> _targetInjectorTypeIDs = new List<string>();

        private List<ERemotePortLineNo> _remotePortNoList = new List<ERemotePortLineNo>();

        public SampleEntry(string id, int number, SystemMethodInfo systemMethodInfo, UCInjectionInfo injectionInfo,
            SampleType sampleType, IUCInitializeDeviceFlags initializeDeviceFlags, string targetInjectorTypeID,
            List<ERemotePortLineNo> remotePortNoList)
        {
            _id = id;
            _number = number;
            _injectionInfo = injectionInfo;
            _sampleType = sampleType;
            _systemMethodInfo = systemMethodInfo;
            _initializedDeviceFlag = initializeDeviceFlags;
            string injctorID = targetInjectorTypeID;
            // A null target ID is still added, so a manual-run entry holds a list of one null
            // element. For example, IsThisInjection then returns true, because the count is 1 and
            // the list does not contain "External".
            _targetInjectorTypeIDs.Add(injctorID);
            IsSystemIsReadyForRunTriggered = false;

            State = SampleState.None;
            // List.AddRange throws ArgumentNullException on a null list, so callers must pass a
            // port list, even an empty one.
            _remotePortNoList.AddRange(remotePortNoList);
        }

        /// <summary>
        /// Links this entry's injection info to the next entry's injection info; Sequence calls
        /// this only for consecutive entries whose methods can overlap.
        /// </summary>
        public void SetNextInjection(SampleEntry nextSampleEntry)
        {
            InjectionInfo.SetNextInjection(nextSampleEntry.InjectionInfo);
        }

        /// <summary>
        /// An entry without method info has nothing to acquire, so it counts as complete;
        /// IsEndOfAllTraceData follows the same rule.
        /// </summary>
        public bool IsAcquisitionForChromeleonComplete()
        {
            if (this.SystemMethodInfo == null) 
            {
                return true;
            }
            return this.SystemMethodInfo.IsAcquisitionForChromeleonComplete();
        }

        public bool IsEndOfAllTraceData()
        {
            if (this.SystemMethodInfo == null)
            {
                return true;
            }

            return this.SystemMethodInfo.IsEndOfAllTraceData();
        }

        public List<string> GetTargetInjectorTypeIDs()
        {
            List<string> result = new List<string>();
            result.AddRange(_targetInjectorTypeIDs);
            return result;
        }

        /// <summary>
        /// True when the entry has at least one target injector ID and none of them is "External".
        /// </summary>
        public bool IsThisInjection()
        {
            return 0 < _targetInjectorTypeIDs.Count() && !_targetInjectorTypeIDs.Contains("External");
        }

        /// <summary>
        /// Injectors from the other entry come first, then this entry's own. Target IDs are
        /// appended with duplicates kept. Remote ports are added only if missing: for example,
        /// ports [Line1] merged with [Line1, Line2] become [Line1, Line2].
        /// </summary>
        public void Merge(SampleEntry anotherEntry)
        {
            List<IUCInjectorType> newInjectors = new List<IUCInjectorType>();
            foreach (IUCInjectorType another in anotherEntry.InjectionInfo.Injectors)
            {
                newInjectors.Add(another);
            }

            foreach (IUCInjectorType current in this.InjectionInfo.Injectors)
            {
                newInjectors.Add(current);
            }
            this.InjectionInfo.Injectors = newInjectors.ToArray();

            SystemMethodInfo.Merge(anotherEntry.SystemMethodInfo);

            List<string> nextTargetInjectorTypeIDs = new List<string>();
            nextTargetInjectorTypeIDs.AddRange(_targetInjectorTypeIDs);
            nextTargetInjectorTypeIDs.AddRange(anotherEntry._targetInjectorTypeIDs);
            // After a merge, IsFullSequence and IsNextInjectionOverlap use the combined list of
            // target IDs.
            _targetInjectorTypeIDs = nextTargetInjectorTypeIDs;

            foreach (ERemotePortLineNo nextRemotePort in anotherEntry._remotePortNoList)
            {
                if (!_remotePortNoList.Contains(nextRemotePort))
                {
                    _remotePortNoList.Add(nextRemotePort);
                }
            }
        }

        public bool IsFullSequence()
        {
            return _systemMethodInfo.IsFullSequenceInjection(_targetInjectorTypeIDs);
        }

        public bool IsNextInjectionOverlap()
        {
            return _systemMethodInfo.IsNextOverlapInjection(_targetInjectorTypeIDs);
        }
    }
}
