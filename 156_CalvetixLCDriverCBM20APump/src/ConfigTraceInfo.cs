/*
 * Builds the pressure trace descriptions that a pump component exposes: auxiliary and monitor
 * traces for each pump head, plus expected traces from a shared helper. The constructor sizes the
 * arrays. Each NotifyConfigChange call clears them and refills them in order: pump A first, then B
 * and C depending on the gradient type in _configData. Each head adds a pressure trace and a degas
 * pressure trace, and the aux and monitor arrays get matching entries at the same positions. The
 * trace objects are created once and reused, so names and signal indices are fixed at first
 * creation, while axis units are reapplied on every call.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Configuration trace information class
    /// </summary>
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Capacity of the aux array. Three heads times two traces (pressure and degas) fill it
        /// exactly for a ternary configuration.
        /// </summary>
        private const int MAX_AUX_TRACES = 6;
        private const int MAX_EXPECTED_TRACES = 0;
        private const int PUMP_AUX_TRACES = 0;
        private const int PUMP_AUX_TRACES_LC30AD = 2;
        /// <summary>
        /// Capacity of the monitor array. It equals the aux capacity because both arrays are filled
        /// at the same indices.
        /// </summary>
        private const int MAX_MONITOR_TRACES = 6;
        private const int PUMP_MONITOR_TRACES = 0;
        private const int PUMP_MONITOR_TRACES_LC30AD = 2;

        /// <summary>
        /// Aux trace objects per pump head, created lazily on first use. Nothing in this class
        /// resets them to null, so their names and signal indices reflect the configuration at the
        /// time they were created.
        /// </summary>
        private IUCAuxTraceInfo _pressureA, _pressureB, _pressureC;
        private IUCAuxTraceInfo _degasPressureA, _degasPressureB, _degasPressureC;

        /// <summary>
        /// Monitor counterparts of the aux traces. Each one copies its TraceName from the matching
        /// aux trace, so the aux object must exist before the monitor object is created.
        /// </summary>
        private IUCMonitorTraceInfo _monitorPressureA, _monitorPressureB, _monitorPressureC;
        private IUCMonitorTraceInfo _monitorDegasPressureA, _monitorDegasPressureB, _monitorDegasPressureC;

        /// <summary>
        /// Filled by CreateExpectedTraceInfo; an array copy of it becomes _expectedTraceInfo.
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedTraceInfoList = null; //Expected trace retrieval enabling list

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigTraceInfo()
        {
            // No chromatogram traces are produced here. The aux and monitor counts stay zero until
            // NotifyConfigChange fills the arrays.
            _numChromTraces = 0;
            _numAuxTraces = 0;
            _numMonitorTraces = 0;
            _numExpectedTraces = 0;

            // Arrays are allocated once at full capacity and reused by NotifyConfigChange; the
            // _num counts tell how many leading slots are valid.
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];

            //The max number of expected traces is determined at the product design stage and there is one max status signal
            _numExpectedTraces = 1;
            // This single-slot array holds until the first configuration change, when
            // CreateExpectedTraceInfo replaces both the array and the count with what the shared
            // creator returns.
            _expectedTraceInfo = new IUCExpectedTraceInfo[_numExpectedTraces];
        }

        /// <summary>
        /// Notification of configuration information change
        /// </summary>
        override public void NotifyConfigChange()
        {
            //All elements of _auxTraceInfo are set to NULL object
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            // Clearing both arrays first leaves slots beyond the new count null. For example,
            // going from ternary (6 traces) to binary (4 traces) leaves slots 4 and 5 empty rather
            // than holding the old pump C traces.
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Running slot position shared with the pump helpers through ref. Each helper writes
            // two slots and advances it by two; its value also sets each newly created trace's
            // 1-based SignalIndex.
            int index = 0;

            //Add chromatogram related trace information
            CreateTraceInfo_PumpA(ref index);
            // _configData comes from the base class and must be set before this call. Pump A is
            // added for every type. BGE adds pump B (4 traces), TGE adds B and C (6 traces), and
            // any other type stays at 2.
            if (_configData.Type == EnumComponentID.BGE)
            {
                CreateTraceInfo_PumpB(ref index);
            }
            else if (_configData.Type == EnumComponentID.TGE)
            {
                CreateTraceInfo_PumpB(ref index);
                CreateTraceInfo_PumpC(ref index);
            }

            // Both counts take the same value because every helper writes its aux and monitor
            // entries at the same slot.
            _numAuxTraces = index;
            _numMonitorTraces = index;

            // Expected traces are rebuilt last and do not depend on index.
            CreateExpectedTraceInfo();
        }

        /// <summary>
        /// Adds pump A's pressure and degas pressure traces at slots index and index+1. Unlike the
        /// B and C helpers, it names traces for every pump type, since every configuration includes
        /// pump A.
        /// </summary>
        private void CreateTraceInfo_PumpA(ref int index)
        {
            // Name and signal attributes are set only when the object is first created. Later
            // calls reuse the object unchanged apart from the axis settings applied at the end.
            if (_pressureA == null)
            {
                //Create an auxiliary trace info object
                _pressureA = DataFactory.CreateAuxTraceInfo();

                //To supplement, for binary pump
                if (_configData.Type == EnumComponentID.BGE)
                {
                    // For a binary system, the first module's port picks the label: port A gets
                    // the Binary label, and any other port gets Binary2. ModuleConfigDataList must
                    // hold at least one entry here and in the branches below.
                    if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Binary);
                    else
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Binary2);
                }
                //For ternary pump
                else if (_configData.Type == EnumComponentID.TGE)
                {
                    _pressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }
                //For a quaternary pump
                else if (_configData.Type == EnumComponentID.LPGE)
                {
                    // For LPGE, ConfigUI decides from the first module's model and valve model
                    // whether to label the trace as quaternary or as plain LPGE.
                    if (ConfigUI.QuaternaryEnabled(EnumComponentID.LPGE, _configData.ModuleConfigDataList[0].Model, _configData.ModuleConfigDataList[0].Valve_Model))
                    {
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, Properties.Resources.TraceName_Quaternary);
                    }
                    else
                    {
                        _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, Properties.Resources.TraceName_LPGE);
                    }
                }
                else if (_configData.Type == EnumComponentID.BINPUMP)
                {
                    // A BINPUMP type gets a Binary label numbered by its module port, computed by
                    // GetTraceName_Binpump.
                    _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, GetTraceName_Binpump());
                }
                else
                {
                    // Any type not matched above gets the isocratic label numbered by its module
                    // port, computed by GetTraceName_Isocratic.
                    _pressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_Pressure_Format, GetTraceName_Isocratic());
                }

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_pressure = _pressureA as IUCTraceInfoEx;
                // The extended interface is optional. If the factory object does not implement it,
                // the trace keeps only its name and gets no signal ID or index.
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpA_Pressure";
                    // On the first call index is 0 here, giving SignalIndex 1; the degas trace
                    // below then gets 2.
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }
            if (_monitorPressureA == null)
            {
                _monitorPressureA = DataFactory.CreateMonitorTraceInfo();
                // Reuses the aux trace's name so both views show the same label; this relies on
                // _pressureA having been created just above.
                _monitorPressureA.TraceName = _pressureA.TraceName;

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_pressure = _monitorPressureA as IUCTraceInfoEx;
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpA_Pressure";
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            // Stored in the same slot of both arrays so the aux and monitor lists line up.
            _auxTraceInfo[index] = _pressureA;
            _monitorTraceInfo[index] = _monitorPressureA;
            index++;

            //Degas Pressure
            if (_degasPressureA == null)
            {
                //Create an auxiliary trace info object
                _degasPressureA = DataFactory.CreateAuxTraceInfo();
                //For binary pump
                if (_configData.Type == EnumComponentID.BGE)
                {
                    // Same port-based choice as for the pressure trace, but using the degas
                    // pressure format string.
                    if(_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Binary);
                    else
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Binary2);
                }
                //For ternary pump
                else if (_configData.Type == EnumComponentID.TGE)
                {
                    _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_PumpA_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }
                //For a quaternary pump
                else if (_configData.Type == EnumComponentID.LPGE)
                {
                    if (ConfigUI.QuaternaryEnabled(EnumComponentID.LPGE, _configData.ModuleConfigDataList[0].Model, _configData.ModuleConfigDataList[0].Valve_Model))
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, Properties.Resources.TraceName_Quaternary);
                    }
                    else
                    {
                        _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, Properties.Resources.TraceName_LPGE);
                    }
                }
                else if (_configData.Type == EnumComponentID.BINPUMP)
                {
                    _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, GetTraceName_Binpump());
                }
                else
                {
                    _degasPressureA.TraceName = string.Format(Properties.Resources.TraceName_ISO_LPGE_DegasPressure_Format, GetTraceName_Isocratic());
                }

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_degasPressure = _degasPressureA as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpA_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }
            // Created separately from its aux twin so each is lazy on its own. Its name copies the
            // degas aux trace created just above.
            if (_monitorDegasPressureA == null)
            {
                _monitorDegasPressureA = DataFactory.CreateMonitorTraceInfo();
                _monitorDegasPressureA.TraceName = _degasPressureA.TraceName;

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_degasPressure = _monitorDegasPressureA as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpA_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            _auxTraceInfo[index] = _degasPressureA;
            _monitorTraceInfo[index] = _monitorDegasPressureA;
            index++;

            // Axis multiplier and titles are reapplied on every call, so a change of pressure unit
            // in the configuration takes effect even though the trace objects are reused.
            CreateTraceInfo_LC30AD(ref _pressureA, ref _degasPressureA);
            CreateMonitorTraceInfo_LC30AD(ref _monitorPressureA, ref _monitorDegasPressureA);
        }

        /// <summary>
        /// Adds pump B's two traces. NotifyConfigChange calls it only for BGE and TGE, after pump
        /// A, so index arrives as 2 and the signal indices become 3 and 4.
        /// </summary>
        private void CreateTraceInfo_PumpB(ref int index)
        {
            if (_pressureB == null)
            {
                //Create an auxiliary trace info object
                _pressureB = DataFactory.CreateAuxTraceInfo();
                    
                //To supplement,for binary pump
                if (_configData.Type == EnumComponentID.BGE)
                {
                    // As for pump A, a binary module on port A gets the Binary label, and other
                    // ports get Binary2.
                    if(_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Binary);
                    else
                        _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Binary2);
                }
                //For a ternary pump
                else if (_configData.Type == EnumComponentID.TGE)
                {
                    _pressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }

                //Set detailed trace information attributes
                IUCTraceInfoEx traceEx_pressure = _pressureB as IUCTraceInfoEx;
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpB_Pressure";
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            if (_monitorPressureB == null)
            {
                _monitorPressureB = DataFactory.CreateMonitorTraceInfo();
                // Copies the aux trace's name, which was set above for the BGE or TGE cases that
                // reach this method.
                _monitorPressureB.TraceName = _pressureB.TraceName;

                //Set detailed attributes of Monitor trace information
                IUCTraceInfoEx traceEx_pressure = _monitorPressureB as IUCTraceInfoEx;
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpB_Pressure";
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            _auxTraceInfo[index] = _pressureB;
            _monitorTraceInfo[index] = _monitorPressureB;
            index++;

            //Degas Pressure
            if (_degasPressureB == null)
            {
                //Create an auxiliary trace info object
                _degasPressureB = DataFactory.CreateAuxTraceInfo();

                //For binary pump
                if (_configData.Type == EnumComponentID.BGE)
                {
                    if(_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Binary);
                    else
                        _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Binary2);
                }
                //For ternary pump
                else
                {
                    // Any non-binary type gets the Ternary label here. That matches the TGE case,
                    // since only BGE and TGE reach this method.
                    _degasPressureB.TraceName = string.Format(Properties.Resources.TraceName_PumpB_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_degasPressure = _degasPressureB as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpB_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }
            if (_monitorDegasPressureB == null)
            {
                _monitorDegasPressureB = DataFactory.CreateMonitorTraceInfo();
                _monitorDegasPressureB.TraceName = _degasPressureB.TraceName;

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_degasPressure = _monitorDegasPressureB as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpB_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            _auxTraceInfo[index] = _degasPressureB;
            _monitorTraceInfo[index] = _monitorDegasPressureB;
            index++;

            CreateTraceInfo_LC30AD(ref _pressureB, ref _degasPressureB);
            CreateMonitorTraceInfo_LC30AD(ref _monitorPressureB, ref _monitorDegasPressureB);
        }

        /// <summary>
        /// Adds pump C's two traces. Only TGE reaches it, after A and B, so index arrives as 4 and
        /// the signal indices are 5 and 6, filling the six-slot arrays.
        /// </summary>
        private void CreateTraceInfo_PumpC(ref int index)
        {
            if (_pressureC == null)
            {
                //Create an auxiliary trace info object
                _pressureC = DataFactory.CreateAuxTraceInfo();

                //To supplement,for a ternary pump
                if (_configData.Type == EnumComponentID.TGE)
                {
                    _pressureC.TraceName = string.Format(Properties.Resources.TraceName_PumpC_Pressure_Format, Properties.Resources.TraceName_Ternary);
                }

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_pressure = _pressureC as IUCTraceInfoEx;
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpC_Pressure";
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            if (_monitorPressureC == null)
            {
                _monitorPressureC = DataFactory.CreateMonitorTraceInfo();
                // Copies the ternary name set above, so both views share the label.
                _monitorPressureC.TraceName = _pressureC.TraceName;

                //Set detailed attributes of Monitor trace information
                IUCTraceInfoEx traceEx_pressure = _monitorPressureC as IUCTraceInfoEx;
                if (traceEx_pressure != null)
                {
                    traceEx_pressure.SignalID = "PumpC_Pressure";
                    traceEx_pressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_pressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            _auxTraceInfo[index] = _pressureC;
            _monitorTraceInfo[index] = _monitorPressureC;
            index++;

            //Degas Pressure
            if (_degasPressureC == null)
            {
                //Create an auxiliary trace info object
                _degasPressureC = DataFactory.CreateAuxTraceInfo();

                //For a ternary pump
                if (_configData.Type == EnumComponentID.TGE)
                {
                    _degasPressureC.TraceName = string.Format(Properties.Resources.TraceName_PumpC_DegasPressure_Format, Properties.Resources.TraceName_Ternary);
                }

                //Set detailed attributes of trace information
                IUCTraceInfoEx traceEx_degasPressure = _degasPressureC as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpC_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }
            if (_monitorDegasPressureC == null)
            {
                _monitorDegasPressureC = DataFactory.CreateMonitorTraceInfo();
                _monitorDegasPressureC.TraceName = _degasPressureC.TraceName;

                //Set detailed attributes of Monitor trace information
                IUCTraceInfoEx traceEx_degasPressure = _monitorDegasPressureC as IUCTraceInfoEx;
                if (traceEx_degasPressure != null)
                {
                    traceEx_degasPressure.SignalID = "PumpC_DegasPressure";
                    traceEx_degasPressure.SignalIndex = index + 1;   //Index is 1-based
                    traceEx_degasPressure.DeviceShortName = CommonData.Resources.ComponentName.PUMP;           //For LabSolution PCCS
                }
            }

            // These are the last two slots; index leaves this method at 6, the array capacity.
            _auxTraceInfo[index] = _degasPressureC;
            _monitorTraceInfo[index] = _monitorDegasPressureC;
            index++;

            CreateTraceInfo_LC30AD(ref _pressureC, ref _degasPressureC);
            CreateMonitorTraceInfo_LC30AD(ref _monitorPressureC, ref _monitorDegasPressureC);
        }

        /// <summary>
        /// Sets axis scaling for one head's aux pair: multiplier 1.0, the pressure title in the
        /// configured unit, and a fixed kPa title for degas. The properties are set on the passed
        /// objects, which are the stored field instances.
        /// </summary>
        private void CreateTraceInfo_LC30AD(
            ref IUCAuxTraceInfo pressure, ref IUCAuxTraceInfo degasPressure)
        {
            //Pressure
            pressure.YAxisMult = 1.0;
            pressure.YAxisTitle = GetPressureUnitString(_configData.PressureUnitType);

            //DegasPressure
            degasPressure.YAxisMult = 1.0;
            // Degas pressure is labelled in kPa whatever the configured pressure unit is.
            degasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
        }

        /// <summary>
        /// Same axis setup as CreateTraceInfo_LC30AD, applied to the monitor pair so that both
        /// views carry identical units.
        /// </summary>
        private void CreateMonitorTraceInfo_LC30AD(
            ref IUCMonitorTraceInfo pressure, ref IUCMonitorTraceInfo degasPressure)
        {
            //Pressure
            pressure.YAxisMult = 1.0;
            pressure.YAxisTitle = GetPressureUnitString(_configData.PressureUnitType);

            //DegasPressure
            degasPressure.YAxisMult = 1.0;
            degasPressure.YAxisTitle = CommonData.Resources.UnitString.Unit_kPa;
        }

        /// <summary>
        /// Maps the configured pressure unit enum to its display string from the shared resources.
        /// </summary>
        private string GetPressureUnitString(EnumPressureUnit unitType)
        {
            switch (unitType)
            {
                case EnumPressureUnit.Unit_bar:
                    return CommonData.Resources.UnitString.Unit_bar;

                case EnumPressureUnit.Unit_kgf:
                    return CommonData.Resources.UnitString.Unit_kgf;

                case EnumPressureUnit.Unit_MPa:
                    return CommonData.Resources.UnitString.Unit_MPa;

                case EnumPressureUnit.Unit_psi:
                    return CommonData.Resources.UnitString.Unit_psi;

                // Any unit not listed falls back to the kgf label, the same string as the explicit
                // kgf case.
                default:
                    return CommonData.Resources.UnitString.Unit_kgf;
            }
        }

        /// <summary>
        /// Builds the isocratic pump label. The first port gives the bare name. Later ports get a
        /// number reduced by the number of ports that a built-in system pump occupies.
        /// </summary>
        private string GetTraceName_Isocratic()
        {
            //Get current module sequence number
            int portNumber = _configData.ModuleConfigDataList[0].ModulePortNumber + 1;
            // ModulePortNumber is zero-based, so 0 becomes 1 here and returns the unnumbered label
            // before any correction.
            if (portNumber.Equals(1))
                return Properties.Resources.TraceName_Isocratic;
            //Correct the number to take into account the presence of a built-in system pump
            switch (_configData.SystemPumpMode)
            {
                // Example: ModulePortNumber 3 gives portNumber 4. A BGE system pump turns it into
                // 2, TGE into 1 and LPGE into 3; any other mode leaves it at 4.
                case EnumSolventDeliveryMode.BGE:
                    portNumber -= 2;
                    break;
                case EnumSolventDeliveryMode.TGE:
                    portNumber -= 3;
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    portNumber--;
                    break;
            }
            // TabLabelFormat combines the base label with the corrected number.
            return string.Format(Properties.Resources.TabLabelFormat, Properties.Resources.TraceName_Isocratic, portNumber);
        }

        /// <summary>
        /// Same numbering rules as GetTraceName_Isocratic, but built on the Binary label; used for
        /// BINPUMP types.
        /// </summary>
        private string GetTraceName_Binpump()
        {
            //Get current module sequence number
            int portNumber = _configData.ModuleConfigDataList[0].ModulePortNumber + 1;
            if (portNumber.Equals(1))
                return Properties.Resources.TraceName_Binary;
            //Correct the number to take into account the presence of a built-in system pump
            switch (_configData.SystemPumpMode)
            {
                // Example: ModulePortNumber 4 gives portNumber 5. A TGE system pump reduces it to
                // 2, and a BGE pump reduces it to 3.
                case EnumSolventDeliveryMode.BGE:
                    portNumber -= 2;
                    break;
                case EnumSolventDeliveryMode.TGE:
                    portNumber -= 3;
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    portNumber--;
                    break;
            }
            return string.Format(Properties.Resources.TabLabelFormat, Properties.Resources.TraceName_Binary, portNumber);
        }

        /// <summary>
        /// Delegates to the shared TraceDataCreator and replaces both the expected-trace array and
        /// its count with the result. This overrides the single slot allocated in the constructor.
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            //Call the common processing
            _expectedTraceInfoList = TraceDataCreator.CreateExpectedTraceInfo(_configData);

            //Save 
            _numExpectedTraces = _expectedTraceInfoList.Count;
            // ToArray makes a new array, so later changes to _expectedTraceInfoList do not reach
            // _expectedTraceInfo.
            _expectedTraceInfo = _expectedTraceInfoList.ToArray();
        }

        
    }
}
