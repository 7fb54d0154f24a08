/*
 * Decides which auxiliary and monitor traces the autosampler advertises, based on the configured
 * instrument model. The constructor starts with zero traces but allocates two slots in each
 * inherited array. NotifyConfigChange clears both arrays and sets the inherited counts from
 * _configData.Model. For cooled models it calls CreateTraceInfo_AC, which fills both slots of each
 * array with left and right cooler temperature traces in Celsius. Those trace objects are built
 * once and then reused on later configuration changes.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Both arrays are sized to this maximum, so cooled models can fill slots 0 and 1 without
        /// reallocating.
        /// </summary>
        const int MAX_AUX_TRACES = 2;
        const int SAMPLER_AUX_TRACES = 0;
        const int SAMPLER_AUX_TRACES_AC = (MAX_AUX_TRACES - SAMPLER_AUX_TRACES);

        const int MAX_MONITOR_TRACES = 2;
        const int SAMPLER_MONITOR_TRACES = 0;
        const int SAMPLER_MONITOR_TRACES_AC = (MAX_MONITOR_TRACES - SAMPLER_MONITOR_TRACES);

        /// <summary>
        /// These four fields stay null until the first cooled-model change. After that they keep
        /// the same instances across later configuration changes, even when the arrays are cleared.
        /// </summary>
        IUCAuxTraceInfo _coolerTempL;
        IUCAuxTraceInfo _coolerTempR;
        IUCMonitorTraceInfo _monitorCoolerTempL;
        IUCMonitorTraceInfo _monitorCoolerTempR;

        public ConfigTraceInfo()
            : base()
        {
            _numAuxTraces = SAMPLER_AUX_TRACES;
            // The array is always two long, whatever the model; the count set just above, zero
            // here, says how many entries apply.
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];

            _numMonitorTraces = SAMPLER_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }

        public override void NotifyConfigChange()
        {
            // Clearing first means that switching from a cooled model to a non-cooled one leaves
            // no stale traces in the slots; the cached fields still hold the objects.
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // For example, LC2030Plus gives 0 aux and 0 monitor traces with empty slots, while
            // LC2040CMT gives 2 and 2 with the slots filled. Any unlisted model falls to default,
            // which is also 0 because both sampler constants are 0.
            switch (_configData.Model)
            {
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.OEM_AB100:
                    {
                        _numAuxTraces = 0;
                        _numMonitorTraces = 0;
                        break;
                    }
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    {
                        _numAuxTraces = MAX_AUX_TRACES;
                        _numMonitorTraces = MAX_MONITOR_TRACES;

                        // The arrays were cleared above, so this call repopulates slots 0 and 1 in
                        // both of them.
                        CreateTraceInfo_AC();
                        break;
                    }
                default:
                    {
                        _numAuxTraces = SAMPLER_AUX_TRACES;
                        _numMonitorTraces = SAMPLER_MONITOR_TRACES;
                        break;
                    }
            }
        }

        private void CreateTraceInfo_AC()
        {
            // The null check makes setup a one-time step; later calls skip it and only reassign
            // the array slots.
            if (_coolerTempL == null)
            {
                _coolerTempL = DataFactory.CreateAuxTraceInfo();
                _coolerTempL.TraceName = Properties.Resources.TraceName_CoolerTempL;
                _coolerTempL.YAxisMult = 1;
                _coolerTempL.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                // Signal ID, index and device name are set only when the factory's object also
                // implements IUCTraceInfoEx. Otherwise the trace carries just its name, multiplier
                // and axis title.
                IUCTraceInfoEx _data = _coolerTempL as IUCTraceInfoEx;
                if (_data != null)
                {
                    _data.SignalID = "RackL_Temperature";
                    // Index 1 marks the left rack and index 2 the right one; the monitor traces
                    // below reuse the same IDs and indices.
                    _data.SignalIndex = 1;
                    _data.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;
                }
            }
            if (_coolerTempR == null)
            {
                _coolerTempR = DataFactory.CreateAuxTraceInfo();
                _coolerTempR.TraceName = Properties.Resources.TraceName_CoolerTempR;
                _coolerTempR.YAxisMult = 1;
                _coolerTempR.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx _data = _coolerTempR as IUCTraceInfoEx;
                if (_data != null)
                {
                    _data.SignalID = "RackR_Temperature";
                    _data.SignalIndex = 2;
                    _data.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            // The slot order is fixed: the left trace goes in slot 0 and the right trace in slot
            // 1.
            _auxTraceInfo[0] = _coolerTempL;
            _auxTraceInfo[1] = _coolerTempR;

            // Monitor traces are separate objects from CreateMonitorTraceInfo, configured the same
            // way as the aux traces.
            if (_monitorCoolerTempL == null)
            {
                _monitorCoolerTempL = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempL.TraceName = Properties.Resources.TraceName_CoolerTempL;
                _monitorCoolerTempL.YAxisMult = 1;
                _monitorCoolerTempL.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx _data = _monitorCoolerTempL as IUCTraceInfoEx;
                if (_data != null)
                {
                    _data.SignalID = "RackL_Temperature";
                    _data.SignalIndex = 1;
                    _data.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;
                }
            }
            if (_monitorCoolerTempR == null)
            {
                _monitorCoolerTempR = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempR.TraceName = Properties.Resources.TraceName_CoolerTempR;
                _monitorCoolerTempR.YAxisMult = 1;
                _monitorCoolerTempR.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx _data = _monitorCoolerTempR as IUCTraceInfoEx;
                if (_data != null)
                {
                    _data.SignalID = "RackR_Temperature";
                    _data.SignalIndex = 2;
                    _data.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;
                }
            }

            _monitorTraceInfo[0] = _monitorCoolerTempL;
            _monitorTraceInfo[1] = _monitorCoolerTempR;
        }
    }
}
