using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// The entity for one save/run-time downloaded system method.
    /// </summary>
    public class SystemMethodInfo
    {
        /// <summary>
        /// Device methods are kept at most one per interface ID; AddMethodInfoIfNeed and Merge both
        /// keep that rule.
        /// </summary>
        private List<DeviceMethodInfo> _deviceMethodInfos = new List<DeviceMethodInfo>();

        private bool _isShutdownRun;

        private bool _isPreview;

        private bool _isMerged;

        public void UpdateRunFlags(bool isShutdown, bool isPreview)
        {
            _isShutdownRun = isShutdown;
            _isPreview = isPreview;
        }

        public bool IsEmpty()
        {
            // An empty system method has no device methods at all, so All-based checks on it such
            // as IsAcquisitionForChromeleonComplete return true.
            return this._deviceMethodInfos.Count() <= 0;
        }

        /// <summary>
        /// The first method added for an interface wins; a later one with the same ID is dropped
        /// silently, not replaced.
        /// </summary>
        public void AddMethodInfoIfNeed(DeviceMethodInfo deviceMethodInfo)
        {
            if (this._deviceMethodInfos.Exists(one => one.ID.AreSame(deviceMethodInfo.ID)))
            {
                return;
            }

            this._deviceMethodInfos.Add(deviceMethodInfo);
        }

        public bool ShutdownRun
        {
            get
            {
                return _isShutdownRun;
            }
        }

        public bool PreviewStart
        {
            get
            {
                return _isPreview;
            }
        }

        public bool IsMerged
        {
            get
            {
                return _isMerged;
            }
        }

        /// <summary>
        /// Returns null when no device method exists for the ID; CanOverlap relies on that null to
        /// refuse overlap.
        /// </summary>
        public DeviceMethodInfo GetDeviceMethodInfo(UCIFUniqueID id)
        {
            return this._deviceMethodInfos.FirstOrDefault(one => one.ID.AreSame(id));
        }

        /// <summary>
        /// Get all {id, methodXml} pairs of this.
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<UCIFUniqueID, string>> GetAllMethodXML()
        {
            // A new list is built on each call, so callers may change it without touching this
            // object.
            List<KeyValuePair<UCIFUniqueID, string>> idXmlPairs = new List<KeyValuePair<UCIFUniqueID, string>>();

            foreach (DeviceMethodInfo deviceMethodInfo in this._deviceMethodInfos)
            {
                idXmlPairs.Add(new KeyValuePair<UCIFUniqueID, string>(deviceMethodInfo.ID, deviceMethodInfo.MethodXml));
            }

            return idXmlPairs;
        }

        /// <summary>
        /// Find and get AcquisitionInfo which has the same id with target id.
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public AcquisitionInfo GetAcquisitionInfo(ControlChannelID channelId)
        {
            // Channel IDs are assumed unique across devices; the first device that knows the
            // channel answers.
            foreach (DeviceMethodInfo deviceMethodInfo in this._deviceMethodInfos)
            {
                AcquisitionInfo result = deviceMethodInfo.GetInfo(channelId);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Check whether can overlap with target system method for this.
        /// Target system must be same with this.
        /// The function should be checked before next run.
        /// </summary>
        /// <param name="nextSystemMethodInfo"></param>
        /// <returns></returns>
        public bool CanOverlap(SystemMethodInfo nextSystemMethodInfo)
        {
            // Overlap is refused at once only when no device allows it; one device that allows it
            // is enough to go on to the comparison below.
            if (!this._deviceMethodInfos.Any(one => one.CanSystemOverlapOperation()))
            {
                // Now current can't overlap, don't need to check next run.
                return false;
            }

            // Only this run's devices are checked against the next run, so extra devices in the
            // next run do not block overlap.
            foreach (var item in _deviceMethodInfos)
            {
                DeviceMethodInfo nextDeviceMethodInfo = nextSystemMethodInfo.GetDeviceMethodInfo(item.ID);
                if (nextDeviceMethodInfo == null || !nextDeviceMethodInfo.IsSame(item))
                {
                    // Not found the same interface or the same device.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Clone to new one.
        /// </summary>
        /// <returns></returns>
        public SystemMethodInfo Clone()
        {
            // Flags are copied before the device methods so the clone keeps the merged, preview
            // and shutdown state of this one.
            SystemMethodInfo clone = new SystemMethodInfo()
            {
                _isMerged = this._isMerged,
                _isPreview = this._isPreview,
                _isShutdownRun = this._isShutdownRun,
            };

            foreach (DeviceMethodInfo info in this._deviceMethodInfos)
            {
                // Each device method is cloned too, so run info updated on the clone does not
                // reach this object.
                clone.AddMethodInfoIfNeed(info.Clone());
            }

            return clone;
        }

        /// <summary>
        /// An online run here is the same thing as a preview start.
        /// </summary>
        public bool IsOnlineRun()
        {
            if (this.PreviewStart)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Whether all acquisition was completed.
        /// </summary>
        /// <returns></returns>
        public bool IsAcquisitionForChromeleonComplete()
        {
            // With no device methods this returns true, so an empty system method counts as
            // complete.
            return this._deviceMethodInfos.All(one => one.IsAcquisitionOnCmComplete());
        }

        /// <summary>
        /// Whether all channel's trace data has been sent.
        /// </summary>
        /// <returns></returns>
        public bool IsEndOfAllTraceData()
        {
            return this._deviceMethodInfos.All(one => one.IsEndOfAllTraceData());
        }

        /// <summary>
        /// Merge target into this.
        /// There are two cases.
        /// </summary>
        /// <param name="other"></param>
        public void Merge(SystemMethodInfo other)
        {
            // There may be deviceMethodInfo which has different id each other, first prepare collect all ids in this ans other.
            List<UCIFUniqueID> allIDs = new List<UCIFUniqueID>();
            // IDs from this come first, so the merged list keeps this object's order, then adds
            // IDs found only in other.
            this._deviceMethodInfos.ForEach(one => allIDs.Add(one.ID));
            foreach (DeviceMethodInfo one in other._deviceMethodInfos)
            {
                if (!allIDs.Exists(oneID => oneID.AreSame(one.ID)))
                {
                    allIDs.Add(one.ID);
                }
            }

            // create merged one.
            List<DeviceMethodInfo> mergedInfos = new List<DeviceMethodInfo>();
            foreach (UCIFUniqueID oneID in allIDs)
            {
                DeviceMethodInfo thisOne = this._deviceMethodInfos.FirstOrDefault(one => one.ID.AreSame(oneID));
                DeviceMethodInfo otherOne = other._deviceMethodInfos.FirstOrDefault(one => one.ID.AreSame(oneID));
                // Cannot happen for IDs collected above, but is kept as a guard.
                if (thisOne == null && otherOne == null)
                {
                    continue;
                }

                if (thisOne != null && otherOne == null)
                {
                    // Instances found on only one side are reused, not cloned, so both system
                    // methods now share them.
                    mergedInfos.Add(thisOne);
                    continue;
                }

                if (thisOne == null && otherOne != null)
                {
                    mergedInfos.Add(otherOne);
                    continue;
                }

                // When both sides have the interface, this side's overlap configuration is kept by
                // CerateMerged.
                DeviceMethodInfo deviceMethodInfo = thisOne.CerateMerged(otherOne);
                mergedInfos.Add(deviceMethodInfo);
            }

            // The list is swapped only after the whole merge is built, so an exception above
            // leaves this unchanged.
            this._deviceMethodInfos.Clear();
            this._deviceMethodInfos.AddRange(mergedInfos);
            this._isMerged = true;
        }

        #region JACK-specific functions

        /// <summary>
        /// Check whether has interface which has enalbed full sequence.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <returns></returns>
        public bool IsFullSequence()
        {
            return this._deviceMethodInfos.Exists(one => one.IsFullSequenceDownload());
        }

        /// <summary>
        /// Check whether should consider full sequence injection or not.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <param name="injectionInfo"></param>
        /// <returns></returns>
        public bool IsFullSequenceInjection(Calvetix.UniversalControl.DataInterfaces.IUCInjectionInfo injectionInfo)
        {
            List<string> targetInjectorTypeIDs = new List<string>();
            foreach (var injector in injectionInfo.Injectors)
            {
                targetInjectorTypeIDs.Add(injector.InjectorTypeID);
            }

            return this.IsFullSequenceInjection(targetInjectorTypeIDs);
        }

        /// <summary>
        /// Check whether should consider full sequence injection or not.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <param name="targetInjectorTypeIDs"></param>
        /// <returns></returns>
        public bool IsFullSequenceInjection(List<string> targetInjectorTypeIDs)
        {
            return this._deviceMethodInfos.Exists(one => one.IsFullSequenceInjection(targetInjectorTypeIDs));
        }

        /// <summary>
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <returns></returns>
        public bool IsNextInjectionOverlap()
        {
            // Full sequence download takes priority: it turns off per-injection overlap even where
            // a device has it enabled.
            if (this.IsFullSequence())
            {
                return false;
            }

            return this._deviceMethodInfos.Exists(one => one.IsNextinjectionOverlap());
        }

        /// <summary>
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <param name="targetInjectorTypeIDs"></param>
        /// <returns></returns>
        public bool IsNextOverlapInjection(List<string> targetInjectorTypeIDs)
        {
            return this._deviceMethodInfos.Exists(one => one.IsNextOverlapInjection(targetInjectorTypeIDs));
        }

        #endregion
    }
}
