using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// The entity for one device and save/run-time downloaded data.
    /// </summary>
    public class DeviceMethodInfo
    {
        /// <summary>
        /// Interface ID which this methodInfo is for.
        /// </summary>
        private UCIFUniqueID _ifID;

        /// <summary>
        /// Configuration for SequenceOverlap
        /// This is set by Maintenance Method.
        /// </summary>
        private SequenceProcessInfo _configOverlapMode;

        /// <summary>
        /// Acquisition information.
        /// </summary>
        private List<AcquisitionInfo> _acquisitionInfos = new List<AcquisitionInfo>();

        /// <summary>
        /// Method values defined as DataModel in ControlSoftware which is send from Chromeleon.
        /// </summary>
        private MethodValues _methodvalues;

        /// <summary>
        /// Injector IDs may hold duplicates after merges; only Contains is used on them, so
        /// duplicates do no harm.
        /// </summary>
        private List<string> _possibleInjectorIDs = new List<string>();

        #region Constructors
        public DeviceMethodInfo(UCIFUniqueID ifID, SequenceProcessInfo configOverlapMode, MethodValues methodValues, List<string> possibleInjectorIDs)
        {
            this._ifID = ifID;
            this._configOverlapMode = configOverlapMode;
            this._methodvalues = methodValues;

            // Copied into a private list so later changes to the caller's list do not reach this
            // object.
            this._possibleInjectorIDs.AddRange(possibleInjectorIDs);

            // Acquisition infos are always rebuilt from the method values, so run state kept in
            // them is not carried across Clone.
            this._acquisitionInfos = this._methodvalues.CreateAcqInfos(this._ifID);
        }
        #endregion

        public void UpdateRuninfo(ControlChannelID chID, IUCTraceRunInfoBase runInfo)
        {
            // Run info for a channel this device does not own is ignored.
            AcquisitionInfo acqInfo = this._acquisitionInfos.FirstOrDefault(one => one.ID.AreSame(chID));
            if (acqInfo == null)
            {
                return;
            }

            acqInfo.UpdateRunInfo(runInfo);
        }

        public DeviceMethodInfo Clone()
        {
            MethodValues cloneMethodValues = this._methodvalues.Clone();
            // The configuration and the injector list are shared by reference with the copy; only
            // the method values are cloned.
            return new DeviceMethodInfo(this._ifID, this._configOverlapMode, cloneMethodValues, this._possibleInjectorIDs);
        }

        #region JACK-specific function

        /// <summary>
        /// Check whether FullSequenceDownloadEnabled.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <returns></returns>
        public bool IsFullSequenceDownload()
        {
            return this._configOverlapMode.FullSequenceDownloadEnabled;
        }

        /// <summary>
        /// Check whether target injectorIDs are included in this to full sequence.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <param name="injectorIDs"></param>
        /// <returns></returns>
        public bool IsFullSequenceInjection(List<string> injectorIDs)
        {
            // Injector matching counts only when full sequence download is enabled.
            if (!this._configOverlapMode.FullSequenceDownloadEnabled)
            {
                return false;
            }

            // One shared injector ID is enough; an empty list returns false.
            foreach (var injectorID in injectorIDs)
            {
                if (this._possibleInjectorIDs.Contains(injectorID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <returns></returns>
        public bool IsNextinjectionOverlap()
        {
            return this._configOverlapMode.OverlapEnabled && this._methodvalues.GetMethodOverlapModes() == MethodOverlapModes.Enabled;
        }
        #endregion

        public UCIFUniqueID ID
        {
            get
            {
                return this._ifID;
            }
        }

        public string MethodXml
        {
            get
            {
                return this._methodvalues.GetMethodXML();
            }
        }

        /// <summary>
        /// Check whether overlap operation can perform or not for this SystemMethodInfo.
        /// </summary>
        /// <returns></returns>
        public bool CanSystemOverlapOperation()
        {
            if (this._configOverlapMode.FullSequenceDownloadEnabled)
            {
                // Always overlap possible when it's configured as full sequence download.
                // In case of JACK MSFID heatere for example, when method was not pooled by JACK,
                // Or when the method was for columnmodule but injector was not first one on this interface,
                // The value can be 'disable'.
                // In below cases, the value will be 'enable'. because it shows that it's pooled by JACK or is same method for same device. 
                return true;
            }

            // The first check in this condition always holds here because the full sequence case
            // returned above.
            if (!this._configOverlapMode.FullSequenceDownloadEnabled && !this._configOverlapMode.OverlapEnabled)
            {
                // Two cases go this way.
                // 1 : OFSD and OOVL both are 'disable'. In this case 'disable' means overlap will be performed if next system method is same.
                // 2 ; OFSD is none and OOVL is 'enable'.
                // Aso overlap operation showld be available in these cases.
                return true;
            }

            // Here means OFSD is 'undefined' and OOVL is 'enable' which is for JACK only. 
            // In this case, check MethodOverlapModes for actual operation.
            return this._methodvalues.GetMethodOverlapModes() == MethodOverlapModes.Enabled;
        }

        /// <summary>
        /// Check whether AcquisitionFlg is false for all acquisition control channel.
        /// </summary>
        /// <returns></returns>
        public bool IsAcquisitionOnCmComplete()
        {
            // True when no channel is still acquiring; a device with no channels counts as
            // complete.
            return this._acquisitionInfos.All(one => !one.AcquisitionFlag);
        }

        /// <summary>
        /// Whether all channel's trace data has been sent.
        /// </summary>
        /// <returns></returns>
        public bool IsEndOfAllTraceData()
        {
            return this._acquisitionInfos.All(one => one.IsEndOfTraceData);
        }

        /// <summary>
        /// Get AcquisitionInfo which has same id as channelId.
        /// </summary>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public AcquisitionInfo GetInfo(ControlChannelID channelID)
        {
            return this._acquisitionInfos.FirstOrDefault(one => one.ID.AreSame(channelID));
        }

        /// <summary>
        /// Check whether this info is same with other.
        /// This must be used for the comparison, so implement here
        /// even if the parameters will be implemented in application as control module.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSame(DeviceMethodInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (!this._methodvalues.AreSame(other._methodvalues))
            {
                return false;
            }

            if (!this._configOverlapMode.AreSame(other._configOverlapMode))
            {
                return false;
            }

            // Only this side's channels are compared, so extra channels on the other side do not
            // make it differ.
            foreach (var oneInfo in this._acquisitionInfos)
            {
                AcquisitionInfo otherInfo = other._acquisitionInfos.FirstOrDefault(one => one.ID.AreSame(oneInfo.ID));
                if (otherInfo == null)
                {
                    return false;
                }

                if (otherInfo.AcquisitionFlag != oneInfo.AcquisitionFlag)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Merge target into this
        /// </summary>
        /// <param name="other"></param>
        public DeviceMethodInfo CerateMerged(DeviceMethodInfo other)
        {
            // actually, methodvalues must be checked beforehand.
            MethodValues mergedMethodValues = this._methodvalues.CreateMerged(other._methodvalues);
            // IDs found on both sides are added twice; Contains checks do not care.
            List<string> mergedInjectorIDs = new List<string>();
            mergedInjectorIDs.AddRange(this._possibleInjectorIDs);
            mergedInjectorIDs.AddRange(other._possibleInjectorIDs);

            return new DeviceMethodInfo(this._ifID, this._configOverlapMode, mergedMethodValues, mergedInjectorIDs);
        }

        /// <summary>
        /// Check next overlap possibility.
        /// This hasn't been used formerly because the function is for JACK only.
        /// </summary>
        /// <param name="targetInjectorTypeIDs"></param>
        /// <returns></returns>
        public bool IsNextOverlapInjection(List<string> targetInjectorTypeIDs)
        {
            // Both the configuration and the method value must allow overlap before any injector
            // is checked.
            if (!this._configOverlapMode.OverlapEnabled || this._methodvalues.GetMethodOverlapModes() != MethodOverlapModes.Enabled)
            {
                return false;
            }

            foreach (var injectorID in targetInjectorTypeIDs)
            {
                if (this._possibleInjectorIDs.Contains(injectorID))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
