/*
 * Builds the trace descriptions a UV detector reports: two chromatogram signal channels, one
 * auxiliary cell-temperature trace, three monitor traces that match them, and a list of expected
 * traces. The constructor only sizes the arrays inherited from UCTraceInfo. NotifyConfigChange
 * fills them: it clears the arrays, restores the counts and calls CreateTraceInfo_SPD20A. That
 * method creates each trace object once and caches it in a private field, then puts the cached
 * objects into fixed array slots and asks TraceDataCreator for the expected traces. Names and
 * labels come from the configuration data's tab label, so _configData must be set before a config
 * change is signalled.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using System.Collections.Generic;




using Calvetix.LCDriver.CBM20A.UVD.Properties;
using Calvetix.LCDriver.CommonData.Resources;
using CommonData = Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// Represents information about trace data that is to be collected and displayed.
    /// </summary>
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        private const int MAX_CHROM_TRACES = 2;
        private const int MAX_AUX_TRACES = 1;
        private const int MAX_MONITOR_TRACES = MAX_CHROM_TRACES + MAX_AUX_TRACES;

        /// <summary>
        /// Chrom and aux counts add up to the monitor count (2 + 1 = 3) because each chromatogram
        /// and auxiliary trace has a monitor twin, placed in the same order.
        /// </summary>
        private const int UVD_CHROM_TRACES = 2;
        private const int UVD_AUX_TRACES = 1;
        private const int UVD_MONITOR_TRACES = UVD_CHROM_TRACES + UVD_AUX_TRACES;

        /// <summary>
        /// Cached trace objects: each is created on the first build and reused by every later
        /// config change.
        /// </summary>
        private IUCChromTraceInfo _ch1Signal;
        private IUCChromTraceInfo _ch2Signal;
        private IUCAuxTraceInfo _cellTemp;
        private IUCMonitorTraceInfo _monitorCh1Signal;
        private IUCMonitorTraceInfo _monitorCh2Signal;
        private IUCMonitorTraceInfo _monitorCellTemp;
        /// <summary>
        /// The list returned by TraceDataCreator is kept here; the inherited _expectedTraceInfo
        /// array is filled from it.
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedUVDTraceInfo;

        /// <summary>
        /// Creates a new ConfigTraceInfo object
        /// </summary>
        public ConfigTraceInfo()
        {
            // The arrays start with null entries; no trace object exists until NotifyConfigChange
            // runs.
            _numChromTraces = UVD_CHROM_TRACES;
            _numAuxTraces = UVD_AUX_TRACES;
            _numMonitorTraces = UVD_MONITOR_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[UVD_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[UVD_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[UVD_MONITOR_TRACES];
        }


        /// <summary>
        /// Reset the property.
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Every slot is emptied before the rebuild. Because the cached fields are reused, the
            // slots get the same objects back unless a field was still null.
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Counts go back to the fixed UVD values, which overrides any change made to the
            // inherited counts since the last build.
            _numChromTraces = UVD_CHROM_TRACES;
            _numAuxTraces = UVD_AUX_TRACES;
            _numMonitorTraces = UVD_MONITOR_TRACES;

            CreateTraceInfo_SPD20A();

        }

        /// <summary>
        /// Reset the property of SPD-20A,SPD-20AV
        /// </summary>
        private void CreateTraceInfo_SPD20A()
        {
            // The label is read once here for DetectorName; trace names read it again through
            // GetTraceName and the format call below. Objects created on an earlier call keep the
            // label they were given at that time.
            string DetectorName = _configData.GetTabLabel();
            if (_ch1Signal == null)
            {

                // Channel 1 chromatogram: 0.001 multiplier with the mAU axis title, evenly spaced
                // samples, integrable.
                _ch1Signal = DataFactory.CreateChromTraceInfo();
                _ch1Signal.DetectorName = DetectorName;
                _ch1Signal.TraceName = GetTraceName(1);
                _ch1Signal.YAxisMult = 0.001;
                _ch1Signal.YAxisTitle = UnitString.Unit_mAU;
                _ch1Signal.IsEquidistant = true;
                _ch1Signal.IsIntegrable = true;
                _ch1Signal.WantMultiChannnel = false;       // リターンシグナルを使用しない。

                // The extended interface is optional; if the factory's object does not implement
                // it, the signal ID, index and device short name are not set.
                IUCTraceInfoEx ch1SignalEx = _ch1Signal as IUCTraceInfoEx;
                if (ch1SignalEx != null)
                {
                    ch1SignalEx.SignalID = "Signal1";
                    ch1SignalEx.SignalIndex = 1;

                    ch1SignalEx.DeviceShortName = ComponentName.UV;
                }
            }

            if (_ch2Signal == null)
            {

                // Channel 2 matches channel 1 except for name number 2, SignalID Signal2 and index
                // 2.
                _ch2Signal = DataFactory.CreateChromTraceInfo();
                _ch2Signal.DetectorName = DetectorName;
                _ch2Signal.TraceName = GetTraceName(2);
                _ch2Signal.YAxisMult = 0.001;
                _ch2Signal.YAxisTitle = UnitString.Unit_mAU;
                _ch2Signal.IsEquidistant = true;
                _ch2Signal.IsIntegrable = true;
                _ch2Signal.WantMultiChannnel = false;       // リターンシグナルを使用しない。

                IUCTraceInfoEx ch1SignalEx = _ch2Signal as IUCTraceInfoEx;
                if (ch1SignalEx != null)
                {
                    ch1SignalEx.SignalID = "Signal2";
                    ch1SignalEx.SignalIndex = 2;

                    ch1SignalEx.DeviceShortName = ComponentName.UV;
                }
            }

            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = DetectorName;
                // The cell-temperature name formats its own resource string with the tab label;
                // the monitor twin later copies this name.
                _cellTemp.TraceName = String.Format(Properties.Resources.TraceName_CellTemperature_Format,
                                                _configData.GetTabLabel());
                _cellTemp.YAxisMult = 1.0;
                _cellTemp.YAxisTitle = UnitString.Unit_Celsius;

                IUCTraceInfoEx cellTempEx = _cellTemp as IUCTraceInfoEx;
                if (cellTempEx != null)
                {
                    cellTempEx.SignalID = "CellTemperature_Actual";
                    cellTempEx.SignalIndex = 21;

                    cellTempEx.DeviceShortName = ComponentName.UV;
                }
            }

            // Slot order is fixed: chrom slot 0 is channel 1, chrom slot 1 is channel 2, aux slot
            // 0 is cell temperature.
            _chromTraceInfo[0] = _ch1Signal;
            _chromTraceInfo[1] = _ch2Signal;
            _auxTraceInfo[0] = _cellTemp;

            if (_monitorCh1Signal == null)
            {
                // Monitor traces take the same detector name, trace names, scaling and signal IDs
                // as their chromatogram twins, but no equidistant or integrable flags are set on
                // them.
                _monitorCh1Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh1Signal.DetectorName = DetectorName;
                _monitorCh1Signal.TraceName = GetTraceName(1);
                _monitorCh1Signal.YAxisMult = 0.001;
                _monitorCh1Signal.YAxisTitle = UnitString.Unit_mAU;

                IUCTraceInfoEx ch1SignalEx = _monitorCh1Signal as IUCTraceInfoEx;
                if (ch1SignalEx != null)
                {
                    ch1SignalEx.SignalID = "Signal1";
                    ch1SignalEx.SignalIndex = 1;

                    ch1SignalEx.DeviceShortName = ComponentName.UV;
                }
            }

            if (_monitorCh2Signal == null)
            {
                _monitorCh2Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh2Signal.DetectorName = DetectorName;
                _monitorCh2Signal.TraceName = GetTraceName(2);
                _monitorCh2Signal.YAxisMult = 0.001;
                _monitorCh2Signal.YAxisTitle = UnitString.Unit_mAU;

                IUCTraceInfoEx ch1SignalEx = _monitorCh2Signal as IUCTraceInfoEx;
                if (ch1SignalEx != null)
                {
                    ch1SignalEx.SignalID = "Signal2";
                    ch1SignalEx.SignalIndex = 2;

                    ch1SignalEx.DeviceShortName = ComponentName.UV;
                }
            }

            if( _monitorCellTemp == null )
            {
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = DetectorName;
                // This reads its name from _cellTemp, so the aux trace must exist before this
                // block; the aux block earlier in this method makes sure it does.
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1.0;
                _monitorCellTemp.YAxisTitle = UnitString.Unit_Celsius;

                IUCTraceInfoEx cellTempEx = _monitorCellTemp as IUCTraceInfoEx;
                if (cellTempEx != null)
                {
                    cellTempEx.SignalID = "CellTemperature_Actual";
                    cellTempEx.SignalIndex = 21;

                    cellTempEx.DeviceShortName = ComponentName.UV;
                }
            }

            // Monitor slots follow the chrom-then-aux order: channel 1, channel 2, cell
            // temperature, which fills all three UVD_MONITOR_TRACES slots.
            _monitorTraceInfo[0] = _monitorCh1Signal;
            _monitorTraceInfo[1] = _monitorCh2Signal;
            _monitorTraceInfo[2] = _monitorCellTemp;

            // Expected traces are rebuilt on every call, unlike the cached objects above.
            CreateExpectedTraceInfo();
        }

        /// <summary>
        /// 予想トレースデータ情報を作成する。
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // 予想情報を取得
            _expectedUVDTraceInfo = TraceDataCreator.CreateExpectedTraceInfo(_configData);
            // トレース本数
            _numExpectedTraces = _expectedUVDTraceInfo.Count;
            // The count and the array both come from the same list, so they agree; an empty list
            // gives 0 and an empty array.
            _expectedTraceInfo = _expectedUVDTraceInfo.ToArray();
        }

        /// <summary>
        /// Obtain the trace name
        /// </summary>
        /// <returns>trace name</returns>
        private string GetTraceName(int num)
        {
            // The format receives the tab label as argument 0 and the channel number (1 or 2) as
            // argument 1.
            string tmpStr = String.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel(), num);

            return tmpStr;
        }
    }
}
