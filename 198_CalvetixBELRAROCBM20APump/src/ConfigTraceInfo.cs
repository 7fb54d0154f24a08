/*
 * Builds the auxiliary and monitor pressure-trace descriptors for a pump from its configuration
 * data and rebuilds them each time the configuration changes. NotifyConfigChange clears both
 * arrays and then calls the pump A, B and C helpers in turn, passing one shared running index.
 * Each helper adds a pressure trace and a degas-pressure trace at that index, so the aux and
 * monitor arrays stay parallel and both counts end equal to the index. Trace objects are cached in
 * fields and created only while null, so their names and signal indices reflect the configuration
 * at first creation. Later calls only reassign slots, re-apply axis units and rebuild the expected
 * traces.
 */
using System;

using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Resources = Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 
    // Tracing data configuration for pump.
    /// </summary>
    /// 
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        #region Constants

        /// <summary>
        /// Capacity of the aux array: three pumps times two traces (pressure and degas pressure)
        /// fill exactly six slots.
        /// </summary>
        private const int MAX_AUX_TRACES = 6;
        private const int MAX_EXPECTED_TRACES = 0;

        private const int PUMP_AUX_TRACES = 0;
        private const int PUMP_AUX_TRACES_LC30AD = 2;
        /// <summary>
        /// Capacity of the monitor array, matching the aux array slot for slot.
        /// </summary>
        private const int MAX_MONITOR_TRACES = 6;
        private const int PUMP_MONITOR_TRACES = 0;
        private const int PUMP_MONITOR_TRACES_LC30AD = 2;

        #endregion

        #region Members

        // for normal pump
        private IUCAuxTraceInfo _pressureA = null;
        private IUCAuxTraceInfo _pressureB = null;
        private IUCAuxTraceInfo _pressureC = null;

        /// <summary>
        /// Degas-pressure aux traces, one per pump, cached like the pressure traces above.
        /// </summary>
        private IUCAuxTraceInfo _degasPressureA = null;
        private IUCAuxTraceInfo _degasPressureB = null;
        private IUCAuxTraceInfo _degasPressureC = null;

        // for pump calibration
        private IUCMonitorTraceInfo _monitorPressureA = null;
        /// <summary>
        /// Monitor counterparts of the aux traces, each taking its name and signal data from the
        /// matching aux trace.
        /// </summary>
        private IUCMonitorTraceInfo _monitorPressureB = null;
        private IUCMonitorTraceInfo _monitorPressureC = null;

        private IUCMonitorTraceInfo _monitorDegasPressureA = null;
        private IUCMonitorTraceInfo _monitorDegasPressureB = null;
        private IUCMonitorTraceInfo _monitorDegasPressureC = null;

        /// <summary>
        /// Holds the list returned by TraceDataCreator; _expectedTraceInfo is an array copy of it.
        /// </summary>
        private System.Collections.Generic.List<IUCExpectedTraceInfo> _expectedTraceInfoList;

        #endregion

        #region Constructors

        /// <summary>
        /// 
        /// Constructor.
        /// </summary>
        /// 
        public ConfigTraceInfo()
        {
            // All counts start at zero, so nothing is reported until NotifyConfigChange fills the
            // arrays.
            _numChromTraces = 0;
            _numAuxTraces = 0;
            _numMonitorTraces = 0;
            _numExpectedTraces = 0;

            // Arrays are allocated once at full capacity; NotifyConfigChange reuses them and only
            // the counts say how many slots are live.
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];

            _numExpectedTraces = 1;			// for condition evalution
            // Placeholder of one empty slot; CreateExpectedTraceInfo replaces both the array and
            // its count.
            _expectedTraceInfo = new IUCExpectedTraceInfo[_numExpectedTraces];
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the trace layout from _configData, which must be set before this is called.
        /// Pump A is always added; pump B only for BGE or TGE, and pump C only for TGE.
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Clearing first keeps no stale entries past the new count: a ternary layout fills six
            // slots, and a later binary layout fills only four, so slots four and five would
            // otherwise still hold pump C.
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Shared slot counter, advanced by two in each pump helper; the helpers must run in A,
            // B, C order for the slots and signal indices to match.
            int index = 0;

            // Pump A
            this.CreateTraceInfo_PumpA(ref index);

            // Pump B (Binary or Ternary)
            if (_configData.Type == EnumComponentID.BGE)
            {
                // Binary
                this.CreateTraceInfo_PumpB(ref index);
            }
            else if (_configData.Type == EnumComponentID.TGE)
            {
                // Ternary
                this.CreateTraceInfo_PumpB(ref index);
                this.CreateTraceInfo_PumpC(ref index);
            }

            // Two traces per pump gives 2 for a single pump, 4 for binary and 6 for ternary; both
            // counts are equal because every step writes both arrays.
            _numAuxTraces = index;
            _numMonitorTraces = index;

            // Expected traces are rebuilt on every change, not cached like the pressure traces.
            this.CreateExpectedTraceInfo();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds pump A's pressure and degas traces at slots index and index+1, advancing index by
        /// two, then sets their axis units.
        /// </summary>
        private void CreateTraceInfo_PumpA(ref int index)
        {
            #region normal trace

            // Name and signal data are set only on first creation, so a later change of pump type
            // does not rename an existing trace.
            if (_pressureA == null)
            {
                _pressureA = DataFactory.CreateAuxTraceInfo();

                // For binary, the module on port A gets the Binary label and a module on any other
                // port gets Binary2.
                if (_configData.Type == EnumComponentID.BGE)
                {
                    // Binary
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Binary);
                    }
                    else
                    {
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Binary2);
                    }
                }
                else if (_configData.Type == EnumComponentID.TGE)
                {
                    // Ternary
                    _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }
                else if (_configData.Type == EnumComponentID.LPGE)
                {
                    // Quaternary
                    // Isocratic LPGE

                    // 4CH-PUMP
                    if(_configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD
                        && _configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.None)
                    {
                        // The Quaternary label is used only for an LC30AD with no solenoid valve;
                        // any other LPGE module gets the LPGE label.
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, Properties.Resources.TraceName_Quaternary);
                    }
                    else
                    {
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, Properties.Resources.TraceName_LPGE);
                    }
                }
                else
                {
                    // Quaternary
                    _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, GetTraceName_Isocratic());
                }

                // Signal data is set only if the factory object also implements IUCTraceInfoEx.
                // SignalIndex is one-based, so slot 0 gives signal 1.
                IUCTraceInfoEx pressureEx = _pressureA as IUCTraceInfoEx;
                if (pressureEx != null)
                {
                    pressureEx.SignalID = "PumpA_Pressure";
                    pressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorPressureA == null)
            {
                // The monitor trace must be created after the aux trace because it copies the aux
                // trace's name.
                _monitorPressureA = DataFactory.CreateMonitorTraceInfo();
                _monitorPressureA.TraceName = _pressureA.TraceName;

                IUCTraceInfoEx monitorPressureEx = _monitorPressureA as IUCTraceInfoEx;
                if (monitorPressureEx != null)
                {
                    monitorPressureEx.SignalID = "PumpA_Pressure";
                    monitorPressureEx.SignalIndex = index + 1;
                }
            }

            // The same slot in both arrays ties each aux trace to its monitor trace.
            _auxTraceInfo[index] = _pressureA;
            _monitorTraceInfo[index] = _monitorPressureA;
            index++;

            // Same naming rules as the pressure trace above, but with the degas formats. index has
            // already advanced, so pump A's degas trace lands in slot 1 with signal 2.
            if (_degasPressureA == null)
            {
                _degasPressureA = DataFactory.CreateAuxTraceInfo();

                if (_configData.Type == EnumComponentID.BGE)
                {
                    // Binary
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Binary);
                    }
                    else
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Binary2);
                    }
                }
                else if (_configData.Type == EnumComponentID.TGE)
                {
                    // Ternary
                    _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }
                else if (_configData.Type == EnumComponentID.LPGE)
                {
                    // Quaternary
                    // Isocratic LPGE

                    // 4CH-PUMP
                    if (_configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD
                        && _configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.None)
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, Properties.Resources.TraceName_Quaternary);
                    }
                    else
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, Properties.Resources.TraceName_LPGE);
                    }
                }
                else
                {
                    // Quaternary
                    _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, GetTraceName_Isocratic());
                }

                IUCTraceInfoEx degasPressureEx = _degasPressureA as IUCTraceInfoEx;
                if (degasPressureEx != null)
                {
                    degasPressureEx.SignalID = "PumpA_DegasPressure";
                    degasPressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorDegasPressureA == null)
            {
                _monitorDegasPressureA = DataFactory.CreateMonitorTraceInfo();
                _monitorDegasPressureA.TraceName = _degasPressureA.TraceName;

                IUCTraceInfoEx monitorDegasPressureEx = _monitorDegasPressureA as IUCTraceInfoEx;
                if (monitorDegasPressureEx != null)
                {
                    monitorDegasPressureEx.SignalID = "PumpA_DegasPressure";
                    monitorDegasPressureEx.SignalIndex = index + 1;
                }
            }

            _auxTraceInfo[index] = _degasPressureA;
            _monitorTraceInfo[index] = _monitorDegasPressureA;
            index++;

            #endregion

            // Runs on every call, not only on creation, so a change of pressure unit updates the
            // axis titles even though names stay fixed.
            this.CreateTraceInfo_LC30AD(ref _pressureA, ref _degasPressureA);
            this.CreateMonitorTraceInfo_LC30AD(ref _monitorPressureA, ref _monitorDegasPressureA);
        }

        /// <summary>
        /// Called only for BGE and TGE; when entered after pump A, index is 2, giving slots 2 and 3
        /// and signals 3 and 4.
        /// </summary>
        private void CreateTraceInfo_PumpB(ref int index)
        {
            #region normal trace

            if (_pressureB == null)
            {
                _pressureB = DataFactory.CreateAuxTraceInfo();

                // Two separate checks rather than else-if; since the caller admits only BGE or
                // TGE, exactly one of them sets the name.
                if (_configData.Type == EnumComponentID.BGE)
                {
                    // Binary
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Binary);
                    }
                    else
                    {
                        _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Binary2);
                    }
                }

                if (_configData.Type == EnumComponentID.TGE)
                {
                    // Ternary
                    _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }

                IUCTraceInfoEx pressureEx = _pressureB as IUCTraceInfoEx;
                if (pressureEx != null)
                {
                    pressureEx.SignalID = "PumpB_Pressure";
                    pressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorPressureB == null)
            {
                _monitorPressureB = DataFactory.CreateMonitorTraceInfo();
                // Copies the aux name, so it depends on the aux trace created just above.
                _monitorPressureB.TraceName = _pressureB.TraceName;

                IUCTraceInfoEx monitorPressureEx = _monitorPressureB as IUCTraceInfoEx;
                if (monitorPressureEx != null)
                {
                    monitorPressureEx.SignalID = "PumpB_Pressure";
                    monitorPressureEx.SignalIndex = index + 1;
                }
            }

            _auxTraceInfo[index] = _pressureB;
            _monitorTraceInfo[index] = _monitorPressureB;
            index++;

            if (_degasPressureB == null)
            {
                _degasPressureB = DataFactory.CreateAuxTraceInfo();

                // The else branch uses the Ternary label; through NotifyConfigChange it is reached
                // only for TGE.
                if (_configData.Type == EnumComponentID.BGE)
                {
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Binary);
                    }
                    else
                    {
                        _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Binary2);
                    }
                }
                else
                {
                    _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }

                IUCTraceInfoEx degasPressureEx = _degasPressureB as IUCTraceInfoEx;
                if (degasPressureEx != null)
                {
                    degasPressureEx.SignalID = "PumpB_DegasPressure";
                    degasPressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorDegasPressureB == null)
            {
                _monitorDegasPressureB = DataFactory.CreateMonitorTraceInfo();
                _monitorDegasPressureB.TraceName = _degasPressureB.TraceName;

                IUCTraceInfoEx monitorDegasPressureEx = _monitorDegasPressureB as IUCTraceInfoEx;
                if (monitorDegasPressureEx != null)
                {
                    monitorDegasPressureEx.SignalID = "PumpB_DegasPressure";
                    monitorDegasPressureEx.SignalIndex = index + 1;
                }
            }

            _auxTraceInfo[index] = _degasPressureB;
            _monitorTraceInfo[index] = _monitorDegasPressureB;
            index++;

            #endregion

            this.CreateTraceInfo_LC30AD(ref _pressureB, ref _degasPressureB);
            this.CreateMonitorTraceInfo_LC30AD(ref _monitorPressureB, ref _monitorDegasPressureB);
        }

        /// <summary>
        /// Called only for TGE, after pumps A and B, so index is 4: slots 4 and 5 and signals 5 and
        /// 6 fill the last two places in the arrays.
        /// </summary>
        private void CreateTraceInfo_PumpC(ref int index)
        {
            #region normal trace

            if (_pressureC == null)
            {
                _pressureC = DataFactory.CreateAuxTraceInfo();

                // The name is set only for TGE, which is the only configuration that reaches this
                // method.
                if (_configData.Type == EnumComponentID.TGE)
                {
                    //ternary
                    _pressureC.TraceName = string.Format(Properties.Resources.TraceName_PumpC_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }

                IUCTraceInfoEx pressureEx = _pressureC as IUCTraceInfoEx;
                if (pressureEx != null)
                {
                    pressureEx.SignalID = "PumpC_Pressure";
                    pressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorPressureC == null)
            {
                _monitorPressureC = DataFactory.CreateMonitorTraceInfo();
                _monitorPressureC.TraceName = _pressureC.TraceName;

                IUCTraceInfoEx monitorPressureEx = _monitorPressureC as IUCTraceInfoEx;
                if (monitorPressureEx != null)
                {
                    monitorPressureEx.SignalID = "PumpC_Pressure";
                    monitorPressureEx.SignalIndex = index + 1;
                }
            }

            _auxTraceInfo[index] = _pressureC;
            _monitorTraceInfo[index] = _monitorPressureC;
            index++;

            if (_degasPressureC == null)
            {
                _degasPressureC = DataFactory.CreateAuxTraceInfo();

                if (_configData.Type == EnumComponentID.TGE)
                {
                    //ternary
                    _degasPressureC.TraceName = string.Format(Properties.Resources.TraceName_PumpC_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }

                IUCTraceInfoEx degasPressureEx = _degasPressureC as IUCTraceInfoEx;
                if (degasPressureEx != null)
                {
                    degasPressureEx.SignalID = "PumpC_DegasPressure";
                    degasPressureEx.SignalIndex = index + 1;
                }
            }

            if (_monitorDegasPressureC == null)
            {
                _monitorDegasPressureC = DataFactory.CreateMonitorTraceInfo();
                // Copies the degas aux name set just above, so the aux trace must exist first.
                _monitorDegasPressureC.TraceName = _degasPressureC.TraceName;

                IUCTraceInfoEx monitorDegasPressureEx = _monitorDegasPressureC as IUCTraceInfoEx;
                if (monitorDegasPressureEx != null)
                {
                    monitorDegasPressureEx.SignalID = "PumpC_DegasPressure";
                    monitorDegasPressureEx.SignalIndex = index + 1;
                }
            }

            _auxTraceInfo[index] = _degasPressureC;
            _monitorTraceInfo[index] = _monitorDegasPressureC;
            index++;

            #endregion

            this.CreateTraceInfo_LC30AD(ref _pressureC, ref _degasPressureC);
            this.CreateMonitorTraceInfo_LC30AD(ref _monitorPressureC, ref _monitorDegasPressureC);
        }

        /// <summary>
        /// Sets Y-axis scaling and titles on an aux pressure/degas pair: pressure uses the
        /// configured unit, degas pressure is always titled in kPa. Both values are overwritten on
        /// every call.
        /// </summary>
        private void CreateTraceInfo_LC30AD(ref IUCAuxTraceInfo pressure, ref IUCAuxTraceInfo degasPressure)
        {
            // pressure
            pressure.YAxisMult = 1.0;
            pressure.YAxisTitle = this.GetPressureUnitString(_configData.PressureUnitType);

            // degas pressure
            degasPressure.YAxisMult = 1.0;
            degasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
        }

        /// <summary>
        /// Same axis setup as the aux version, applied to the monitor pair so both views show
        /// matching units.
        /// </summary>
        private void CreateMonitorTraceInfo_LC30AD(ref IUCMonitorTraceInfo pressure, ref IUCMonitorTraceInfo degasPressure)
        {
            // pressure
            pressure.YAxisMult = 1.0;
            pressure.YAxisTitle = this.GetPressureUnitString(_configData.PressureUnitType);

            // degas pressure
            degasPressure.YAxisMult = 1.0;
            degasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
        }

        /// <summary>
        /// Maps the configured pressure unit to its display string.
        /// </summary>
        private string GetPressureUnitString(EnumPressureUnitType unitType)
        {
            switch (unitType)
            {
                case EnumPressureUnitType.Unit_bar:
                    return CommonData.Resources.UnitString.Unit_bar;

                case EnumPressureUnitType.Unit_kgf:
                    return CommonData.Resources.UnitString.Unit_kgf;

                case EnumPressureUnitType.Unit_MPa:
                    return CommonData.Resources.UnitString.Unit_MPa;

                case EnumPressureUnitType.Unit_psi:
                    return CommonData.Resources.UnitString.Unit_psi;

                default:
                    // Any value not listed falls back to the kgf string, the same result as the
                    // Unit_kgf case.
                    return CommonData.Resources.UnitString.Unit_kgf;
            }
        }

        /// <summary>
        /// Builds the label for an isocratic pump from its zero-based port number. Port 0 gives the
        /// plain isocratic label with no number.
        /// </summary>
        private string GetTraceName_Isocratic()
        {
            // Shifts to one-based numbering, so port number 0 becomes 1 and takes the early return
            // below.
            int number = _configData.ModuleConfigDataList[0].ModulePortNumber + 1;

            if (number == 1)
            {
                return Properties.Resources.TraceName_Isocratic;
            }

            // For other ports the number is reduced by the system pump mode. For example, port
            // number 3 gives 4, which becomes 2 in BGE mode, 1 in TGE mode and 3 in LPGE mode, and
            // stays 4 in any other mode.
            switch (_configData.SystemPumpMode)
            {
                // BIN
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE:
                    number = number - 2;
                    break;

                // TER
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.TGE:
                    number = number - 3;
                    break;

                // QUA
                case Calvetix.BELRARO.CBM20A.CommonData.PumpMode.LPGE:
                    number = number - 1;
                    break;
            }
            // The number is formatted in even when the subtraction brings it down to 1.
            return string.Format(Properties.Resources.TabLabelFormat, Properties.Resources.TraceName_Isocratic, number);
        }

        /// <summary>
        /// Replaces the expected-trace array and its count with the list built from the current
        /// configuration. The count comes from the list, so it can differ from the single slot set
        /// in the constructor.
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            _expectedTraceInfoList = TraceDataCreator.CreateExpectedTraceInfo(_configData);

            _numExpectedTraces = _expectedTraceInfoList.Count;
            // The array is a separate copy of the list, so it reflects the list only as it stood
            // when it was copied.
            _expectedTraceInfo = _expectedTraceInfoList.ToArray();
        }

        #endregion
    }
}
