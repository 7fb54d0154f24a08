/*
 * Describes the signal traces a RID detector offers: one chromatogram signal, one cell-temperature
 * auxiliary trace, and monitor copies of both. The constructor sets the counts and allocates
 * arrays sized to the maxima, which exceed the counts, so trailing slots stay null.
 * NotifyConfigChange must run after the owner has assigned the configuration. It clears the
 * arrays, resets the counts and lets the model pick a build method. Each build method creates its
 * four descriptor objects only on first call, reuses them afterwards, and puts them back into the
 * array slots.
 */
using System;

using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.RID.Properties;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// トレースの情報を扱います。
    /// </summary>
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        #region Constants
        /// <summary>
        /// Max Chrom traces
        /// </summary>
        private const int MAX_CHROM_TRACES = 2;

        /// <summary>
        /// Max Auxiliary traces
        /// </summary>
        private const int MAX_AUX_TRACES = 1;

        /// <summary>
        /// Max Monitor traces
        /// </summary>
        private const int MAX_MONITOR_TRACES = 3;


        /// <summary>
        /// 基本トレース数　クロマ
        /// </summary>
        private const int RID_CHROM_TRACES = 1;

        /// <summary>
        /// 基本トレース数　オーグジラリ
        /// </summary>
        private const int RID_AUX_TRACES = 1;

        /// <summary>
        /// 基本トレース数　モニタ
        /// </summary>
        private const int RID_MONITOR_TRACES = 2;

        #endregion

        /// <summary>
        /// Signal 
        /// </summary>
        private IUCChromTraceInfo              _signal;

        /// <summary>
        /// Cell Temperature
        /// </summary>
        private IUCAuxTraceInfo                _cellTemp;

        /// <summary>
        /// Monitor Signal
        /// </summary>
        private IUCMonitorTraceInfo            _monitorSignal;

        /// <summary>
        /// Monitor Cell Temperature
        /// </summary>
        private IUCMonitorTraceInfo            _monitorCellTemp;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigTraceInfo()
        {
            // The published counts start at 1 chromatogram, 1 auxiliary and 2 monitor traces, and
            // callers index from 0 to the count minus 1.
            _numChromTraces = RID_CHROM_TRACES;
            _numAuxTraces = RID_AUX_TRACES;
            _numMonitorTraces = RID_MONITOR_TRACES;

            // The arrays hold 2, 1 and 3 slots, so chromatogram slot 1 and monitor slot 2 are not
            // filled here and stay null.
            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }
        #endregion コンストラクタ

        /// <summary>
        /// Notify Config Change
        /// </summary>
        public override void NotifyConfigChange()
        {
            //クリア
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            // Clearing empties every slot before the build method refills the ones it uses, so no
            // entry from a previous call lingers. The descriptor fields themselves are kept.
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Both build methods fill exactly this many slots: chromatogram 0, auxiliary 0, and
            // monitor 0 and 1.
            _numChromTraces = RID_CHROM_TRACES;
            _numAuxTraces = RID_AUX_TRACES;
            _numMonitorTraces = RID_MONITOR_TRACES;

            // Only RID20A_410 gets the 410 trace set; every other model, including unknown ones,
            // uses the standard set.
            switch(_configData.Model)
            {
                case EnumRidType.RID20A_410:
                    CreateTraceInfo_RID20A_410();
                    break;
                default:
                    CreateTraceInfo_RID20A();
                    break;
            }
        }

        /// <summary>
        /// Create TraceInfo RID20A
        /// </summary>
        private void CreateTraceInfo_RID20A()
        {
            // The label is read once per build. In external detector mode it is the fixed label;
            // otherwise it is the DET-and-port form, for example with port A.
            string mainDeviceTabLabel = _configData.GetTabLabel();

            // The null check builds this descriptor only once. Later calls, even after the model
            // or tab label changes, reuse it with the name and unit it was first given.
            if (_signal == null)
            {
                _signal = DataFactory.CreateChromTraceInfo();
                _signal.DetectorName = mainDeviceTabLabel;
                _signal.TraceName = GetTraceName(1);
                // The signal uses a 0.001 multiplier with the Unit_uRIU title, the same pair the
                // monitor signal gets below; the cell temperature uses 1.0 with Unit_Celsius.
                _signal.YAxisMult = 0.001;
                _signal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uRIU;
                //Chromの固有項目
                _signal.IsEquidistant = true;
                // Only the chromatogram signal is marked equidistant, integrable and
                // single-channel; the auxiliary and monitor descriptors set none of these.
                _signal.IsIntegrable = true;
                _signal.WantMultiChannnel = false;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _signal as IUCTraceInfoEx;
                // The extended interface is optional. When the created object does not implement
                // IUCTraceInfoEx, the signal ID, index and short name are not set.
                if (uCTraceInfo != null)
                {
                    // The chromatogram and monitor signals carry the same SignalID and index,
                    // Signal1 and 1.
                    uCTraceInfo.SignalID = "Signal1";
                    uCTraceInfo.SignalIndex = 1;

                    //CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = mainDeviceTabLabel;
                // The cell-temperature name is built from the tab label, and the monitor copy
                // below takes this name unchanged.
                _cellTemp.TraceName = string.Format(Properties.Resources.TraceName_CellTemperature_Format, _configData.GetTabLabel());
                _cellTemp.YAxisMult = 1.0;
                _cellTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _cellTemp as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "CellTemperature_Actual";
                    uCTraceInfo.SignalIndex = 21; //HEATER1(0)温度
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            //Configure standard channels
            _chromTraceInfo[0] = _signal;
            // Slot 0 of each array is refilled on every call because NotifyConfigChange cleared it
            // just before.
            _auxTraceInfo[0] = _cellTemp;

            //--monitorCh--
            if (_monitorSignal == null)
            {
                _monitorSignal = DataFactory.CreateMonitorTraceInfo();
                _monitorSignal.DetectorName = mainDeviceTabLabel;
                _monitorSignal.TraceName = GetTraceName(1);
                _monitorSignal.YAxisMult = 0.001;
                _monitorSignal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uRIU;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _monitorSignal as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "Signal1";
                    uCTraceInfo.SignalIndex = 1;
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            if (_monitorCellTemp == null)
            {
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = mainDeviceTabLabel;
                // Copying _cellTemp.TraceName relies on _cellTemp having been built earlier in
                // this method. Moving this block above that one would dereference null on the
                // first call.
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1.0;
                _monitorCellTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _monitorCellTemp as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "CellTemperature_Actual";
                    uCTraceInfo.SignalIndex = 21; //HEATER1(0)温度
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            //Configure monitor channels
            _monitorTraceInfo[0] = _monitorSignal;
            // Monitor slot 2 stays null; only the first two slots are published through the count
            // of 2.
            _monitorTraceInfo[1] = _monitorCellTemp;
        }

        /// <summary>
        /// Create TraceInfo
        /// </summary>
        private void CreateTraceInfo_RID20A_410()
        {
            // Same steps as CreateTraceInfo_RID20A; the only difference is the chromatogram
            // signal's axis title.
            string mainDeviceTabLabel = _configData.GetTabLabel();

            if (_signal == null)
            {
                // _signal is shared with the RID20A build and made only once. A switch between
                // models after the first build therefore keeps whichever axis title was set first.
                _signal = DataFactory.CreateChromTraceInfo();
                _signal.DetectorName = mainDeviceTabLabel;
                _signal.TraceName = GetTraceName(1);
                _signal.YAxisMult = 0.001;
                // Here the chromatogram axis title is Unit_mV instead of Unit_uRIU. The multiplier
                // stays 0.001, and the monitor signal below keeps Unit_uRIU.
                _signal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV;
                //Chromの固有項目
                _signal.IsEquidistant = true;
                _signal.IsIntegrable = true;
                _signal.WantMultiChannnel = false;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _signal as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "Signal1";
                    uCTraceInfo.SignalIndex = 1;

                    //CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            if (_cellTemp == null)
            {
                _cellTemp = DataFactory.CreateAuxTraceInfo();
                _cellTemp.DetectorName = mainDeviceTabLabel;
                _cellTemp.TraceName = string.Format(Properties.Resources.TraceName_CellTemperature_Format, _configData.GetTabLabel());
                _cellTemp.YAxisMult = 1.0;
                _cellTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _cellTemp as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "CellTemperature_Actual";
                    uCTraceInfo.SignalIndex = 21; //HEATER1(0)温度
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            //Configure standard channels
            _chromTraceInfo[0] = _signal;
            _auxTraceInfo[0] = _cellTemp;

            //--monitorCh--
            if (_monitorSignal == null)
            {
                _monitorSignal = DataFactory.CreateMonitorTraceInfo();
                _monitorSignal.DetectorName = mainDeviceTabLabel;
                _monitorSignal.TraceName = GetTraceName(1);
                _monitorSignal.YAxisMult = 0.001;
                _monitorSignal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uRIU;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _monitorSignal as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "Signal1";
                    uCTraceInfo.SignalIndex = 1;
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            if (_monitorCellTemp == null)
            {
                _monitorCellTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorCellTemp.DetectorName = mainDeviceTabLabel;
                // As in the RID20A build, this depends on _cellTemp being set above.
                _monitorCellTemp.TraceName = _cellTemp.TraceName;
                _monitorCellTemp.YAxisMult = 1.0;
                _monitorCellTemp.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

                //Add TraceName and SignalID
                IUCTraceInfoEx uCTraceInfo = _monitorCellTemp as IUCTraceInfoEx;
                if (uCTraceInfo != null)
                {
                    uCTraceInfo.SignalID = "CellTemperature_Actual";
                    uCTraceInfo.SignalIndex = 21; //HEATER1(0)温度
                    // CHAOS用パラメータ
                    uCTraceInfo.DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
                }
            }

            //Configure monitor channels
            _monitorTraceInfo[0] = _monitorSignal;
            // Same layout as the RID20A build: the signal goes in monitor slot 0 and the cell
            // temperature in slot 1.
            _monitorTraceInfo[1] = _monitorCellTemp;
        }


        /// <summary>
        /// get Trace Name
        /// </summary>
        /// <param name="num">trace number</param>
        /// <returns>trace name</returns>
        private string GetTraceName(int num)
        {
            // Fills TraceName_Signal_Format with the tab label and the given number. Both callers
            // pass 1, so the signal and the monitor signal get the same name.
            return string.Format(Calvetix.LCDriver.CBM20A.RID.Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel(), num);
        }
    }
}
