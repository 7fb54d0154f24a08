/*
 * Builds the temperature traces an autosampler offers, both as auxiliary traces and as monitor
 * traces, choosing them by the configured model and by whether a rack changer is used. The
 * constructor sizes both arrays to three slots and starts with zero counts. NotifyConfigChange
 * clears the arrays, sets the counts for the model, and calls one of two builders that fill the
 * leading slots. Each builder creates its trace objects on first use and keeps them in fields, so
 * later configuration changes reuse the same objects. The counts, arrays and configuration are
 * inherited fields that this class only fills.
 */
using System;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Fixed length of the aux array; it must be at least the largest count set below, which is
        /// 3 for SIL30ACMP and 1 + 1 = 2 for an AC model with rack changer.
        /// </summary>
        private const int MAX_AUX_TRACES = 3;
        private const int SAMPLER_AUX_TRACES = 0;
        private const int SAMPLER_AUX_TRACES_AC = 1;
        /// <summary>
        /// Matches the three rack slots (L, M, R) that CreateTraceInfo_SIL30ACMP writes.
        /// </summary>
        private const int SAMPLER_AUX_TRACES_30ACMP = 3;
        /// <summary>
        /// Added to the AC count when a rack changer is used, for the changer temperature trace in
        /// slot 1.
        /// </summary>
        private const int SAMPLER_AUX_TRACES_RC = 1;

        /// <summary>
        /// Fixed length of the monitor array, kept equal to the aux limit because the builders fill
        /// both arrays slot for slot.
        /// </summary>
        private const int MAX_MONITOR_TRACES = 3;
        private const int SAMPLER_MONITOR_TRACES = 0;
        private const int SAMPLER_MONITOR_TRACES_AC = 1;
        private const int SAMPLER_MONITOR_TRACES_30ACMP = 3;
        private const int SAMPLER_MONITOR_TRACES_RC = 1;

        /// <summary>
        /// Cached aux trace objects, null until a builder first runs; once created they are never
        /// replaced.
        /// </summary>
        IUCAuxTraceInfo _coolerTemp;
        IUCAuxTraceInfo _changerTemp;
        IUCAuxTraceInfo _coolerTempL;
        IUCAuxTraceInfo _coolerTempM;
        IUCAuxTraceInfo _coolerTempR;

        /// <summary>
        /// Monitor counterparts of the aux traces: separate objects from CreateMonitorTraceInfo
        /// that carry the same name, unit and signal settings.
        /// </summary>
        IUCMonitorTraceInfo _monitorCoolerTemp;
        IUCMonitorTraceInfo _monitorChangerTemp;
        IUCMonitorTraceInfo _monitorCoolerTempL;
        IUCMonitorTraceInfo _monitorCoolerTempM;
        IUCMonitorTraceInfo _monitorCoolerTempR;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public ConfigTraceInfo()
        {
            // Counts stay zero until NotifyConfigChange runs; the arrays are allocated once here
            // and never reallocated, only cleared and refilled.
            _numAuxTraces = SAMPLER_AUX_TRACES;
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];

            _numMonitorTraces = SAMPLER_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }

        /// <summary>
        /// コンフィグデータの変更を通知する。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The builders write only the leading slots, so without clearing, a switch from
            // SIL30ACMP to SIL20A without rack changer would leave the M and R traces in slots 1
            // and 2.
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            switch (_configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    _numAuxTraces = SAMPLER_AUX_TRACES_AC;
                    _numMonitorTraces = SAMPLER_MONITOR_TRACES_AC;

                    // Example: SIL20AC with rack changer gives 1 + 1 = 2 aux and 2 monitor traces;
                    // without one, 1 each.
                    if (_configData.UseRackChanger)
                    {
                        _numAuxTraces += SAMPLER_AUX_TRACES_RC;
                        _numMonitorTraces += SAMPLER_MONITOR_TRACES_RC;
                    }

                    // The same flag decides whether slot 1 is filled, so the filled slots match
                    // the counts just set.
                    CreateTraceInfo_AC(_configData.UseRackChanger);
                    break;

                case EnumSamplerType.SIL30ACMP:
                    _numAuxTraces = SAMPLER_AUX_TRACES_30ACMP;
                    _numMonitorTraces = SAMPLER_MONITOR_TRACES_30ACMP;

                    CreateTraceInfo_SIL30ACMP();
                    break;
                // Unlisted models get no traces; the counts are reset to zero to match the
                // cleared arrays.
                default:
                    _numAuxTraces = SAMPLER_AUX_TRACES;
                    _numMonitorTraces = SAMPLER_MONITOR_TRACES;
                    break;
            }
        }

        /// <summary>
        /// Covers the single-cooler models: cooler temperature in slot 0, and changer temperature
        /// in slot 1 when hasRC is true. The changer objects are created even when hasRC is false,
        /// but they are not placed in the arrays.
        /// </summary>
        private void CreateTraceInfo_AC(bool hasRC)
        {
            if (_coolerTemp == null)
            {
                _coolerTemp = DataFactory.CreateAuxTraceInfo();
                _coolerTemp.TraceName = Properties.Resources.TraceName_CoolerTemp;
                _coolerTemp.YAxisMult = 1;
                _coolerTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                // Signal ID, index and device name are set only when the factory object also
                // implements IUCTraceInfoEx; otherwise the trace keeps only its name and axis
                // settings.
                IUCTraceInfoEx traceInfoEx = _coolerTemp as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "CoolerTemperature_Actual";
                    // Indexes used here are 1 for the cooler and 2 for the changer; the rack
                    // builder uses 3 to 5.
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            if (_changerTemp == null)
            {
                _changerTemp = DataFactory.CreateAuxTraceInfo();
                _changerTemp.TraceName = Properties.Resources.TraceName_ChangerTemp;
                _changerTemp.YAxisMult = 1;
                _changerTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _changerTemp as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "ChangerTemperature";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }

            }

            // Slot 0 is always the cooler trace for these models; slot 1 stays null, as cleared,
            // unless a rack changer is used.
            _auxTraceInfo[0] = _coolerTemp;
            if (hasRC)
            {
                _auxTraceInfo[1] = _changerTemp;
            }

            if (_monitorCoolerTemp == null)
            {
                _monitorCoolerTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTemp.TraceName = Properties.Resources.TraceName_CoolerTemp;
                _monitorCoolerTemp.YAxisMult = 1;
                _monitorCoolerTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                // Same signal ID and index as the aux cooler trace, so both views refer to the
                // same signal.
                IUCTraceInfoEx traceInfoEx = _monitorCoolerTemp as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "CoolerTemperature_Actual";
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            if (_monitorChangerTemp == null)
            {
                _monitorChangerTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorChangerTemp.TraceName = Properties.Resources.TraceName_ChangerTemp;
                _monitorChangerTemp.YAxisMult = 1;
                _monitorChangerTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorChangerTemp as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "ChangerTemperature";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }

            }

            // Monitor slots mirror the aux slots set above, matching the equal aux and monitor
            // counts.
            _monitorTraceInfo[0] = _monitorCoolerTemp;
            if (hasRC)
            {
                _monitorTraceInfo[1] = _monitorChangerTemp;
            }
        }

        /// <summary>
        /// Covers SIL30ACMP: three rack temperatures (L, M, R) with signal indexes 3, 4 and 5. No
        /// changer trace is built, whatever the rack changer setting.
        /// </summary>
        private void CreateTraceInfo_SIL30ACMP()
        {
            if (_coolerTempL == null)
            {
                _coolerTempL = DataFactory.CreateAuxTraceInfo();
                _coolerTempL.TraceName = Properties.Resources.TraceName_CoolerTempL;
                _coolerTempL.YAxisMult = 1;
                _coolerTempL.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _coolerTempL as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackL_Temperature";
                    traceInfoEx.SignalIndex = 3;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }
            if (_coolerTempM == null)
            {
                _coolerTempM = DataFactory.CreateAuxTraceInfo();
                _coolerTempM.TraceName = Properties.Resources.TraceName_CoolerTempM;
                _coolerTempM.YAxisMult = 1;
                _coolerTempM.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _coolerTempM as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackM_Temperature";
                    traceInfoEx.SignalIndex = 4;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            if (_coolerTempR == null)
            {
                _coolerTempR = DataFactory.CreateAuxTraceInfo();
                _coolerTempR.TraceName = Properties.Resources.TraceName_CoolerTempR;
                _coolerTempR.YAxisMult = 1;
                _coolerTempR.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _coolerTempR as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackR_Temperature";
                    traceInfoEx.SignalIndex = 5;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            // Fills every slot, since the count of 3 equals the array length.
            _auxTraceInfo[0] = _coolerTempL;
            _auxTraceInfo[1] = _coolerTempM;
            _auxTraceInfo[2] = _coolerTempR;

            // Monitor copies of the rack traces follow the same lazy creation and reuse the aux
            // signal IDs and indexes.
            if (_monitorCoolerTempL == null)
            {
                _monitorCoolerTempL = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempL.TraceName = Properties.Resources.TraceName_CoolerTempL;
                _monitorCoolerTempL.YAxisMult = 1;
                _monitorCoolerTempL.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorCoolerTempL as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackL_Temperature";
                    traceInfoEx.SignalIndex = 3;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            if (_monitorCoolerTempM == null)
            {
                _monitorCoolerTempM = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempM.TraceName = Properties.Resources.TraceName_CoolerTempM;
                _monitorCoolerTempM.YAxisMult = 1;
                _monitorCoolerTempM.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorCoolerTempM as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackM_Temperature";
                    traceInfoEx.SignalIndex = 4;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            if (_monitorCoolerTempR == null)
            {
                _monitorCoolerTempR = DataFactory.CreateMonitorTraceInfo();
                _monitorCoolerTempR.TraceName = Properties.Resources.TraceName_CoolerTempR;
                _monitorCoolerTempR.YAxisMult = 1;
                _monitorCoolerTempR.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorCoolerTempR as IUCTraceInfoEx;
                if (traceInfoEx != null)
                {
                    traceInfoEx.SignalID = "RackR_Temperature";
                    traceInfoEx.SignalIndex = 5;
                    traceInfoEx.DeviceShortName = ComponentName.SAMPLER;
                }
            }

            // Same L, M, R order as the aux array, so slot n in both arrays names the same signal.
            _monitorTraceInfo[0] = _monitorCoolerTempL;
            _monitorTraceInfo[1] = _monitorCoolerTempM;
            _monitorTraceInfo[2] = _monitorCoolerTempR;
        }
    }

}
