/*
 * Builds and keeps the trace descriptions for one detector configuration: four signal channels and
 * a cell temperature trace, each as a chromatogram or auxiliary entry and as a monitor entry, plus
 * expected traces from TraceDataCreator. The constructor sizes the arrays for the largest case and
 * sets default counts. NotifyConfigChange reads _configData, so that must be assigned before it
 * runs; it clears the arrays, picks the counts from whether 4-channel mode is supported, then
 * calls CreateTraceInfo_RF20A to fill the slots. The trace objects live in fields and are created
 * only on the first fill, so later calls reuse them with the settings given then. The counts, not
 * the array lengths, tell how many leading slots are in use.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.FLD.Properties;
using Calvetix.BELRARO.DataHelper;
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 起動コンフィギュレーション毎のトレース情報を保持するトレース情報クラス
    /// </summary>
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Array sizes for the largest case: the chromatogram array always holds all four channels,
        /// even when only the first two are counted.
        /// </summary>
        private const int MAX_CHROM_TRACES = 4;
        private const int MAX_AUX_TRACES = 1;

        // RF20
        private const int FLD_CHROM_TRACES = 2;
        /// <summary>
        /// Used when Attribute_Rf4chModeSupported is true; the plain FLD_ counts apply otherwise.
        /// </summary>
        private const int FLD_CHROM_TRACES_RF4CH = 4;
        private const int FLD_AUX_TRACES = 1;

        // RF30
        private const int MAX_MONITOR_TRACES = 5;
        /// <summary>
        /// Three monitor slots without 4-channel mode (two signals plus cell temperature), five
        /// with it (four signals plus cell temperature).
        /// </summary>
        private const int FLD_MONITOR_TRACES = 3;
        private const int FLD_MONITOR_TRACES_RF4CH = 5;

        // RF20
        private IUCChromTraceInfo _ch1Signal = null;
        private IUCChromTraceInfo _ch2Signal = null;
        private IUCChromTraceInfo _ch3Signal = null;
        private IUCChromTraceInfo _ch4Signal = null;
        private IUCAuxTraceInfo _cellTemp = null;
        /// <summary>
        /// Monitor counterparts of the trace fields above; both sets stay null until the first
        /// CreateTraceInfo_RF20A call and are reused afterwards.
        /// </summary>
        private IUCMonitorTraceInfo _monitorCh1Signal = null;
        private IUCMonitorTraceInfo _monitorCh2Signal = null;
        private IUCMonitorTraceInfo _monitorCh3Signal = null;
        private IUCMonitorTraceInfo _monitorCh4Signal = null;
        private IUCMonitorTraceInfo _monitorCellTemp = null;

        /// <summary>
        /// Last list returned by TraceDataCreator; its entries are copied into _expectedTraceInfo.
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedFLDTraceInfo = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ConfigTraceInfo()
        {
            _numChromTraces = FLD_CHROM_TRACES;
            _numAuxTraces = FLD_AUX_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _numMonitorTraces = FLD_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];

            // Two empty slots as a start; CreateExpectedTraceInfo later replaces both the count
            // and the array with the creator's result.
            _numExpectedTraces = 2;
            _expectedTraceInfo = new IUCExpectedTraceInfo[2];
        }

        /// <summary>
        /// Configurationの変更を、TraceInfoクラスに通知します。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Slots are cleared first so no entry from an earlier configuration remains; all of
            // them are refilled below from the cached field objects.
            System.Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);
            _numChromTraces = FLD_CHROM_TRACES;
            _numAuxTraces = FLD_AUX_TRACES;
            _numMonitorTraces = FLD_MONITOR_TRACES;
            // Example: with 4-channel support the counts become 4 chromatogram and 5 monitor
            // traces; without it they stay 2 and 3, and the aux count is 1 either way.
            if (_configData.Attribute_Rf4chModeSupported)
            {
                _numChromTraces = FLD_CHROM_TRACES_RF4CH;
                _numMonitorTraces = FLD_MONITOR_TRACES_RF4CH;
            }
            CreateTraceInfo_RF20A();
        }

        private void CreateTraceInfo_RF20A()
        {
            // The tab label goes into each new trace's DetectorName and, through GetTraceName or
            // the cell temperature format, into its TraceName.
            string detectorName = _configData.GetTabLabel();

            #region Chromatogram Trace
            // Each channel object is built once; if it already exists, its settings, including
            // names made from the earlier tab label, are left unchanged.
            if (_ch1Signal == null)
            {
                _ch1Signal = DataFactory.CreateChromTraceInfo();
                _ch1Signal.DetectorName = detectorName;
                _ch1Signal.TraceName = GetTraceName(1);
                // Signal channels pair a 0.001 multiplier with a millivolt axis title; the
                // temperature traces use 1.0 with degrees Celsius.
                _ch1Signal.YAxisMult = 0.001;
                _ch1Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                _ch1Signal.IsEquidistant = true;
                _ch1Signal.IsIntegrable = true;
                _ch1Signal.WantMultiChannnel = false;
                // The extended identifiers are set only when the factory's object also implements
                // IUCTraceInfoEx; otherwise the trace keeps just the base properties.
                IUCTraceInfoEx exData = _ch1Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    // SignalID and SignalIndex match the monitor trace of the same channel below,
                    // so the chromatogram and monitor entries of one channel carry the same
                    // identifiers.
                    exData.SignalID = "Signal1";
                    exData.SignalIndex = 1;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_ch2Signal == null)
            {
                _ch2Signal = DataFactory.CreateChromTraceInfo();
                _ch2Signal.DetectorName = detectorName;
                _ch2Signal.TraceName = GetTraceName(2);
                _ch2Signal.YAxisMult = 0.001;
                _ch2Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                _ch2Signal.IsEquidistant = true;
                _ch2Signal.IsIntegrable = true;
                _ch2Signal.WantMultiChannnel = false;
                IUCTraceInfoEx exData = _ch2Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal2";
                    exData.SignalIndex = 2;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_ch3Signal == null)
            {
                _ch3Signal = DataFactory.CreateChromTraceInfo();
                _ch3Signal.DetectorName = detectorName;
                _ch3Signal.TraceName = GetTraceName(3);
                _ch3Signal.YAxisMult = 0.001;
                _ch3Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                _ch3Signal.IsEquidistant = true;
                _ch3Signal.IsIntegrable = true;
                _ch3Signal.WantMultiChannnel = false;
                IUCTraceInfoEx exData = _ch3Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal3";
                    exData.SignalIndex = 3;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_ch4Signal == null)
            {
                _ch4Signal = DataFactory.CreateChromTraceInfo();
                _ch4Signal.DetectorName = detectorName;
                _ch4Signal.TraceName = GetTraceName(4);
                _ch4Signal.YAxisMult = 0.001;
                _ch4Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                _ch4Signal.IsEquidistant = true;
                _ch4Signal.IsIntegrable = true;
                _ch4Signal.WantMultiChannnel = false;
                IUCTraceInfoEx exData = _ch4Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal4";
                    exData.SignalIndex = 4;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = detectorName;
                _cellTemp.TraceName = string.Format(Properties.Resources.TraceName_CellTemperature_Format,
                    _configData.GetTabLabel());
                _cellTemp.YAxisMult = 1.0;
                _cellTemp.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx exData = _cellTemp as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "CellTemperature_Actual";
                    exData.SignalIndex = 21;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }

            // All four channels are stored whatever the count; with _numChromTraces at 2, only ch1
            // and ch2 fall in the counted range.
            _chromTraceInfo[0] = _ch1Signal;
            _chromTraceInfo[1] = _ch2Signal;
            _chromTraceInfo[2] = _ch3Signal;
            _chromTraceInfo[3] = _ch4Signal;
            _auxTraceInfo[0] = _cellTemp;
            #endregion Chromatogram Trace

            #region Monitor Trace
            if (_monitorCh1Signal == null)
            {
                _monitorCh1Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh1Signal.DetectorName = detectorName;
                _monitorCh1Signal.TraceName = GetTraceName(1);
                _monitorCh1Signal.YAxisMult = 0.001;
                _monitorCh1Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                IUCTraceInfoEx exData = _monitorCh1Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal1";
                    exData.SignalIndex = 1;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_monitorCh2Signal == null)
            {
                _monitorCh2Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh2Signal.DetectorName = detectorName;
                _monitorCh2Signal.TraceName = GetTraceName(2);
                _monitorCh2Signal.YAxisMult = 0.001;
                _monitorCh2Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                IUCTraceInfoEx exData = _monitorCh2Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal2";
                    exData.SignalIndex = 2;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_monitorCh3Signal == null)
            {
                _monitorCh3Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh3Signal.DetectorName = detectorName;
                _monitorCh3Signal.TraceName = GetTraceName(3);
                _monitorCh3Signal.YAxisMult = 0.001;
                _monitorCh3Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                IUCTraceInfoEx exData = _monitorCh3Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal3";
                    exData.SignalIndex = 3;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_monitorCh4Signal == null)
            {
                _monitorCh4Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh4Signal.DetectorName = detectorName;
                _monitorCh4Signal.TraceName = GetTraceName(4);
                _monitorCh4Signal.YAxisMult = 0.001;
                _monitorCh4Signal.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mV;
                IUCTraceInfoEx exData = _monitorCh4Signal as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "Signal4";
                    exData.SignalIndex = 4;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }
            if (_monitorCellTemp == null)
            {
                // This relies on the aux cell temperature section above having run in the same
                // call, since its TraceName is copied here.
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = detectorName;
                // _cellTemp と同じもので作成します
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1.0;
                _monitorCellTemp.YAxisTitle = BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx exData = _monitorCellTemp as IUCTraceInfoEx;
                if (exData != null)
                {
                    exData.SignalID = "CellTemperature_Actual";
                    exData.SignalIndex = 21;
                    exData.DeviceShortName = CommonData.Resources.ComponentName.RF;
                }
            }

            // Layout for 4-channel mode: channels 1 to 4 in slots 0 to 3 and cell temperature in
            // slot 4.
            _monitorTraceInfo[0] = _monitorCh1Signal;
            _monitorTraceInfo[1] = _monitorCh2Signal;
            _monitorTraceInfo[2] = _monitorCh3Signal;
            _monitorTraceInfo[3] = _monitorCh4Signal;
            _monitorTraceInfo[4] = _monitorCellTemp;

            // Trace without 4-channel mode: the array becomes [ch1, ch2, cellTemp, ch4, cellTemp]
            // with count 3, so the counted traces are ch1, ch2 and cell temperature.
            if (_numMonitorTraces == FLD_MONITOR_TRACES)
            {
                // セル温度用に、３トレース目にセルのトレース情報を登録しておきます
                _monitorTraceInfo[2] = _monitorCellTemp;
            }
            #endregion Monitor Trace

            // Expected traces are rebuilt on every call, unlike the cached objects above.
            CreateExpectedTraceInfo();
        }

        /// <summary>
        /// トレース名の生成
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        string GetTraceName(int num)
        {
            // Fills the signal name format with the tab label and the channel number, e.g.
            // GetTraceName(3) passes the label and 3; the label is read afresh on each call.
            return string.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel(), num);
        }

        /// <summary>
        /// ExpectedTraceの生成
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // The creator receives the whole configuration; the count follows the returned list,
            // so it may differ from the two set in the constructor.
            _expectedFLDTraceInfo = TraceDataCreator.CreateExpectedTraceInfo(_configData);

            _numExpectedTraces = _expectedFLDTraceInfo.Count;
            // ToArray copies the list's entries into a new array, so later changes to the list
            // object do not alter this array.
            _expectedTraceInfo = _expectedFLDTraceInfo.ToArray();
        }
    }
}
