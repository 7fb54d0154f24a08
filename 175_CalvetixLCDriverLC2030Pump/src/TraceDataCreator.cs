/*
 * Builds the expected traces for a pump method: five trace descriptors (concentration A to D, then
 * flow) labelled with the model name, and, for a requested descriptor, matching arrays of times
 * and values. Method data is copied into an ExpectedTraceParameter and the request is routed by
 * trace type. Flow or concentration timetables are turned into sorted command lists that
 * ExpectedTraceDataHelper expands into samples. Concentration traces come from the B, C and D
 * timetables, and A is whatever remains up to 100 percent. Nothing is cached, so the descriptor
 * list is rebuilt on every call that needs it.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Every member is static and no state is kept between calls.
    /// </summary>
    internal class TraceDataCreator
    {
        /// <summary>
        /// Gathers the method values the trace builders need, so they can be driven either from
        /// MethodData or from a parameter set a caller builds and passes to the trace-type
        /// overload.
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// End time of every command list; the last value is held flat up to this time.
            /// </summary>
            public double StopTime { get; set; }
            public double Flow { get; set; }
            public double PercentB { get; set; }
            public double PercentC { get; set; }
            public double PercentD { get; set; }
            /// <summary>
            /// A nonzero curve value is copied onto the timetable commands built for that channel;
            /// zero leaves the command's curve at 0.
            /// </summary>
            public int CurveB { get; set; }
            public int CurveC { get; set; }
            public int CurveD { get; set; }
            /// <summary>
            /// Timetable rows are read in list order, and each row starts a new command at its
            /// Time. A null list gives a trace that holds the initial values from 0 to StopTime.
            /// </summary>
            public List<FlowProgramData> FlowProgram { get; set; }
            /// <summary>
            /// Only Gradient produces concentration samples; Isocratic gives empty concentration
            /// arrays and does not affect flow.
            /// </summary>
            public MethodUIData.EnumPumpOperationMode OperateMode { get; set; }
        }

        /// <summary>
        /// Returns descriptors in the fixed order A, B, C, D, Flow. A null configData gives an
        /// empty list, because each builder returns before adding.
        /// </summary>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            List<IUCExpectedTraceInfo> expectedTraceInfoList = new List<IUCExpectedTraceInfo>();
            // Each builder appends exactly one entry, so the order of these calls is the order of
            // the returned list.
            CreateConcA(configData, ref expectedTraceInfoList);
            CreateConcB(configData, ref expectedTraceInfoList);
            CreateConcC(configData, ref expectedTraceInfoList);
            CreateConcD(configData, ref expectedTraceInfoList);
            CreateFlow(configData, ref expectedTraceInfoList);
            return expectedTraceInfoList;
        }

        /// <summary>
        /// Create Conc A data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceInfoList">Expected trace infomation list(output)</param>
        private static void CreateConcA(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            // Without config there is no model name to label the trace, so nothing is added.
            if (configData == null) return;
            string deviceName = configData.ModelName;
            string tracename = string.Format(Properties.Resources.ExpectedTraceInfo_ConcA);
            // Concentration traces are plotted in percent with a y multiplier of 1.
            int yAxisMult = 1;
            string yAxisTitle = UnitString.Unit_Percent;
            // The trace type is what the CreateExpectedTraceData overloads match on when they
            // choose how to build the samples.
            DataFactory.EnumExpectedTraceType type = DataFactory.EnumExpectedTraceType.PumpConcA;
            expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(deviceName, tracename, yAxisMult, yAxisTitle, type));
        }
        /// <summary>
        /// Create Conc B data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceInfoList">Expected trace infomation list(output)</param>
        private static void CreateConcB(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null) return;
            string deviceName = configData.ModelName;
            string tracename = string.Format(Properties.Resources.ExpectedTraceInfo_ConcB);
            int yAxisMult = 1;
            string yAxisTitle = UnitString.Unit_Percent;
            DataFactory.EnumExpectedTraceType type = DataFactory.EnumExpectedTraceType.PumpConcB;
            expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(deviceName, tracename, yAxisMult, yAxisTitle, type));
        }
        /// <summary>
        /// Create Conc C data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceInfoList">Expected trace infomation list(output)</param>
        private static void CreateConcC(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null) return;
            string deviceName = configData.ModelName;
            string tracename = string.Format(Properties.Resources.ExpectedTraceInfo_ConcC);
            int yAxisMult = 1;
            string yAxisTitle = UnitString.Unit_Percent;
            DataFactory.EnumExpectedTraceType type = DataFactory.EnumExpectedTraceType.PumpConcC;
            expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(deviceName, tracename, yAxisMult, yAxisTitle, type));
        }
        /// <summary>
        /// Create Conc D data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceInfoList">Expected trace infomation list(output)</param>
        private static void CreateConcD(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null) return;
            string deviceName = configData.ModelName;
            string tracename = string.Format(Properties.Resources.ExpectedTraceInfo_ConcD);
            int yAxisMult = 1;
            string yAxisTitle = UnitString.Unit_Percent;
            DataFactory.EnumExpectedTraceType type = DataFactory.EnumExpectedTraceType.PumpConcD;
            expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(deviceName, tracename, yAxisMult, yAxisTitle, type));
        }
        /// <summary>
        /// Create Flow data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceInfoList">Expected trace infomation list(output)</param>
        private static void CreateFlow(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null) return;
            string deviceName = configData.ModelName;
            // Flow is labelled with the isocratic flow resource text and plotted in mL/min.
            string tracename = Properties.Resources.ExpectedTraceInfo_IsocraticFlow_ISO;
            double yAxisMult = 1.0;
            string yAxisTitle = UnitString.Unit_mL_per_min;
            DataFactory.EnumExpectedTraceType type = DataFactory.EnumExpectedTraceType.PumpFlow;
            expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(deviceName, tracename, yAxisMult, yAxisTitle, type));
        }

        /// <summary>
        /// Create expected trace data
        /// </summary>
        /// <param name="configData">Parameter data</param>
        /// <param name="methodData">Parameter data</param>
        /// <param name="traceInfo">Request trace info</param>
        /// <param name="time">Time data X axis</param>
        /// <param name="data">Y axis data</param>
        /// <returns>Result</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            // Outputs start null, so a false return leaves both arrays null.
            time = null;
            data = null;

            // ConfigData check
            if (configData == null) return false;
            // A missing method is not treated as an error: it returns true with empty arrays,
            // while a missing config returns false.
            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            ExpectedTraceParameter expectedTraceParameter = new ExpectedTraceParameter();
            expectedTraceParameter.StopTime = methodData.StopTime;
            expectedTraceParameter.Flow = methodData.Flow;
            expectedTraceParameter.PercentB = methodData.PercentB;
            expectedTraceParameter.PercentC = methodData.PercentC;
            expectedTraceParameter.PercentD = methodData.PercentD;
            expectedTraceParameter.CurveB = methodData.CurveB;
            expectedTraceParameter.CurveC = methodData.CurveC;
            expectedTraceParameter.CurveD = methodData.CurveD;
            // Only the LPGE pump mode maps to Gradient; every other mode becomes Isocratic, which
            // suppresses concentration data.
            expectedTraceParameter.OperateMode = (methodData.OperationMode == Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE ?
                MethodUIData.EnumPumpOperationMode.Gradient : MethodUIData.EnumPumpOperationMode.Isocratic);
            // The method's timetable list is shared by reference, not copied.
            expectedTraceParameter.FlowProgram = methodData.FlowProgram;

            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// Create expected trace data
        /// </summary>
        /// <param name="configData">Parameter data</param>
        /// <param name="expectedTraceParameter">Parameter data</param>
        /// <param name="traceType">Request trace info type</param>
        /// <param name="time">Time data X axis</param>
        /// <param name="data">Y axis data</param>
        /// <returns>Result</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // ConfigData check
            if (configData == null) return false;

            // Rebuilds the whole descriptor list and takes the first ExpectedTraceInfoHelper whose
            // TraceType matches; entries of any other type are skipped. If none matches, traceInfo
            // is null and the core overload returns true with empty arrays.
            var traceInfo =
              CreateExpectedTraceInfo(configData).Find(m =>
              {
                  var info = m as ExpectedTraceInfoHelper;
                  return info != null && info.TraceType == traceType;
              });

            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// Create expected trace data
        /// </summary>
        /// <param name="configData">Parameter data</param>
        /// <param name="expectedTraceParameter">Parameter data</param>
        /// <param name="traceInfo">Request trace info</param>
        /// <param name="time">Time data X axis</param>
        /// <param name="data">Y axis data</param>
        /// <returns>Result</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            // Null outputs mark failure; every true return below sets both arrays, though they may
            // be empty.
            time = null;
            data = null;

            // ConfigData check
            if (configData == null) return false;

            // Trace data
            List<double> timeList = new List<double>();
            List<double> dataList = new List<double>();

            // Expected trace parameter null
            if (expectedTraceParameter == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }
            // A null descriptor, like a null parameter set or an unhandled trace type further
            // down, returns success with zero-length arrays.
            if (traceInfo == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;
            bool result = true;

            // Create conc data
            if (traceType == DataFactory.EnumExpectedTraceType.PumpConcA ||
                 traceType == DataFactory.EnumExpectedTraceType.PumpConcB ||
                 traceType == DataFactory.EnumExpectedTraceType.PumpConcC ||
                 traceType == DataFactory.EnumExpectedTraceType.PumpConcD)
            {
                // Any one concentration channel needs the B, C and D timetables together, so all
                // four go through the combined builder rather than a single command list.
                result = CreateConcExpedctedTraceData(configData, expectedTraceParameter, traceInfo, out timeList, out dataList);
            }
            // Create flow data
            else if (traceType == DataFactory.EnumExpectedTraceType.PumpFlow)
            {
                // Flow uses one command list, built from Flow and the timetable, which the helper
                // expands directly.
                List<ExpectedTraceDataHelper.CommandData> commandList = CreateCommandList(expectedTraceParameter, traceType);
                result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandList, out timeList, out dataList);
            }
            else
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            // On failure the outputs stay null even if the helper filled the lists.
            if (result == true)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }

            return result;
        }

        /// <summary>
        /// Upper bound for the summed channel percentages, and the total from which channel A's
        /// remainder is taken.
        /// </summary>
        private static readonly double MaxPercentage = 100.0;

        /// <summary>
        /// The process that creates Conc Trace data
        /// </summary>
        /// <param name="configData">Configurate data</param>
        /// <param name="expectedTraceParameter">Parameter data</param>
        /// <param name="traceInfo">Request trace info</param>
        /// <param name="timeList">Time array(output)</param>
        /// <param name="dataList">Data array(output)</param>
        /// <returns>Result is ok or ng</returns>
        private static bool CreateConcExpedctedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out List<double> timeList, out List<double> dataList)
        {
            // B, C and D are each expanded from their own timetables. Sample times come from the
            // last expansion (D), and each channel's values are read by index against those times.
            List<ExpectedTraceDataHelper.CommandData> commandListB;
            List<ExpectedTraceDataHelper.CommandData> commandListC;
            List<ExpectedTraceDataHelper.CommandData> commandListD;

            bool result = true;
            // dataA, dataB and dataC receive the B, C and D channel values, and valueA, valueB and
            // valueC below follow the same shift.
            List<double> dataA = new List<double>();
            List<double> dataB = new List<double>();
            List<double> dataC = new List<double>();

            timeList = new List<double>();
            dataList = new List<double>();

            switch (expectedTraceParameter.OperateMode)
            {
                // Isocratic leaves both lists empty, so the loop below runs zero times and success
                // is returned with no samples.
                case MethodUIData.EnumPumpOperationMode.Isocratic:
                    timeList = new List<double>();
                    dataList = new List<double>();
                    result = true;
                    break;
                case MethodUIData.EnumPumpOperationMode.Gradient:

                    var traceType = DataFactory.EnumExpectedTraceType.PumpConcB;
                    commandListB = CreateCommandList(expectedTraceParameter, traceType);
                    // Each call overwrites result and timeList, so only the D expansion's outcome
                    // and times are kept.
                    result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandListB, out timeList, out dataA);

                    traceType = DataFactory.EnumExpectedTraceType.PumpConcC;
                    commandListC = CreateCommandList(expectedTraceParameter, traceType);
                    result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandListC, out timeList, out dataB);

                    traceType = DataFactory.EnumExpectedTraceType.PumpConcD;
                    commandListD = CreateCommandList(expectedTraceParameter, traceType);
                    result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandListD, out timeList, out dataC);

                    break;
            }
            if (result == true)
            {
                double dataValue = 0.0;
                double valueA = 0.0;
                double valueB = 0.0;
                double valueC = 0.0;

                // Calc by time
                for (int timeCount = 0; timeCount < timeList.Count; timeCount++)
                {
                    // A Conc calc
                    if (timeCount < dataA.Count)
                    {
                        valueA = dataA[timeCount];
                    }
                    else
                    {
                        // A channel with fewer samples than timeList counts as 0 percent for the
                        // remaining times.
                        valueA = 0.0;
                    }
                    // B Conc calc
                    if (timeCount < dataB.Count)
                    {
                        valueB = dataB[timeCount];
                    }
                    else
                    {
                        valueB = 0.0;
                    }
                    // C Conc calc
                    if (timeCount < dataC.Count)
                    {
                        valueC = dataC[timeCount];
                    }
                    else
                    {
                        valueC = 0.0;
                    }

                    // limit
                    if (MaxPercentage < valueB + valueC)
                    {
                        // When the C and D channels alone exceed 100, C is cut to what D leaves
                        // and B is zeroed. Example: B 30, C 40, D 80 gives C 20 and B 0.
                        valueB = MaxPercentage - valueC;
                        valueA = 0.0;
                    }
                    else if (MaxPercentage < valueA + valueB + valueC)
                    {
                        // Otherwise, if all three exceed 100, B takes the cut. Example: B 50, C
                        // 30, D 40 gives B 30, so A becomes 0.
                        valueA = MaxPercentage - (valueB + valueC);
                    }

                    // A gets the remainder; for example, B 20, C 10 and D 5 give A 65. A negative
                    // remainder is floored to 0.
                    dataValue = MaxPercentage - (valueA + valueB + valueC);
                    if (dataValue <= 0.0)
                    {
                        dataValue = 0.0;
                    }

                    // Only the requested channel's value is appended, one per time sample, so
                    // dataList ends up the same length as timeList.
                    switch (traceInfo.TraceType)
                    {
                        case DataFactory.EnumExpectedTraceType.PumpConcA:
                            dataList.Add(dataValue);
                            break;
                        case DataFactory.EnumExpectedTraceType.PumpConcB:
                            dataList.Add(valueA);
                            break;
                        case DataFactory.EnumExpectedTraceType.PumpConcC:
                            dataList.Add(valueB);
                            break;
                        case DataFactory.EnumExpectedTraceType.PumpConcD:
                            dataList.Add(valueC);
                            break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null for PumpConcA and any unlisted type, and the early return skips the sort.
        /// The comparer treats times within 0.001 as equal and otherwise orders them ascending: 1.0
        /// against 1.0005 gives 0, and 2.0 against 1.0 gives 1. List.Sort is not stable, so
        /// commands judged equal may change order.
        /// </summary>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType)
        {
            List<ExpectedTraceDataHelper.CommandData> commandList = null;
            switch (traceType)
            {
                case DataFactory.EnumExpectedTraceType.PumpConcB:
                case DataFactory.EnumExpectedTraceType.PumpConcC:
                case DataFactory.EnumExpectedTraceType.PumpConcD:
                    commandList = CreateFlowCommandList(expectedTraceParameter, traceType);
                    break;
                case DataFactory.EnumExpectedTraceType.PumpFlow:
                    commandList = CreateFlowCommandList(expectedTraceParameter);
                    break;
                default:
                    return null;
            }

            // Sort
            // Real times, the loss of data accuracy is modified to 0.001 or less.
            commandList.Sort((m, n) => (Math.Abs(m.Time - n.Time) < 0.001) ? 0 : (0.001 < (m.Time - n.Time)) ? 1 : -1);

            return commandList;
        }

        /// <summary>
        /// Create Flow Command List
        /// </summary>
        private static List<ExpectedTraceDataHelper.CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter)
        {
            // Each timetable row closes the previous segment: the command added uses the time and
            // flow carried over from before, and then the row's values are carried forward.
            List<ExpectedTraceDataHelper.CommandData> commandList = new List<ExpectedTraceDataHelper.CommandData>();
            // Start time - stop time
            double time = 0.0;
            // flow rate
            double data = (double)expectedTraceParameter.Flow;
            // Without a timetable the result is two Flat commands, at 0 and at StopTime, both at
            // Flow.
            if (expectedTraceParameter.FlowProgram != null)
            {
                foreach (FlowProgramData flowProgramData in expectedTraceParameter.FlowProgram)
                {
                    // Start time data
                    commandList.Add(new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0));
                    time = flowProgramData.Time;
                    data = flowProgramData.Flow;
                }
            }

            // Start time flow
            commandList.Add(new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0));
            // If StopTime is earlier than the last row's time, the unsorted list holds a later
            // command before this one, and the sort in CreateCommandList puts the two in time
            // order.
            time = expectedTraceParameter.StopTime;
            // Example: Flow 1.0, one row at 2.0 with 1.5, and StopTime 10 give the commands (0,
            // 1.0), (2.0, 1.5) and (10, 1.5).
            commandList.Add(new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0));

            return commandList;
        }
        /// <summary>
        /// Create Conc Header Command List
        /// </summary>
        private static List<ExpectedTraceDataHelper.CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType)
        {
            // Same carry-forward pattern as the flow builder, but it starts from the channel's
            // initial percentage and curve, and tags timetable commands Linear instead of Flat.
            List<ExpectedTraceDataHelper.CommandData> commandList = new List<ExpectedTraceDataHelper.CommandData>();
            double time = 0.0;
            double data = 0.0;
            int curve = 0;
            switch (traceType)
            {
                case DataFactory.EnumExpectedTraceType.PumpConcA:
                    // A is never built from a timetable; it is worked out as the remainder.
                    return null;
                case DataFactory.EnumExpectedTraceType.PumpConcB:
                    data = expectedTraceParameter.PercentB;
                    curve = expectedTraceParameter.CurveB;
                    break;
                case DataFactory.EnumExpectedTraceType.PumpConcC:
                    data = expectedTraceParameter.PercentC;
                    curve = expectedTraceParameter.CurveC;
                    break;
                case DataFactory.EnumExpectedTraceType.PumpConcD:
                    data = expectedTraceParameter.PercentD;
                    curve = expectedTraceParameter.CurveD;
                    break;
                default:
                    return null;
            }
            if (expectedTraceParameter.FlowProgram != null)
            {
                foreach (FlowProgramData flowProgramData in expectedTraceParameter.FlowProgram)
                {
                    // Timetable data
                    ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Linear, 0);
                    // A nonzero curve from the previous row, or from the initial setting, is
                    // copied onto this command; the interpolation type stays Linear either way.
                    if (curve != 0)
                    {
                        commandData.Curve = curve;
                        commandData.TraceType = ExpectedTraceDataHelper.EnumInterpolationType.Linear;
                    }
                    commandList.Add(commandData);
                    // Carries this row's time, percentage and curve into the next command.
                    time = flowProgramData.Time;
                    switch (traceType)
                    {
                        case DataFactory.EnumExpectedTraceType.PumpConcB:
                            data = flowProgramData.PercentB;
                            curve = flowProgramData.CurveB;
                            break;
                        case DataFactory.EnumExpectedTraceType.PumpConcC:
                            data = flowProgramData.PercentC;
                            curve = flowProgramData.CurveC;
                            break;
                        case DataFactory.EnumExpectedTraceType.PumpConcD:
                            data = flowProgramData.PercentD;
                            curve = flowProgramData.CurveD;
                            break;
                    }
                }
            }
            // Start time flow
            commandList.Add(new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0));
            time = expectedTraceParameter.StopTime;
            // Example: PercentB 10, one row at 5 with 50, and StopTime 20 give Linear (0, 10),
            // Flat (5, 50) and Flat (20, 50).
            commandList.Add(new ExpectedTraceDataHelper.CommandData(time, data, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0));

            return commandList;
        }
    }
}
