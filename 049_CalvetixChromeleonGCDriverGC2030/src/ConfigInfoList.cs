/*
 * Gathers one snapshot of configuration views from the configured config interfaces, plus a
 * run-start timeout taken from the control interfaces. Update builds four lookup objects from the
 * same config list and computes the timeout, and the getters only read that snapshot. Before the
 * first Update each list getter returns a new empty list and the timeout getter returns 0, because
 * the fields are still null or default.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    class ConfigInfoList
    {
        private SequenceProcessInfoList _sequenceProcessInfoList;
        private PossibleInjectorIDTable _possibleInjectorIDTable;
        private GCInjectorInfoList _injectorInfoList;
        private GCModuleInfoList _gcModuleInfoList;

        public void Update(List<ConfiguredUCIF<IUCConfigIFBase>> configuredConfigIfs, List<ConfiguredUCIF<Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBase>> configuredControlIF)
        {
            this._sequenceProcessInfoList = new SequenceProcessInfoList(configuredConfigIfs);
            this._possibleInjectorIDTable = new PossibleInjectorIDTable(configuredConfigIfs);
            this._injectorInfoList = new GCInjectorInfoList(configuredConfigIfs);
            this._gcModuleInfoList = new GCModuleInfoList(configuredConfigIfs);
            // The list is seeded with 60, so the result is never below 60 and Max never sees an
            // empty sequence. With no full-sequence controls the result is 60; with controls
            // reporting 45 and 90 it is 90.
            var seqList = new List<int>();
            seqList.Add(60);
            foreach (var oneControl in configuredControlIF)
             {
                // Controls that do not implement IGCControlFullSequence contribute no timeout.
                var gcControl = oneControl.UCIF as IGCControlFullSequence;
                if (gcControl == null) continue;
                seqList.Add(gcControl.WaitStartTimeoutSec);
            }
            _initializeDeviceForRunTimeoutSec = seqList.Max();
        }

        public List<string> GetPossibleInjectorIDs(UCIFUniqueID ucID)
        {
            if (this._possibleInjectorIDTable == null)
                return new List<string>();

            return this._possibleInjectorIDTable.GetPossibleInjectorIDs(ucID);
        }

        public List<SequenceProcessInfo> GetSequenceProcessInfos()
        {
            if (this._sequenceProcessInfoList == null)
                return new List<SequenceProcessInfo>();

            return this._sequenceProcessInfoList.GetList();
        }

        public List<GCInjectorInfo> GetGCInjectorInfo()
        {
            if (this._injectorInfoList == null)
                return new List<GCInjectorInfo>();

            return this._injectorInfoList.GetList();
        }

        public List<KeyValuePair<UCIFUniqueID, GCModuleInfo>> GetGCModuleInfoList()
        {
            if (this._gcModuleInfoList == null)
                return new List<KeyValuePair<UCIFUniqueID, GCModuleInfo>>();

            return this._gcModuleInfoList.GetList();
        }

        private int _initializeDeviceForRunTimeoutSec;
        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return _initializeDeviceForRunTimeoutSec;
        }
    }
}
