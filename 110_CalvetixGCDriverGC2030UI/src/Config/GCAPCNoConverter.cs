using System.Linq;
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// calcDefsで使われているポート番号とGCZDrvで使われているAPC2port番号の対応テーブル
    /// </summary>
    public class GCAPCNoConverter
    {
        /// <summary>
        /// Reverse lookup by value; returns None when the internal port has no external
        /// counterpart.
        /// </summary>
        public EExtAPCPort GetExternalAPCPort(FlowPort_General portNo)
        {
            // ContainsValue and First both scan the whole table; the guard keeps First from
            // throwing on a missing value.
            if (!_apcPortTable.ContainsValue(portNo))
            {
                return EExtAPCPort.None;
            }

            // If two keys ever mapped to the same value, the first entry in enumeration order
            // would win.
            return _apcPortTable.First(one => one.Value == portNo).Key;
        }

        /// <summary>
        /// Returns None for unknown keys instead of throwing, including when None itself is passed.
        /// </summary>
        public FlowPort_General GetInternalAPCPort(EExtAPCPort portNo)
        {
            if (!_apcPortTable.ContainsKey(portNo))
            {
                return FlowPort_General.None;
            }

            return _apcPortTable[portNo];
        }

        /// <summary>
        /// Each external port maps one-to-one to the internal port of the same name; a new port
        /// must be added here or both lookups fall back to None.
        /// </summary>
        private readonly Dictionary<EExtAPCPort, FlowPort_General> _apcPortTable =
            new Dictionary<EExtAPCPort, FlowPort_General>
            {
                {EExtAPCPort.I01_CFController, FlowPort_General.I01_CFController},
                {EExtAPCPort.I02_PulseValve, FlowPort_General.I02_PulseValve},
                {EExtAPCPort.I03_RefGasMFC, FlowPort_General.I03_RefGasMFC },
                {EExtAPCPort.I04_AuxMFC, FlowPort_General.I04_AuxMFC },
                {EExtAPCPort.I05_ColumnFlow, FlowPort_General.I05_ColumnFlow },
                {EExtAPCPort.I06_ColumnOve, FlowPort_General.I06_ColumnOve },
                {EExtAPCPort.I07_OvenFlow, FlowPort_General.I07_OvenFlow },
                {EExtAPCPort.I08_InterfaceFlow, FlowPort_General.I08_InterfaceFlow },
                {EExtAPCPort.I09_FCFlow, FlowPort_General.I09_FCFlow },
                {EExtAPCPort.I10_AirFCFlow, FlowPort_General.I10_AirFCFlow },
                {EExtAPCPort.I11_FIDMakeupFlow, FlowPort_General.I11_FIDMakeupFlow },
                {EExtAPCPort.I12_TCDMakeupFlow, FlowPort_General.I12_TCDMakeupFlow },
                {EExtAPCPort.I13_AuxMakeupFlow, FlowPort_General.I13_AuxMakeupFlow },
                {EExtAPCPort.I14_AuxFlow, FlowPort_General.I14_AuxFlow },
                {EExtAPCPort.I15_FusedCap, FlowPort_General.I15_FusedCap },
                {EExtAPCPort.I16_Discharge, FlowPort_General.I16_Discharge },
                {EExtAPCPort.I17_Inlet, FlowPort_General.I17_Inlet },
                {EExtAPCPort.I18_AuxPressure, FlowPort_General.I18_AuxPressure },
            };
    }
}
