/*
 * Gives the host the oven's trace definitions: two aux traces and two monitor traces (oven
 * temperature and room temperature), plus expected-value traces built from the configuration. The
 * four aux and monitor trace objects are created on first use and then reused. Each
 * NotifyConfigChange clears both arrays, resets their counts to two and fills them again. Expected
 * traces are rebuilt every time from the current configuration, and their count follows whatever
 * list TraceDataCreator returns. ConfigIF calls NotifyConfigChange after each configuration
 * change, and reads the counts and entries through the base class accessors.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Oven.Properties;

namespace Calvetix.LCDriver.LC2030.Oven
{
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        #region Const value

        /// <summary> 有効Aux信号の個数のMAX数(OvenA) </summary>
        private const int MAX_AUX_TRACES = 2;
        /// <summary>
        /// Sets both the aux array length and the aux count, so the two must stay equal to the
        /// number of slots filled in CreateTraceInfo_Oven.
        /// </summary>
        private const int OVEN_AUX_TRACES_OVENA = 2;

        /// <summary> 有効モニタートレースの個数のMAX数　 </summary>
        private const int MAX_MONITOR_TRACES = 2;
        private const int OVEN_MONITOR_TRACES_OVENA = 2;

        #endregion

        #region Private member

        #region OvenA

        private IUCAuxTraceInfo _ovenTemp;
        private IUCAuxTraceInfo _roomTemp;

        private IUCMonitorTraceInfo _monitorOvenTemp;
        private IUCMonitorTraceInfo _monitorRoomTemp;

        /// <summary>
        /// Replaced on every rebuild. Its contents are copied into _expectedTraceInfo as an array.
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedOvenTraceInfo;

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// 新しいインスタンスを初期化して生成します
        /// </summary>
        public ConfigTraceInfo()
        {
            //OvenA
            _numAuxTraces = OVEN_AUX_TRACES_OVENA;
            _auxTraceInfo = new IUCAuxTraceInfo[OVEN_AUX_TRACES_OVENA];
            _numMonitorTraces = OVEN_MONITOR_TRACES_OVENA;
            _monitorTraceInfo = new IUCMonitorTraceInfo[OVEN_MONITOR_TRACES_OVENA];
            // Set to one placeholder slot until the first NotifyConfigChange replaces it with the
            // real expected traces.
            _numExpectedTraces = 1;
            _expectedTraceInfo = new IUCExpectedTraceInfo[1];
        }
        #endregion

        #region public methods

        /// <summary>
        /// Notifies that device configuration have changed.
        /// </summary>
        public override void NotifyConfigChange()
        {
            // OvenA
            System.Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            System.Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Counts are reset here because the fill step below writes exactly slots 0 and 1.
            _numAuxTraces = OVEN_AUX_TRACES_OVENA;
            _numMonitorTraces = OVEN_MONITOR_TRACES_OVENA;

            CreateTraceInfo_Oven();
        }

        #endregion

        #region private methods

        /// <summary>
        /// カラムオーブントレース情報を作成する
        /// </summary>
        private void CreateTraceInfo_Oven()
        {
            #region Aux

            // Created only once, so setting names, units and signal IDs happens only on the first
            // call. Later config changes reuse the same objects.
            if (null == _ovenTemp)
            {
                _ovenTemp = DataFactory.CreateAuxTraceInfo();

                _ovenTemp.TraceName = this.GetTraceName();
                _ovenTemp.YAxisMult = 1.0;
                _ovenTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                // Signal ID, index and device name are set only when the factory object supports
                // the extended interface; otherwise only name and axis settings apply.
                IUCTraceInfoEx traceInfoEx = _ovenTemp as IUCTraceInfoEx;
                if (null != traceInfoEx)
                {
                    traceInfoEx.SignalID = "Temperature_Actual";
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = CommonData.Resources.ComponentName.OVEN;
                }
            }

            if (null == _roomTemp)
            {
                _roomTemp = DataFactory.CreateAuxTraceInfo();

                _roomTemp.TraceName = Properties.Resources.TraceName_RoomTemp;
                _roomTemp.YAxisMult = 1.0;
                _roomTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _roomTemp as IUCTraceInfoEx;
                if (null != traceInfoEx)
                {
                    traceInfoEx.SignalID = "RoomTemp";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = CommonData.Resources.ComponentName.OVEN;
                }
            }

            //OvenA
            _auxTraceInfo[0] = _ovenTemp;
            _auxTraceInfo[1] = _roomTemp;

            #endregion

            #region Monitor

            // Must run after the aux block, because the monitor trace copies its name from
            // _ovenTemp, which would be null otherwise.
            if (null == _monitorOvenTemp)
            {
                _monitorOvenTemp = DataFactory.CreateMonitorTraceInfo();

                _monitorOvenTemp.TraceName = _ovenTemp.TraceName;
                _monitorOvenTemp.YAxisMult = 1.0;
                _monitorOvenTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorOvenTemp as IUCTraceInfoEx;
                if (null != traceInfoEx)
                {
                    traceInfoEx.SignalID = "Temperature_Actual";
                    traceInfoEx.SignalIndex = 1;
                    traceInfoEx.DeviceShortName = CommonData.Resources.ComponentName.OVEN;
                }
            }

            // Takes its name from _roomTemp for the same reason. The signal IDs and indexes match
            // the aux room-temperature trace.
            if (null == _monitorRoomTemp)
            {
                _monitorRoomTemp = DataFactory.CreateMonitorTraceInfo();

                _monitorRoomTemp.TraceName = _roomTemp.TraceName;
                _monitorRoomTemp.YAxisMult = 1.0;
                _monitorRoomTemp.YAxisTitle = CommonData.Resources.UnitString.Unit_Celsius;

                IUCTraceInfoEx traceInfoEx = _monitorRoomTemp as IUCTraceInfoEx;
                if (null != traceInfoEx)
                {
                    traceInfoEx.SignalID = "RoomTemp";
                    traceInfoEx.SignalIndex = 2;
                    traceInfoEx.DeviceShortName = CommonData.Resources.ComponentName.OVEN;
                }
            }

            //OvenA
            _monitorTraceInfo[0] = _monitorOvenTemp;
            _monitorTraceInfo[1] = _monitorRoomTemp;

            #endregion
            // 期待値
            this.CreateExpectedTraceInfo();
        }

        /// <summary>
        /// Puts the TraceName_Label resource into the temperature format string.
        /// </summary>
        private string GetTraceName()
        {
            string modelName = string.Empty;

            modelName = Properties.Resources.TraceName_Label;

            return string.Format(Properties.Resources.TraceName_Temperature_Format, modelName); 
        }

        /// <summary>
        /// 期待値項目作成
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
            // 期待値
            _expectedOvenTraceInfo = Oven.TraceDataCreator.CreateExpectedTraceInfo(_configData);

            _numExpectedTraces = _expectedOvenTraceInfo.Count;
            _expectedTraceInfo = _expectedOvenTraceInfo.ToArray();
        }

        #endregion

    }
}
