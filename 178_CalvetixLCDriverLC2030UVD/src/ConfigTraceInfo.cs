/*
 * Describes the traces a UV detector provides: two absorbance signal channels and a cell
 * temperature. Each is published both as a chromatogram or auxiliary trace and as a monitor trace.
 * Expected traces derived from the current configuration are added alongside them. The constructor
 * sizes the base-class arrays. NotifyConfigChange clears those arrays and refills them through
 * CreateTraceInfo_LC2030, which also rebuilds the expected trace list. Trace objects are created
 * once and kept in fields, so later configuration changes reuse the same instances and only place
 * them back into the arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Properties;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LC2030.UVD.ValDat;


namespace Calvetix.LCDriver.LC2030.UVD
{
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// These sizes bound the slot indices used in CreateTraceInfo_LC2030: chromatogram 0 and 1,
        /// aux 0, monitor 0 to 2. Adding a trace needs both a larger constant and a new slot
        /// assignment.
        /// </summary>
        private const int MAX_CHROM_TRACES = 2;
        private const int MAX_AUX_TRACES = 1;
        private const int MAX_MONITOR_TRACES = 3;
        private const int UVD_CHROM_TRACES = 2;
        private const int UVD_AUX_TRACES = 1;
        private const int UVD_MONITOR_TRACES = 3;

        /// <summary>
        /// Each cached trace is null until the first configuration change. After that it is reused
        /// on every later change, so its name and settings stay as first assigned.
        /// </summary>
        private IUCChromTraceInfo _ch1Signal;
        private IUCChromTraceInfo _ch2Signal;
        private IUCAuxTraceInfo _cellTemp;

        private IUCMonitorTraceInfo _monitorCh1Signal;
        private IUCMonitorTraceInfo _monitorCh2Signal;
        private IUCMonitorTraceInfo _monitorCellTemp;

        /// <summary>
        /// UVD Expected traces
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedUVDTraceInfo;

        /// <summary>
        /// Config Trace Infoクラスのインスタンスを生成する。
        /// </summary>
        public ConfigTraceInfo()
        {
            // The counts start at the maxima, while every array slot holds null until
            // NotifyConfigChange fills it.
            _numChromTraces = MAX_CHROM_TRACES;
            _numAuxTraces = MAX_AUX_TRACES;
            _numMonitorTraces = MAX_MONITOR_TRACES;

            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }
        /// <summary>
        /// 構成変更を通知する。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // 配列のクリア
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // 周りにトレースの情報を読んでおく
            _numChromTraces = MAX_CHROM_TRACES;
            _numAuxTraces = MAX_AUX_TRACES;
            _numMonitorTraces = MAX_MONITOR_TRACES;

            // Refills every slot and rebuilds the expected traces from whatever _configData holds
            // at this point.
            CreateTraceInfo_LC2030();

        }

        /// <summary>
        /// トレース情報を作る（LC2030 に搭載される UVD の場合）。
        /// </summary>
        private void CreateTraceInfo_LC2030()
        {
            // TabLabel names the detector on every trace and is also the prefix GetTraceName puts
            // into each signal name.
            string detectorName = Properties.Resources.TabLabel;

            // Created only on the first pass; later passes keep the existing object untouched.
            if (_ch1Signal == null)
            {
                _ch1Signal = DataFactory.CreateChromTraceInfo();
                _ch1Signal.DetectorName = detectorName;
                _ch1Signal.TraceName = GetTraceName(1);
                // Signal traces use the mAU unit title with multiplier 0.001, while the two
                // temperature traces use multiplier 1 and degrees Celsius.
                _ch1Signal.YAxisMult = 0.001d;
                _ch1Signal.YAxisTitle = CommonData.Resources.UnitString.Unit_mAU;
                _ch1Signal.IsEquidistant = true;
                _ch1Signal.IsIntegrable = true;
                _ch1Signal.WantMultiChannnel = false;

                // Extra
                IUCTraceInfoEx extraInfo = _ch1Signal as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    extraInfo.SignalID = "Signal1";
                    extraInfo.SignalIndex = 1;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }
            if (_ch2Signal == null)
            {
                _ch2Signal = DataFactory.CreateChromTraceInfo();
                _ch2Signal.DetectorName = detectorName;
                _ch2Signal.TraceName = GetTraceName(2);
                _ch2Signal.YAxisMult = 0.001d;
                _ch2Signal.YAxisTitle = CommonData.Resources.UnitString.Unit_mAU;
                _ch2Signal.IsEquidistant = true;
                _ch2Signal.IsIntegrable = true;
                _ch2Signal.WantMultiChannnel = false;

                // Extra
                IUCTraceInfoEx extraInfo = _ch2Signal as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    extraInfo.SignalID = "Signal2";
                    extraInfo.SignalIndex = 2;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }

            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = detectorName;
                // Unlike the signal traces, which use GetTraceName, the temperature name comes
                // from its own format resource filled with the detector name.
                _cellTemp.TraceName = string.Format(Properties.Resources.TraceName_CellTemperature_Format, detectorName);
                _cellTemp.YAxisMult = 1d;
                _cellTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                // Extra
                IUCTraceInfoEx extraInfo = _cellTemp as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    // レポートのハッシュテーブルに設定するためのキー
                    extraInfo.SignalID = "CellTemperature_Actual";
                    // The aux and monitor temperature traces share this ID and index, just as each
                    // signal channel shares "SignalN" and index N with its monitor counterpart.
                    extraInfo.SignalIndex = 21;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }

            // TraceInfos
            _chromTraceInfo[0] = _ch1Signal;
            _chromTraceInfo[1] = _ch2Signal;
            // Only one aux slot exists, matching MAX_AUX_TRACES.
            _auxTraceInfo[0] = _cellTemp;


            if (_monitorCh1Signal == null)
            {
                _monitorCh1Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh1Signal.DetectorName = detectorName;
                _monitorCh1Signal.TraceName = GetTraceName(1);
                _monitorCh1Signal.YAxisMult = 0.001d;
                _monitorCh1Signal.YAxisTitle = CommonData.Resources.UnitString.Unit_mAU;

                // Extra
                IUCTraceInfoEx extraInfo = _monitorCh1Signal as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    extraInfo.SignalID = "Signal1";
                    extraInfo.SignalIndex = 1;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }
            if (_monitorCh2Signal == null)
            {
                _monitorCh2Signal = DataFactory.CreateMonitorTraceInfo();
                _monitorCh2Signal.DetectorName = detectorName;
                _monitorCh2Signal.TraceName = GetTraceName(2);
                _monitorCh2Signal.YAxisMult = 0.001d;
                _monitorCh2Signal.YAxisTitle = CommonData.Resources.UnitString.Unit_mAU;

                // Extra
                IUCTraceInfoEx extraInfo = _monitorCh2Signal as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    extraInfo.SignalID = "Signal2";
                    extraInfo.SignalIndex = 2;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }

            if (_monitorCellTemp == null)
            {
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = detectorName;
                // Copies the name from _cellTemp, which the block above has already created by
                // this point. The monitor and aux temperature traces therefore carry the same
                // name.
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1d;
                _monitorCellTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                // Extra
                IUCTraceInfoEx extraInfo = _monitorCellTemp as IUCTraceInfoEx;
                if (extraInfo != null)
                {
                    // レポートのハッシュテーブルに設定するためのキー
                    extraInfo.SignalID = "CellTemperature_Actual";
                    extraInfo.SignalIndex = 21;
                    extraInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
                }
            }

            // TraceInfos
            _monitorTraceInfo[0] = _monitorCh1Signal;
            _monitorTraceInfo[1] = _monitorCh2Signal;
            // Monitor order is channel 1, channel 2, cell temperature, which fills all three
            // slots.
            _monitorTraceInfo[2] = _monitorCellTemp;

            // Expected traces are rebuilt on every call, unlike the cached trace objects above.
            CreateExpectedTraceInfo();
        }
        /// <summary>
        /// Create Expected trace information
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // The count and the array both come from this one list, so _numExpectedTraces always
            // equals the length of _expectedTraceInfo.
            _expectedUVDTraceInfo = TraceDataCreator.CreateExpectedTraceInfo(_configData);
            _numExpectedTraces = _expectedUVDTraceInfo.Count;
            _expectedTraceInfo = _expectedUVDTraceInfo.ToArray();
        }
        /// <summary>
        /// 指定した番号のｼｸﾞﾅﾙ名を取得する
        /// </summary>
        /// <param name="num">ｼｸﾞﾅﾙ番号</param>
        /// <returns>ｼｸﾞﾅﾙ名</returns>
        private string GetTraceName(int num)
        {
            // Example: num 2 fills the signal format with the TabLabel text and 2. A channel's
            // chromatogram trace and its monitor trace get the same name.
            return string.Format(Properties.Resources.TraceName_Signal_Format, Properties.Resources.TabLabel, num);
        }
    }
}
