/*
 * Describes the traces the UV detector produces: two chromatogram signals, one aux trace for the
 * cell temperature, and monitor traces that mirror all three. The constructor only sizes the
 * arrays. NotifyConfigChange, which needs _configData to be set, fills them and builds every name
 * from the configuration's tab label. It also takes the expected traces from TraceDataCreator.
 * SetTrace fills the fields that all trace kinds share, and it adds the signal identity for traces
 * that also implement IUCTraceInfoEx.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// UVD trace information: signal 1, signal 2 and the cell temperature (aux and monitor), and the expected traces.
    /// </summary>
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        private const int UVD_CHROM_TRACES = 2;
        private const int UVD_AUX_TRACES = 1;
        /// <summary>
        /// Monitor slots 0 and 1 hold the two signals and slot 2 the cell temperature, so this must
        /// stay the sum of the other two counts.
        /// </summary>
        private const int UVD_MONITOR_TRACES = UVD_CHROM_TRACES + UVD_AUX_TRACES;

        public ConfigTraceInfo()
        {
            _numChromTraces = UVD_CHROM_TRACES;
            _numAuxTraces = UVD_AUX_TRACES;
            _numMonitorTraces = UVD_MONITOR_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[UVD_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[UVD_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[UVD_MONITOR_TRACES];
        }

        public override void NotifyConfigChange()
        {
            string detectorName = _configData.GetTabLabel();
            string cellTempName = String.Format(Properties.Resources.TraceName_CellTemperature_Format, detectorName);

            for (int i = 0; i < UVD_CHROM_TRACES; i++)
            {
                IUCChromTraceInfo signal = DataFactory.CreateChromTraceInfo();
                // Signal i gets the 1-based number i + 1: i = 0 gives signal ID Signal1, index 1
                // and a name formatted with 1.
                SetTrace(signal, detectorName, GetTraceName(i + 1), 0.001, UnitString.Unit_mAU, "Signal" + (i + 1), i + 1);
                signal.IsEquidistant = true;
                signal.IsIntegrable = true;
                signal.WantMultiChannnel = false;       // リターンシグナルを使用しない。
                _chromTraceInfo[i] = signal;
                // The monitor trace reuses the chromatogram trace's name, so both appear under the
                // same label.
                _monitorTraceInfo[i] = SetTrace(DataFactory.CreateMonitorTraceInfo(), detectorName, signal.TraceName, 0.001, UnitString.Unit_mAU, "Signal" + (i + 1), i + 1);
            }
            // The cell temperature aux trace and monitor trace share signal index 21.
            _auxTraceInfo[0] = SetTrace(DataFactory.CreateAuxTraceInfo(), detectorName, cellTempName, 1.0, UnitString.Unit_Celsius, "CellTemperature_Actual", 21);
            _monitorTraceInfo[2] = SetTrace(DataFactory.CreateMonitorTraceInfo(), detectorName, cellTempName, 1.0, UnitString.Unit_Celsius, "CellTemperature_Actual", 21);

            // 予想情報を取得
            List<IUCExpectedTraceInfo> expected = TraceDataCreator.CreateExpectedTraceInfo(_configData);
            // Count and array are replaced on every call, so the expected traces follow the latest
            // configuration.
            _numExpectedTraces = expected.Count;
            _expectedTraceInfo = expected.ToArray();
        }

        /// <summary>
        /// Generic so the caller gets back the concrete trace type it passed in and can store the
        /// result straight into a typed array.
        /// </summary>
        private static T SetTrace<T>(T trace, string detectorName, string traceName, double mult, string yTitle, string signalID, int signalIndex) where T : IUCTraceInfoBase
        {
            trace.DetectorName = detectorName;
            trace.TraceName = traceName;
            trace.YAxisMult = mult;
            trace.YAxisTitle = yTitle;
            IUCTraceInfoEx traceEx = trace as IUCTraceInfoEx;
            if (traceEx != null)
            {
                traceEx.SignalID = signalID;
                traceEx.SignalIndex = signalIndex;
                traceEx.DeviceShortName = ComponentName.UV;
            }
            return trace;
        }

        private string GetTraceName(int num)
        {
            return String.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel(), num);
        }
    }
}
