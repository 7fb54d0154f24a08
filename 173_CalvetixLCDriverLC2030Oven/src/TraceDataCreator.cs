/*
 * Builds the expected oven temperature trace for the common GUI. CreateExpectedTraceInfo names the
 * single trace after the module port, and CreateExpectedTraceData turns method data or an
 * ExpectedTraceParameter into time and value arrays. CreateCommandList converts the time program
 * into a step curve that ExpectedTraceDataHelper then samples. Null inputs lead to one of three
 * outcomes: false, empty arrays, or null arrays with true.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// トレースデータ（期待値トレース）を生成するクラス
    /// </summary>
    internal static class TraceDataCreator
    {
        /// <summary>
        /// 期待値トレースの名前、単位のリストを作成する
        /// </summary>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // The list always holds exactly one entry, the oven temperature trace.
            var retval = new List<IUCExpectedTraceInfo>();

            // Port A takes its own resource string; other ports format the port into the name.
            string traceName = (configData.ModulePort == EnumModulePort.A)
                ? Properties.Resources.ExpectedTraceInfo_OvenATemperature
                : string.Format(Properties.Resources.ExpectedTraceInfo_OvenTemperature, configData.ModulePort);

            // The trace is tagged with the model name, degrees Celsius as its unit and the
            // OvenTemperature type, which CreateExpectedTraceData later uses through
            // traceInfo.TraceType.
            retval.Add(DataFactory.CreateExpectedTraceInfo(configData.ModelName, traceName, 1,
                Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius,
                DataFactory.EnumExpectedTraceType.OvenTemperature));
            return retval;
        }

        /// <summary>
        /// メソッドから期待値トレースを作成する。メソッドが無い場合は0点のトレース。
        /// </summary>
        internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData,
            ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            // A missing configuration is the only failure case; both out arrays stay null.
            if (configData == null)
            {
                return false;
            }
            if (methodData == null)
            {
                // With no method, the trace is empty rather than missing: zero-length arrays and a
                // true result.
                time = new double[0];
                data = new double[0];
                return true;
            }

            // Only the start temperature and the time program go into the trace, so the method
            // overload reduces to the parameter overload.
            var parameter = new ExpectedTraceParameter();
            parameter.Temperature = methodData.Temperature;
            parameter.TimeProgram = methodData.TimeProgram;
            return CreateExpectedTraceData(configData, parameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 期待値トレースパラメータから期待値トレースを作成する
        /// </summary>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter,
            ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
            {
                return false;
            }
            if (expectedTraceParameter == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }
            // No trace info means nothing to draw; time and data stay null.
            if (traceInfo == null)
            {
                return true;
            }

            List<double> xData;
            List<double> yData;
            // The helper samples the command list into x and y lists; the arrays are filled only
            // on success, so on false both stay null.
            bool result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceInfo.TraceType,
                CreateCommandList(expectedTraceParameter), out xData, out yData);
            if (result)
            {
                time = xData.ToArray();
                data = yData.ToArray();
            }
            return result;
        }

        /// <summary>
        /// 時間プログラムから温度の折れ線（ステップ）を作成する。
        /// </summary>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter)
        {
            var commandList = new List<ExpectedTraceDataHelper.CommandData>();
            double startTime = 0d;
            // The curve starts at time 0 at the method's start temperature.
            double currentTemperature = expectedTraceParameter.Temperature;

            if (expectedTraceParameter.TimeProgram != null)
            {
                // Entries are taken in list order and times are not sorted here, so each
                // temperature step is assumed to come later than the one before.
                foreach (TimeProgramData item in expectedTraceParameter.TimeProgram)
                {
                    // Only the temperature command shapes the curve: the previous value holds
                    // until the step time, then the new temperature starts.
                    var command = item.Command as TimeProgramData.Integrated_Oven_Command_Temperature;
                    if (command != null)
                    {
                        // Each step closes the segment in progress as Flat and starts a new one.
                        // For example, with a start of 40 and steps of 60 at 5 and 30 at 10, the
                        // output is (0, 40, Flat), (5, 60, Flat) and, after the loop, (10, 30,
                        // Linear).
                        commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime, currentTemperature,
                            ExpectedTraceDataHelper.EnumInterpolationType.Flat));
                        startTime = item.Time;
                        currentTemperature = command.Temperature;
                    }
                }
            }
            // The last temperature, or the start temperature when there are no temperature steps,
            // is always added as a Linear point.
            commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime, currentTemperature,
                ExpectedTraceDataHelper.EnumInterpolationType.Linear));

            // The trace must last at least the minimum time, otherwise one more minute is added.
            double minTime = UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager,
                MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
            // A closing point at the same temperature keeps the trace flat to its end. With no
            // steps it falls at the minimum time; with a last step at 10 that is not below the
            // minimum, it falls at 11.
            startTime = (startTime < minTime) ? minTime : startTime + 1d;
            commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime, currentTemperature,
                ExpectedTraceDataHelper.EnumInterpolationType.Linear));
            return commandList;
        }

        /// <summary>
        /// 期待値トレースの作成に必要なパラメータ
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>オーブンのターゲット温度</summary>
            public double Temperature { get; set; }

            /// <summary>時間プログラム</summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }
    }
}
