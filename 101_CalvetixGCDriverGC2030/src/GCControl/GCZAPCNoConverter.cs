using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

using EExtAPCPort = Calvetix.GCDriver.GCDriverExtension.EExtAPCPort;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    /// <summary>
    /// Maps the external APC port enum to the internal flow port and back, using one fixed table.
    /// </summary>
    public class GCZAPCNoConverter
    {
        /// <summary>
        /// Each internal value appears only once, so the reverse lookup in GetExternalAPCPort gives
        /// a single answer. A duplicate value would make it return whichever entry comes first.
        /// </summary>
        private readonly Dictionary<EExtAPCPort, FlowPort_General> _apcPortTable =
            new Dictionary<EExtAPCPort, FlowPort_General>()
        {
            {EExtAPCPort.PCInletA,FlowPort_General.PCInletA},
            {EExtAPCPort.PCInletB,FlowPort_General.PCInletB},
            {EExtAPCPort.PCInletC,FlowPort_General.PCInletC},
            {EExtAPCPort.PCInletD,FlowPort_General.PCInletD},
            {EExtAPCPort.PPCInletA,FlowPort_General.PPCInletA},
            {EExtAPCPort.PMPInletA,FlowPort_General.PMPInletA},
            {EExtAPCPort.PCDetectorA,FlowPort_General.PCDetectorA},
            {EExtAPCPort.PCDetectorB,FlowPort_General.PCDetectorB},
            {EExtAPCPort.PCDetectorC,FlowPort_General.PCDetectorC},
            {EExtAPCPort.PCDetectorD,FlowPort_General.PCDetectorD},
            {EExtAPCPort.PPCDetectorA,FlowPort_General.PPCDetectorA},
            {EExtAPCPort.PPCDetectorB,FlowPort_General.PPCDetectorB},
            {EExtAPCPort.PPCDetectorC,FlowPort_General.PPCDetectorC},
            {EExtAPCPort.EPCDetectorA,FlowPort_General.EPCDetectorA},
            {EExtAPCPort.EPCDetectorB,FlowPort_General.EPCDetectorB},
            {EExtAPCPort.EPCDetectorC,FlowPort_General.EPCDetectorC},
            {EExtAPCPort.EPCInletA,FlowPort_General.EPCInletA},
            {EExtAPCPort.GasSaver,FlowPort_General.GasSaver}
        };

        public EExtAPCPort GetExternalAPCPort(FlowPort_General portNo)
        {
            // A port that is not in the table maps to EExtAPCPort.None rather than throwing. The
            // reverse lookup scans the table in linear time.
            if (_apcPortTable.ContainsValue(portNo) == false)
                return EExtAPCPort.None;
            return _apcPortTable.First(one => one.Value == portNo).Key;
        }

        public FlowPort_General GetInternalAPCPort(EExtAPCPort portNo)
        {
            // A key that is not in the table, including None itself, maps to
            // FlowPort_General.None.
            if (_apcPortTable.ContainsKey(portNo) == false)
                return FlowPort_General.None;
            return _apcPortTable[portNo];
        }
    }
}
