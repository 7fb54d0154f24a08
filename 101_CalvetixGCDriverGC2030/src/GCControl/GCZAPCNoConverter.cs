/*
 * Translates between external APC port numbers and internal flow-port values in both directions
 * using one fixed table of 18 pairs. A port outside the table maps to the None value of the other
 * enum.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

using EExtAPCPort = Calvetix.GCDriver.GCDriverExtension.EExtAPCPort;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZAPCNoConverter
    {
        /// <summary>
        /// Each key maps to a distinct value, so the reverse lookup finds at most one match; a
        /// duplicated value would leave GetExternalAPCPort returning only one of its keys.
        /// </summary>
        private readonly Dictionary<EExtAPCPort, FlowPort_General> _apcPortTable =
            new Dictionary<EExtAPCPort, FlowPort_General>()
        {
            {EExtAPCPort.APC1,FlowPort_General.AUX_APC1},
            {EExtAPCPort.APC2,FlowPort_General.AUX_APC2},
            {EExtAPCPort.APC3,FlowPort_General.AUX_APC3},
            {EExtAPCPort.APC4,FlowPort_General.AUX_APC4},
            {EExtAPCPort.APC5,FlowPort_General.AUX_APC5},
            {EExtAPCPort.APC6,FlowPort_General.AUX_APC6},
            {EExtAPCPort.APC7,FlowPort_General.AUX_APC7},
            {EExtAPCPort.APC8,FlowPort_General.AUX_APC8},
            {EExtAPCPort.APC9,FlowPort_General.AUX_APC9},
            {EExtAPCPort.APC10,FlowPort_General.AUX_APC10},
            {EExtAPCPort.APC11,FlowPort_General.AUX_APC11},
            {EExtAPCPort.APC12,FlowPort_General.AUX_APC12},
            {EExtAPCPort.APC13,FlowPort_General.AUX_APC13},
            {EExtAPCPort.APC14,FlowPort_General.AUX_APC14},
            {EExtAPCPort.APC15,FlowPort_General.AUX_APC15},
            {EExtAPCPort.APC16,FlowPort_General.AUX_APC16},
            {EExtAPCPort.APC17,FlowPort_General.AUX_APC17},
            {EExtAPCPort.APC18,FlowPort_General.AUX_APC18}
        };

        public EExtAPCPort GetExternalAPCPort(FlowPort_General portNo)
        {
            // The reverse lookup scans values linearly; this guard means First below runs only
            // when a match exists and so never throws. E.g. AUX_APC3 gives APC3, while an unmapped
            // value gives EExtAPCPort.None.
            if (_apcPortTable.ContainsValue(portNo) == false)
                return EExtAPCPort.None;
            return _apcPortTable.First(one => one.Value == portNo).Key;
        }

        public FlowPort_General GetInternalAPCPort(EExtAPCPort portNo)
        {
            // Checked first because the indexer throws KeyNotFoundException for an unmapped key
            // such as None.
            if (_apcPortTable.ContainsKey(portNo) == false)
                return FlowPort_General.None;
            return _apcPortTable[portNo];
        }
    }
}
