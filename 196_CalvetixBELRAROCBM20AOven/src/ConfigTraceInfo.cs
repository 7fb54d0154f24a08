/*
 * Builds the oven's trace descriptions for the base RCTraceInfo: an oven temperature and a room
 * temperature auxiliary trace, two matching monitor traces, and the expected traces returned by
 * TraceDataCreator. The constructor sizes the arrays and sets starting counts. NotifyConfigChange
 * must run after _configData is set, because it reads ModulePort, picks how many traces are
 * exposed and calls CreateTraceInfo_Oven. That method creates each trace object once, refills the
 * arrays and finally replaces the expected-trace array. The count fields, not the array lengths,
 * tell how many entries are in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.BELRARO.CBM20A.Oven.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// カラムオーブンの設定情報を保持し、トレース情報を提供します。
    /// </summary>
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        /// <summary>
        /// "補助トレースの最大値"を保持します
        /// </summary>
        private const Int32 MAX_AUX_TRACES = 2;			// 2 for Oven (Aux.1 + Aux. 2)

        /// <summary>
        /// "補助トレースの数"を保持します
        /// </summary>
        private const Int32 OVEN_AUX_TRACES = 1;		// 1 for Oven

        /// <summary>
        /// "補助トレースの数"を保持します
        /// </summary>
        private const Int32 OVEN_AUX_TRACES_OVENA = 2;	// 2 for Oven(2 Systems)

        /// <summary>
        /// "モニタートレースの最大値"を保持します
        /// </summary>
        private const Int32 MAX_MONITOR_TRACES = 2;		// 2 for Oven (Mon.1 + Mon. 2)

        /// <summary>
        /// "モニターの数"を保持します
        /// </summary>
        private const Int32 OVEN_MONITOR_TRACES = 1;	// 1 for Oven

        /// <summary>
        /// "モニターの数"を保持します
        /// </summary>
        private const Int32 OVEN_MONITOR_TRACES_OVENA = 2;	// 2 for Oven(2 Systems)

        /// <summary>
        /// IUCAuxTraceInfoを保持します
        /// </summary>
        private IUCAuxTraceInfo _ovenTemp;

        /// <summary>
        /// IUCAuxTraceInfoを保持します
        /// </summary>
        private IUCAuxTraceInfo _roomTemp;

        /// <summary>
        /// IUCMonitorTraceInfoを保持します
        /// </summary>
        private IUCMonitorTraceInfo _monitorOvenTemp;

        /// <summary>
        /// IUCMonitorTraceInfoを保持します
        /// </summary>
        private IUCMonitorTraceInfo _monitorRoomTemp;

        /// <summary>
        /// IUCExpectedTraceInfoを保持します
        /// </summary>
        private List<IUCExpectedTraceInfo> _expectedOvenTraceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigTraceInfo()
        {
            // Until NotifyConfigChange runs, one aux trace is reported although the array holds
            // two; sizing the array to the maximum lets either count fit without reallocating.
            _numAuxTraces = OVEN_AUX_TRACES;
            _auxTraceInfo = new IUCAuxTraceInfo[MAX_AUX_TRACES];

            _numMonitorTraces = OVEN_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];

            // One slot to start with; CreateExpectedTraceInfo later replaces both this count and
            // this array with the list TraceDataCreator returns.
            _numExpectedTraces = OVEN_MONITOR_TRACES;
            _expectedTraceInfo = new IUCExpectedTraceInfo[OVEN_MONITOR_TRACES];
        }

        /// <summary>
        /// 使用状態をリセットするさいに呼ばれます。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Both arrays are emptied before being refilled below, so a rebuild that throws
            // partway leaves null slots rather than traces from the previous configuration.
            Array.Clear(_auxTraceInfo, 0, _auxTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);

            // Port A exposes both oven and room temperature traces; other ports expose only the
            // first.
            if (_configData.ModulePort == EnumModulePort.A)
            {
                // Example: port A gives 2 aux and 2 monitor traces, and any other port gives 1 of
                // each; both array slots are filled in every case, so only these counts limit what
                // is exposed.
                _numAuxTraces = OVEN_AUX_TRACES_OVENA;
                _numMonitorTraces = OVEN_MONITOR_TRACES_OVENA;
            }
            else
            {
                _numAuxTraces = OVEN_AUX_TRACES;
                _numMonitorTraces = OVEN_MONITOR_TRACES;
            }

            CreateTraceInfo_Oven();
        }

        private void CreateTraceInfo_Oven()
        {
            #region Create Trace Information for Aux1
            // Created only on the first call and kept afterwards, so the name from GetTraceName
            // and the signal settings keep the values they had when first created.
            if (_ovenTemp == null)
            {
                _ovenTemp = DataFactory.CreateAuxTraceInfo();
                _ovenTemp.TraceName = GetTraceName();
                _ovenTemp.YAxisMult = 1.0;
                _ovenTemp.YAxisTitle = UnitString.Unit_Celsius;

                // Signal fields are set only when the factory object also implements
                // IUCTraceInfoEx; otherwise the trace carries just its name and axis settings.
                var traceEx = _ovenTemp as IUCTraceInfoEx;
                if (traceEx != null)
                {
                    traceEx.SignalID = "Temperature_Actual";
                    traceEx.SignalIndex = 1;
                    traceEx.DeviceShortName = ComponentName.OVEN;
                }
            }
            #endregion

            #region Create Trace Information for Aux2
            if (_roomTemp == null)
            {
                _roomTemp = DataFactory.CreateAuxTraceInfo();
                _roomTemp.TraceName = Properties.Resources.TraceName_RoomTemp;
                _roomTemp.YAxisMult = 1.0;
                _roomTemp.YAxisTitle = UnitString.Unit_Celsius;

                var traceEx = _roomTemp as IUCTraceInfoEx;
                if (traceEx != null)
                {
                    // Index 2 pairs with the oven trace's index 1; the monitor traces below reuse
                    // the same signal IDs and indexes.
                    traceEx.SignalID = "RoomTemp";
                    traceEx.SignalIndex = 2;
                    traceEx.DeviceShortName = ComponentName.OVEN;
                }
            }
            #endregion

            // Both slots are filled whatever _numAuxTraces is; the length of 2 set in the
            // constructor makes index 1 valid.
            _auxTraceInfo[0] = _ovenTemp;
            _auxTraceInfo[1] = _roomTemp;

            #region Create Trace Information for Mon1
            if (_monitorOvenTemp == null)
            {
                _monitorOvenTemp = DataFactory.CreateMonitorTraceInfo();
                // Copies the aux trace's name, so the aux blocks must run first; they guarantee
                // _ovenTemp and _roomTemp are non-null by this point.
                _monitorOvenTemp.TraceName = _ovenTemp.TraceName;
                _monitorOvenTemp.YAxisMult = 1.0;
                _monitorOvenTemp.YAxisTitle = UnitString.Unit_Celsius;

                var traceEx = _monitorOvenTemp as IUCTraceInfoEx;
                if (traceEx != null)
                {
                    traceEx.SignalID = "Temperature_Actual";
                    traceEx.SignalIndex = 1;
                    traceEx.DeviceShortName = ComponentName.OVEN;
                }
            }
            #endregion

            #region Create Trace Information for Mon2
            if (_monitorRoomTemp == null)
            {
                _monitorRoomTemp = DataFactory.CreateMonitorTraceInfo();
                _monitorRoomTemp.TraceName = _roomTemp.TraceName;
                _monitorRoomTemp.YAxisMult = 1.0;
                _monitorRoomTemp.YAxisTitle = UnitString.Unit_Celsius;

                var traceEx = _monitorRoomTemp as IUCTraceInfoEx;
                if (traceEx != null)
                {
                    traceEx.SignalID = "RoomTemp";
                    traceEx.SignalIndex = 2;
                    traceEx.DeviceShortName = ComponentName.OVEN;
                }
            }
            #endregion

            _monitorTraceInfo[0] = _monitorOvenTemp;
            _monitorTraceInfo[1] = _monitorRoomTemp;

            // Runs last, and unlike the trace objects above, the expected traces are rebuilt from
            // the current _configData on every configuration change.
            CreateExpectedTraceInfo();
        }

        /// <summary>
        /// トレース名を取得します
        /// </summary>
        /// <returns>トレース名</returns>
        private string GetTraceName()
        {
            var tabLabel = string.Empty;

            if (_configData.ModulePort == EnumModulePort.A)
            {
                // On port A the label is used without a port name; other ports append
                // ModulePortName through TabLabel_Format.
                tabLabel = Properties.Resources.TraceName_Label;
            }
            else
            {
                // TabLabel_Format receives the label as {0} and ModulePortName as {1}; on either
                // branch the result is then wrapped by TraceName_Temperature_Format.
                tabLabel = string.Format(
                    Properties.Resources.TabLabel_Format,
                    Properties.Resources.TraceName_Label,
                    _configData.ModulePortName);
            }

            return string.Format(
                Properties.Resources.TraceName_Temperature_Format,
                tabLabel);
        }

        /// <summary>
        /// 予測されるトレース情報を生成します
        /// </summary>
        private void CreateExpectedTraceInfo()
        {
			// The list's Count, not the constructor's single slot, sets _numExpectedTraces, so an
			// empty list leaves zero expected traces.
			_expectedOvenTraceInfo = TraceDataCreator.CreateExpectedTraceInfo(_configData);
            _numExpectedTraces = _expectedOvenTraceInfo.Count;
            _expectedTraceInfo = _expectedOvenTraceInfo.ToArray();
        }
    }
}
