/*
 * Keeps the run settings for the UV detector's chromatogram, auxiliary and monitor traces in step
 * with configuration, method and stop-time changes. A configuration change throws away the three
 * arrays and rebuilds them from _traceInfo. A method change then sets each chromatogram trace's
 * acquire flag, sampling frequency and scale, and recomputes run times. A stop-time change only
 * recomputes run times. The loops run up to the base class counts NumChromTraces and NumAuxTraces
 * but index the arrays built here, so CreateTraceRunInfo must have run before the method and
 * stop-time handlers.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        #region Data Member

        const int MAX_CHROM_TRACES = 2;
        const int MAX_AUX_TRACES = 1;

        #endregion


        #region Constructor

        /// <summary>
        /// Creates a new instance of the TraceRunInfo class.
        /// </summary>
        public TraceRunInfo()
        {
        }

        #endregion


        #region Event Handler

        /// <summary>
        /// Event handler routine to respond to data configuration changed.
        /// </summary> 
        public override void NotifyConfigChange()
        {
            // The base handler runs before the rebuild, and CreateTraceRunInfo reads _traceInfo
            // only afterwards.
            base.NotifyConfigChange();

            // clear data arrays
            if (_chromTraceRunInfo != null)
            {
                // Clearing and then nulling leaves a field null when the new configuration has no
                // traces of that kind, because CreateTraceRunInfo allocates only for counts above
                // zero.
                Array.Clear( _chromTraceRunInfo, 0, _chromTraceRunInfo.Length);
                _chromTraceRunInfo = null;
            }
            if (_auxTraceRunInfo != null)
            {
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                _auxTraceRunInfo = null;
            }
            if (_monitorTraceDataInfo != null )
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // create new trace run info
            CreateTraceRunInfo();
        }

        /// <summary>
        /// Event handler routine to respond to method parameters changed.
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Refer to data members
            int numChromTraces = 0;
            // The wavelength mode is read only while data acquisition is on: mode 1 gives one
            // acquired trace and mode 2 gives two, and any other mode leaves zero, so every trace
            // gets Acquire false.
            if (_methodData != null && _methodData.DataAcquisition)
            {
                switch (_methodData.WavelengthMode)
                {
                    case 1:
                        numChromTraces = 1;
                        break;

                    case 2:
                        numChromTraces = 2;
                        break;
                }
            }

            // With mode 1 and two configured traces, channel 0 is set to acquire and channel 1 is
            // not.
            for (int ch = 0; ch < NumChromTraces; ch++)
            {
                if (ch < numChromTraces)
                    _chromTraceRunInfo[ch].Acquire = true;
                else
                    _chromTraceRunInfo[ch].Acquire = false;

                // Without method data the frequency and scale keep their earlier values.
                if (_methodData == null)
                    continue;

                // Frequency and scale are applied to every chromatogram trace, including those not
                // being acquired.
                _chromTraceRunInfo[ch].SampleFreq = SamplingRate.GetFrequency(_methodData.SamplingRate);
                // This replaces the YAxisMult copied from the trace configuration in
                // CreateTraceRunInfo.
                _chromTraceRunInfo[ch].YAxisMult = GetScaleFactor();
            }

            // Run time is recomputed last, so it reflects the method's UseAcquisitionStopTime
            // choice as it now stands.
            UpdateRunTime();
        }

        /// <summary>
        /// Event handler routine to respond to StopTime change.
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }


        #endregion


        #region Private Method

        /// <summary>
        /// Builds one run-info object per configured trace of each kind, taking the name, axis
        /// multiplier and axis title from the matching _traceInfo entry.
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // Create chromatogram trace run info
            if (_traceInfo.NumChromTraces > 0)
            {
                _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo chromRunInfo = DataFactory.CreateChromTraceRunInfo();
                    // Chromatogram traces start with Acquire off and a 10.0 sample frequency, and
                    // NotifyMethodChange later sets both from the method.
                    chromRunInfo.Acquire = false;
                    chromRunInfo.IsEquidistant = true;
                    chromRunInfo.IsIntegrable = true;
                    chromRunInfo.RunDelayTime = 0.0;
                    chromRunInfo.RunTime = 0.0;
                    chromRunInfo.SampleFreq = 10.0;
                    chromRunInfo.TraceName = _traceInfo.ChromTraceInfo[i].TraceName;
                    chromRunInfo.YAxisMult = _traceInfo.ChromTraceInfo[i].YAxisMult;
                    chromRunInfo.YAxisTitle = _traceInfo.ChromTraceInfo[i].YAxisTitle;
                    _chromTraceRunInfo[i] = chromRunInfo;
                }
            }

            // Create aux trace run info
            if (_traceInfo.NumAuxTraces > 0)
            {
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
                for (int i = 0; i < _auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo auxRunInfo = DataFactory.CreateAuxTraceRunInfo();
                    // Auxiliary traces get a fixed 1.0 sample frequency, and their run time is set
                    // later by UpdateRunTime.
                    auxRunInfo.AdjustRunTime = true;
                    auxRunInfo.RunTime = 0.0;
                    auxRunInfo.SampleFreq = 1.0;
                    auxRunInfo.TraceName = _traceInfo.AuxTraceInfo[i].TraceName;
                    auxRunInfo.YAxisMult = _traceInfo.AuxTraceInfo[i].YAxisMult;
                    auxRunInfo.YAxisTitle = _traceInfo.AuxTraceInfo[i].YAxisTitle;
                    _auxTraceRunInfo[i] = auxRunInfo;
                }
            }

            // Create monitor trace run info
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo monitorRunInfo = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo monitorTraceInfo = _traceInfo.MonitorTraceInfo[i];
                    // A null status gives the plain "Name (Title)" form, because no device
                    // wavelengths are known yet.
                    monitorRunInfo.TraceName = GetTraceName(i, null);
                    monitorRunInfo.YAxisMult = monitorTraceInfo.YAxisMult;
                    monitorRunInfo.YAxisTitle = monitorTraceInfo.YAxisTitle;
                    _monitorTraceDataInfo[i] = monitorRunInfo;
                }
            }
        }

        /// <summary>
        /// Rebuilds monitor trace names from the current device status; it expects
        /// CreateTraceRunInfo to have filled _monitorTraceDataInfo.
        /// </summary>
        public void UpdateMonitorTraceName(StatusData status)
        {
            if (_traceInfo.NumMonitorTraces > 0)
            {
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    _monitorTraceDataInfo[i].TraceName = GetTraceName(i, status);
                }
            }
        }

        /// <summary>
        /// When the device is offline or the signal is CellTemperature_Actual, the name is "Name
        /// (Title)". When online, Signal1 and Signal2 add their wavelength, so Signal1 at 254 gives
        /// "Name (Title), 254 nm". Any other signal ID while online yields an empty string.
        /// </summary>
        private string GetTraceName(int traceIndex, StatusData status)
        {
            IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo[traceIndex];
            IUCTraceInfoEx traceInfoEx = traceInfo as IUCTraceInfoEx;
            if (status == null)
                return
                    string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            else
            {
                bool connected =
                    status.ConnectionState == EDeviceConnectionStates.eOnline;
                if (!connected || traceInfoEx.SignalID == "CellTemperature_Actual")
                    return
                        string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
                else
                {
                    switch (traceInfoEx.SignalID)
                    {
                        case "Signal1":
                            return
                                string.Format("{0} ({1}), {2} nm",
                                traceInfo.TraceName, traceInfo.YAxisTitle, status.Wavelength1);
                        case "Signal2":
                            return
                                string.Format("{0} ({1}), {2} nm",
                                traceInfo.TraceName, traceInfo.YAxisTitle, status.Wavelength2);
                    }
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Chromatogram run time comes from the method's acquisition stop time when the method
        /// enables it, otherwise from _stopTime. Auxiliary traces always use _stopTime. Both are
        /// multiplied by 60, so a value of 15 gives 900.
        /// </summary>
        private void UpdateRunTime()
        {
            for (int i = 0; i < NumChromTraces; i++)
            {
                if (_methodData != null && _methodData.UseAcquisitionStopTime)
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

        private double GetScaleFactor()
        {
            return 0.001;
        }


        #endregion
    }
}
