/*
 * Keeps the fluorescence detector's per-trace run settings in step with changes to the
 * configuration, the method and the stop time. A configuration change discards the chromatogram,
 * auxiliary and monitor arrays and rebuilds them from _traceInfo with default values. A method
 * change then sets the acquisition flags, scale, sampling frequency, names and run times on the
 * chromatogram entries, and run times are also recomputed whenever the stop time changes. Monitor
 * trace names are built from trace info alone when the arrays are created, and
 * UpdateMonitorTraceName can refresh them from live StatusData.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// トレース実行情報クラス
    /// UcBase で抽象メソッドとして定義されている TraceRunInfo クラスの定義です
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public TraceRunInfo()
            : base()
        {
        }

        #region UCTraceRunInfo オーバーライド

        /// <summary>
        /// Base handling runs first. The old arrays are then cleared and dropped, and
        /// CreateTraceRunInfo builds new ones with default values, so method-derived settings are
        /// lost until NotifyMethodChange runs again.
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();

            if (_chromTraceRunInfo != null)
            {
                Array.Clear(_chromTraceRunInfo, 0, _chromTraceRunInfo.Length);
                _chromTraceRunInfo = null;
            }

            if (_auxTraceRunInfo != null)
            {
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                _auxTraceRunInfo = null;
            }

            if (_monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // Any array whose count in _traceInfo is zero stays null after this call.
            CreateTraceRunInfo();
        }

        /// <summary>
        /// Method-derived flags, names and frequency are applied before run times. Both steps walk
        /// the chromatogram array, so a configuration change must already have built it.
        /// </summary>
        public override void NotifyMethodChange()
        {
            UpdateTraceRunInfo();
            UpdateRunTime();
        }

        private void UpdateTraceRunInfo()
        {
            // The mode stays 0, so no trace acquires, when there is no method or the method turns
            // data acquisition off.
            int wavelengthMode = 0;
            if ((_methodData != null) && (_methodData.DataAcquisition))
            {
                wavelengthMode = _methodData.WavelengthMode;
            }

            for (int index = 0; index < NumChromTraces; ++index)
            {
                // A trace acquires when its index is below the wavelength mode: with mode 2,
                // traces 0 and 1 acquire and traces 2 and 3 do not.
                if (index < wavelengthMode)
                    _chromTraceRunInfo[index].Acquire = true;
                else
                    _chromTraceRunInfo[index].Acquire = false;

                // The fixed multiplier from GetScaleFactor is applied to every chromatogram trace,
                // whether or not a method is present.
                _chromTraceRunInfo[index].YAxisMult = this.GetScaleFactor();
                // Sampling frequency and trace name come from the method, so they are set only
                // when a method is present.
                if (_methodData != null)
                {
                    _chromTraceRunInfo[index].SampleFreq = CommonData.SamplingRate.GetFrequency(_methodData.SamplingRate);
                    _chromTraceRunInfo[index].TraceName = FormatTraceName(index);
                }
            }
        }

        /// <summary>
        /// トレース名を生成する。
        /// </summary>
        /// <param name="traceIndex">トレースのインデックス。</param>
        /// <returns>トレース名。</returns>
        private string FormatTraceName(int traceIndex)
        {
            // Called only when _methodData is set. Each case formats the configured trace name
            // with that channel's excitation and emission wavelengths. Index 0 with zero-order
            // emission uses the zero-order format with only the excitation wavelength, and an
            // index above 3 yields an empty name.
            switch (traceIndex)
            {
                case 0:
                    if (_methodData.EmissionWavelength1_ZeroOrder)
                    {
                        return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_ZeroOrder,
                            _traceInfo.ChromTraceInfo[traceIndex].TraceName, _methodData.ExcitationWavelength1);
                    }
                    else
                    {
                        return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format, _traceInfo.ChromTraceInfo[traceIndex].TraceName, _methodData.ExcitationWavelength1, _methodData.EmissionWavelength1);
                    }
                case 1:
                    return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format, _traceInfo.ChromTraceInfo[traceIndex].TraceName, _methodData.ExcitationWavelength2, _methodData.EmissionWavelength2);
                case 2:
                    return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format, _traceInfo.ChromTraceInfo[traceIndex].TraceName, _methodData.ExcitationWavelength3, _methodData.EmissionWavelength3);
                case 3:
                    return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format, _traceInfo.ChromTraceInfo[traceIndex].TraceName, _methodData.ExcitationWavelength4, _methodData.EmissionWavelength4);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Chromatogram traces without their own acquisition stop time, and all auxiliary traces,
        /// take their run time from the stop time, so run times are recomputed here.
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }

        #endregion

        #region メソッドオーバーライド

        private void CreateTraceRunInfo()
        {
            // Starting defaults: chromatogram traces do not acquire, have zero delay and run time,
            // and sample at 10.0; auxiliary traces adjust their run time, start at zero and sample
            // at 1.0. NotifyMethodChange and UpdateRunTime overwrite these values later.
            if (_traceInfo.NumChromTraces > 0)
            {
                this._chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
                for (int index = 0; index < _chromTraceRunInfo.Length; ++index)
                {
                    IUCChromTraceRunInfo runInfo = DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[index]);
                    runInfo.Acquire = false;
                    runInfo.RunDelayTime = 0.0;
                    runInfo.RunTime = 0.0;
                    runInfo.SampleFreq = 10.0;
                    _chromTraceRunInfo[index] = runInfo;
                }
            }

            if (_traceInfo.NumAuxTraces > 0)
            {
                this._auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
                for (int index = 0; index < _auxTraceRunInfo.Length; ++index)
                {
                    IUCAuxTraceRunInfo runInfo = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[index]);
                    runInfo.AdjustRunTime = true;
                    runInfo.RunTime = 0.0;
                    runInfo.SampleFreq = 1.0;
                    _auxTraceRunInfo[index] = runInfo;
                }
            }

            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int index = 0; index < _monitorTraceDataInfo.Length; ++index)
                {
                    IUCMonitorTraceDataInfo dataInfo = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo[index];
                    // No status is available yet, so the name takes the plain "trace name (axis
                    // title)" form.
                    dataInfo.TraceName = GetTraceName(index, null);
                    dataInfo.YAxisMult = traceInfo.YAxisMult;
                    dataInfo.YAxisTitle = traceInfo.YAxisTitle;
                    _monitorTraceDataInfo[index] = dataInfo;
                }
            }
        }

        public void UpdateMonitorTraceName(StatusData status)
        {
            // The count check guards the indexing, because the monitor array is left null when
            // there are no monitor traces.
            if (_traceInfo.NumMonitorTraces > 0)
            {
                for (int i = 0; i < _monitorTraceDataInfo.Length; ++i)
                {
                    _monitorTraceDataInfo[i].TraceName = GetTraceName(i, status);
                }
            }
        }

        /// <summary>
        /// Without status, when the device is not online, or for the cell temperature signal, the
        /// name is "trace name (axis title)". Otherwise Signal1 to Signal4 add the live excitation
        /// and emission wavelengths of channels 1 to 4, with Signal1 showing only excitation when
        /// emission is zero-order. Any other signal ID gives an empty name.
        /// </summary>
        private string GetTraceName(int traceIndex, StatusData status)
        {
            IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo[traceIndex];
            IUCTraceInfoEx traceInfoEx = traceInfo as IUCTraceInfoEx;

            if (status == null)
            {
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }
            else if (status.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline || traceInfoEx.SignalID == "CellTemperature_Actual")
            {
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }
            else
            {
                switch (traceInfoEx.SignalID)
                {
                    case "Signal1":
                        if (status.EmissionWavelength1_ZeroOrder)
                        {
                            return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_Online_ZeroOrder,
                                traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength1);
                        }
                        else
                        {
                            return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_Online,
                                traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength1, status.EmissionWavelength1);
                        }
                    case "Signal2":
                        return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_Online,
                            traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength2, status.EmissionWavelength2);
                    case "Signal3":
                        return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_Online,
                            traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength3, status.EmissionWavelength3);
                    case "Signal4":
                        return string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TraceName_Format_Online,
                            traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength4, status.EmissionWavelength4);
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// A chromatogram trace's run time is the method's acquisition stop time times 60 when the
        /// method enables that setting, and otherwise the shared stop time times 60. Auxiliary
        /// traces always use the stop time, so a stop time of 10 gives them a run time of 600.
        /// </summary>
        private void UpdateRunTime()
        {
            for (int i = 0; i < NumChromTraces; i++)
            {
                if ((_methodData != null) && _methodData.UseAcquisitionStopTime)
                {
                    _chromTraceRunInfo[i].RunTime = _methodData.AcquisitionStopTime * 60.0;
                }
                else
                {
                    _chromTraceRunInfo[i].RunTime = _stopTime * 60.0;
                }
            }
            for (int i = 0; i < NumAuxTraces; i++)
            {
                _auxTraceRunInfo[i].RunTime = _stopTime * 60.0;
            }
        }

        /// <summary>
        /// Fixed multiplier that UpdateTraceRunInfo assigns as YAxisMult to every chromatogram
        /// trace.
        /// </summary>
        private double GetScaleFactor()
        {
            return 0.001;
        }

        #endregion
    }
}
