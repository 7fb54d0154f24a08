/*
 * Builds and caches the trace descriptors for a detector. Four signal channels become chromatogram
 * traces, cell temperature becomes an aux trace, the same five signals become monitor traces, and
 * expected traces are added. The constructor sizes each array for its maximum and sets the base
 * counts. NotifyConfigChange clears the arrays, picks 2 or 4 chromatogram and 3 or 5 monitor
 * traces from the inherited configuration data, then calls CreateTraceInfo_RF20A. That method
 * creates each descriptor only while its field is null and reuses it afterwards, fills the arrays,
 * and rebuilds the expected traces.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.FLD.Properties;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// Ucコンポーネントのトレース情報をTSで渡すクラスの実装
    /// </summary>
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// 最大検出器トレース数 : Chrom
        /// </summary>
        private const int MAX_CHROM_TRACES = 4;

        /// <summary>
        /// 最大検出器トレース数 : Aux
        /// </summary>
        private const int MAX_AUX_TRACES = 1;

        /// <summary>
        /// FLDトレース数
        /// </summary>
        private const int FLD_CHROM_TRACES = 2;

        /// <summary>
        /// FLDトレース数
        /// </summary>
        private const int FLD_CHROM_TRACES_RF4CH = 4;

        /// <summary>
        /// FLDトレース数
        /// </summary>
        private const int FLD_AUX_TRACES = 1;

        // Monitor
        /// <summary>
        /// 最大検出器トレース数 : Monitor
        /// </summary>
        private const int MAX_MONITOR_TRACES = 5;

        /// <summary>
        /// FLDトレース数
        /// </summary>
        private const int FLD_MONITOR_TRACES = 3;

        /// <summary>
        /// FLDトレース数
        /// </summary>
        private const int FLD_MONITOR_TRACES_RF4CH = 5;

        /// <summary>
        /// Cached chromatogram descriptors for channels 1 to 4; each is created once by
        /// CreateTraceInfo_RF20A and kept across configuration changes, so clearing the arrays
        /// never discards them.
        /// </summary>
        private IUCChromTraceInfo _ch1Signal;
        private IUCChromTraceInfo _ch2Signal;
        private IUCChromTraceInfo _ch3Signal;
        private IUCChromTraceInfo _ch4Signal;

        /// <summary>
        /// Cached aux descriptor for cell temperature; its trace name is also copied to the monitor
        /// cell-temperature descriptor.
        /// </summary>
        private IUCAuxTraceInfo _cellTemp;

        /// <summary>
        /// Cached monitor descriptors mirroring the four channels and the cell temperature, created
        /// once and reused like the chromatogram ones.
        /// </summary>
        private IUCMonitorTraceInfo _monitorCh1Signal;
        private IUCMonitorTraceInfo _monitorCh2Signal;
        private IUCMonitorTraceInfo _monitorCh3Signal;
        private IUCMonitorTraceInfo _monitorCh4Signal;
        private IUCMonitorTraceInfo _monitorCellTemp;

        /// <summary>
        /// IUCExpectedTraceInfo
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedFLDTraceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigTraceInfo() : base()
        {
            // Counts start at the non-4ch values, while the arrays are sized for the maximum so
            // the 4ch mode fits without reallocating.
            _numChromTraces = FLD_CHROM_TRACES;
            _numAuxTraces = FLD_AUX_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];

            // Monitor
            _numMonitorTraces = FLD_MONITOR_TRACES;
            // Five slots hold four channels plus cell temperature even while only three are
            // counted.
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];

            // Two empty expected-trace slots; CreateExpectedTraceInfo later replaces both the
            // count and the array with the list built from configuration data.
            _numExpectedTraces = 2;
            _expectedTraceInfo = new IUCExpectedTraceInfo[2];
        }

        /// <summary>
        /// Analog configuration change notification handler
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Clear
            System.Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            // Only the array slots are emptied; the cached descriptor fields keep their objects,
            // so the rebuild below puts the same instances back.
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);

            // Monitor
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Counts are reset to the base values on every call, so a configuration without 4ch
            // support drops back from 4 and 5 to 2 and 3.
            _numChromTraces = FLD_CHROM_TRACES;
            _numAuxTraces = FLD_AUX_TRACES;

            // Monitor
            _numMonitorTraces = FLD_MONITOR_TRACES;


            // Example: with 4ch support the counts become 4 chromatogram, 1 aux and 5 monitor
            // traces; without it they stay 2, 1 and 3.
            if (_configData.Attribute_Rf4chModeSupported)
            {
                _numChromTraces = FLD_CHROM_TRACES_RF4CH;

                // Monitor
                _numMonitorTraces = FLD_MONITOR_TRACES_RF4CH;
            }
            // Create trace info
            CreateTraceInfo_RF20A();
        }

        /// <summary>
        /// RF20A ：　Create trace info
        /// </summary>
        private void CreateTraceInfo_RF20A()
        {
            // The tab label is read on each call but only reaches descriptors created now;
            // existing ones keep the names from their first creation.
            string detectorName = _configData.GetTabLabel();

            // 波長Ch1
            if (_ch1Signal == null)
            {
                // Chromatogram channel descriptor: mV axis title with a 0.001 multiplier,
                // equidistant and integrable, with no multi-channel request.
                _ch1Signal = DataFactory.CreateChromTraceInfo();
                _ch1Signal.DetectorName = detectorName;
                _ch1Signal.TraceName = GetTraceName(1);
                _ch1Signal.YAxisMult = 0.001;
                _ch1Signal.YAxisTitle = UnitString.Unit_mV;
                _ch1Signal.IsEquidistant = true;
                _ch1Signal.IsIntegrable = true;
                _ch1Signal.WantMultiChannnel = false;

                // The extended identity is set only when the factory's object also implements
                // IUCTraceInfoEx; otherwise the descriptor carries no SignalID, index or device
                // short name.
                var ch1SignalEx = _ch1Signal as IUCTraceInfoEx;
                if (ch1SignalEx != null)
                {
                    // SignalID and SignalIndex follow the channel number, and the monitor
                    // descriptor for the same channel below uses the same pair.
                    ch1SignalEx.SignalID = "Signal1";
                    ch1SignalEx.SignalIndex = 1;
                    ch1SignalEx.DeviceShortName = ComponentName.RF;
                }
            }


            // 波長Ch2
            if (_ch2Signal == null)
            {
                _ch2Signal = DataFactory.CreateChromTraceInfo();
                _ch2Signal.DetectorName = detectorName;
                _ch2Signal.TraceName = GetTraceName(2);
                _ch2Signal.YAxisMult = 0.001;
                _ch2Signal.YAxisTitle = UnitString.Unit_mV;
                _ch2Signal.IsEquidistant = true;
                _ch2Signal.IsIntegrable = true;
                _ch2Signal.WantMultiChannnel = false;

                var ch2SignalEx = _ch2Signal as IUCTraceInfoEx;
                if (ch2SignalEx != null)
                {
                    ch2SignalEx.SignalID = "Signal2";
                    ch2SignalEx.SignalIndex = 2;
                    ch2SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // 波長Ch3
            if (_ch3Signal == null)
            {
                _ch3Signal = DataFactory.CreateChromTraceInfo();
                _ch3Signal.DetectorName = detectorName;
                _ch3Signal.TraceName = GetTraceName(3);
                _ch3Signal.YAxisMult = 0.001;
                _ch3Signal.YAxisTitle = UnitString.Unit_mV;
                _ch3Signal.IsEquidistant = true;
                _ch3Signal.IsIntegrable = true;
                _ch3Signal.WantMultiChannnel = false;

                var ch3SignalEx = _ch3Signal as IUCTraceInfoEx;
                if (ch3SignalEx != null)
                {
                    ch3SignalEx.SignalID = "Signal3";
                    ch3SignalEx.SignalIndex = 3;
                    ch3SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // Ch4
            if (_ch4Signal == null)
            {
                _ch4Signal = DataFactory.CreateChromTraceInfo();
                _ch4Signal.DetectorName = detectorName;
                _ch4Signal.TraceName = GetTraceName(4);
                _ch4Signal.YAxisMult = 0.001;
                _ch4Signal.YAxisTitle = UnitString.Unit_mV;
                _ch4Signal.IsEquidistant = true;
                _ch4Signal.IsIntegrable = true;
                _ch4Signal.WantMultiChannnel = false;

                var ch4SignalEx = _ch4Signal as IUCTraceInfoEx;
                if (ch4SignalEx != null)
                {
                    ch4SignalEx.SignalID = "Signal4";
                    ch4SignalEx.SignalIndex = 4;
                    ch4SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // Cell Temperature (Aux)
            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = detectorName;
                // The name comes from the resource format with the tab label as its only argument.
                _cellTemp.TraceName = string.Format(Properties.Resources.TraceName_CellTemperature_Format, _configData.GetTabLabel());
                _cellTemp.YAxisMult = 1.0;
                _cellTemp.YAxisTitle = UnitString.Unit_Celsius;

                var cellTempEx = _cellTemp as IUCTraceInfoEx;
                if (cellTempEx != null)
                {
                    cellTempEx.SignalID = "CellTemperature_Actual";
                    // Same SignalID and SignalIndex as the monitor cell-temperature descriptor, so
                    // both refer to one signal.
                    cellTempEx.SignalIndex = 21;
                    cellTempEx.DeviceShortName = ComponentName.RF;
                }
            }

            // All four channels are placed whatever the mode; only the counts differ between 2 and
            // 4.
            _chromTraceInfo[0] = _ch1Signal;
            _chromTraceInfo[1] = _ch2Signal;
            _chromTraceInfo[2] = _ch3Signal;
            _chromTraceInfo[3] = _ch4Signal;
            _auxTraceInfo[0] = _cellTemp;

            // 波長Ch1
            if (_monitorCh1Signal == null)
            {
                // Monitor descriptors get the axis settings but not the equidistant, integrable or
                // multi-channel flags that the chromatogram ones carry.
                _monitorCh1Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh1Signal.DetectorName = detectorName;
                _monitorCh1Signal.TraceName = GetTraceName(1);
                _monitorCh1Signal.YAxisMult = 0.001;
                _monitorCh1Signal.YAxisTitle = UnitString.Unit_mV;

                var monitorCh1SignalEx = _monitorCh1Signal as IUCTraceInfoEx;
                if (monitorCh1SignalEx != null)
                {
                    monitorCh1SignalEx.SignalID = "Signal1";
                    monitorCh1SignalEx.SignalIndex = 1;
                    monitorCh1SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // 波長Ch2
            if (_monitorCh2Signal == null)
            {
                _monitorCh2Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh2Signal.DetectorName = detectorName;
                _monitorCh2Signal.TraceName = GetTraceName(2);
                _monitorCh2Signal.YAxisMult = 0.001;
                _monitorCh2Signal.YAxisTitle = UnitString.Unit_mV;

                var monitorCh2SignalEx = _monitorCh2Signal as IUCTraceInfoEx;
                if (monitorCh2SignalEx != null)
                {
                    monitorCh2SignalEx.SignalID = "Signal2";
                    monitorCh2SignalEx.SignalIndex = 2;
                    monitorCh2SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // 波長Ch3
            if (_monitorCh3Signal == null)
            {
                _monitorCh3Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh3Signal.DetectorName = detectorName;
                _monitorCh3Signal.TraceName = GetTraceName(3);
                _monitorCh3Signal.YAxisMult = 0.001;
                _monitorCh3Signal.YAxisTitle = UnitString.Unit_mV;

                var monitorCh3SignalEx = _monitorCh3Signal as IUCTraceInfoEx;
                if (monitorCh3SignalEx != null)
                {
                    monitorCh3SignalEx.SignalID = "Signal3";
                    monitorCh3SignalEx.SignalIndex = 3;
                    monitorCh3SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // Ch4
            if (_monitorCh4Signal == null)
            {
                _monitorCh4Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh4Signal.DetectorName = detectorName;
                _monitorCh4Signal.TraceName = GetTraceName(4);
                _monitorCh4Signal.YAxisMult = 0.001;
                _monitorCh4Signal.YAxisTitle = UnitString.Unit_mV;

                var monitorCh4SignalEx = _monitorCh4Signal as IUCTraceInfoEx;
                if (monitorCh4SignalEx != null)
                {
                    monitorCh4SignalEx.SignalID = "Signal4";
                    monitorCh4SignalEx.SignalIndex = 4;
                    monitorCh4SignalEx.DeviceShortName = ComponentName.RF;
                }
            }

            // Cell Temperature (Monitor)
            if (_monitorCellTemp == null)
            {
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = detectorName;
                // _cellTemp is non-null here because it was created earlier in this same call if
                // missing, so the aux and monitor names match.
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1.0;
                _monitorCellTemp.YAxisTitle = UnitString.Unit_Celsius;

                var monitorCellTempEx = _monitorCellTemp as IUCTraceInfoEx;
                if (monitorCellTempEx != null)
                {
                    monitorCellTempEx.SignalID = "CellTemperature_Actual";
                    monitorCellTempEx.SignalIndex = 21;
                    monitorCellTempEx.DeviceShortName = ComponentName.RF;
                }
            }

            // Monitor
            _monitorTraceInfo[0] = _monitorCh1Signal;
            _monitorTraceInfo[1] = _monitorCh2Signal;

            _monitorTraceInfo[2] = _monitorCh3Signal;
            _monitorTraceInfo[3] = _monitorCh4Signal;

            // Cell temperature always sits in the last slot, index 4, which falls within the count
            // only in 4ch mode.
            _monitorTraceInfo[4] = _monitorCellTemp;

            // With three monitor traces, index 2 is overwritten with cell temperature, so the
            // counted entries are channel 1, channel 2 and cell temperature, while channel 4 and
            // the second cell-temperature entry remain beyond the count.
            if (_numMonitorTraces == FLD_MONITOR_TRACES)
            {
                // Monitor
                _monitorTraceInfo[2] = _monitorCellTemp;
            }

            // 期待波形
            CreateExpectedTraceInfo();
        }

        /// <summary>
        /// 名称を作成する
        /// </summary>
        /// <param name="num">
        /// 1～4
        /// </param>
        /// <returns>名称</returns>
        private string GetTraceName(int num)
        {
            // Example: the tab label and num 2 fill the format's two arguments; a channel's
            // chromatogram and monitor descriptors share this name.
            return string.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel(), num);
        }

        /// <summary>
        /// 期待トレースを作成する
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // Expected traces are rebuilt from the current configuration on every call, unlike the
            // cached descriptors above.
            _expectedFLDTraceInfo = TraceDataCreator.CreateExpectedTraceInfo(_configData);
            // Count and array both come from the list, replacing the two empty slots set by the
            // constructor.
            _numExpectedTraces = _expectedFLDTraceInfo.Count;
            _expectedTraceInfo = _expectedFLDTraceInfo.ToArray();
        }
    }
}
