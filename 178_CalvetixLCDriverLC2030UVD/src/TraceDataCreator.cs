/*
 * Builds the expected wavelength traces for the UV detector, one per channel.
 * CreateExpectedTraceInfo describes the two traces in channel order. CreateExpectedTraceData takes
 * method data, copies its wavelength mode, wavelengths and time program into an
 * ExpectedTraceParameter, and passes it to the overload that picks the channel from the trace
 * type. That overload turns the time program into a step list through CreateCommandList, and
 * ExpectedTraceDataHelper then produces the time and value arrays.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// メソッド可変関連の情報作成を行なうクラス (XY予測波形: 波長1/波長2)
    /// </summary>
    internal static class TraceDataCreator
    {
        /// <summary>
        /// Index of each wavelength trace in the expected trace info list.
        /// </summary>
        internal const int WAVEFORM_INDEX_DAD_1CH = 0;
        internal const int WAVEFORM_INDEX_DAD_2CH = 1;

        /// <summary>
        /// The order matches the index constants: entry 0 is channel 1 and entry 1 is channel 2.
        /// </summary>
        private static readonly DataFactory.EnumExpectedTraceType[] WavelengthType = new DataFactory.EnumExpectedTraceType[] {
            DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength, DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength };

        /// <summary>
        /// メソッド可変時の処理に使用するパラメータ情報クラス
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>波長モード (1: 1波長, 2: 2波長)</summary>
            public int WavelengthMode { get; set; }

            /// <summary>波長 (Ch1, Ch2)</summary>
            public double[] Wavelength { get; set; }

            /// <summary>時間プログラム</summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }

        /// <summary>
        /// XY予測波形情報オブジェクトの作成を行なう (チャネルごとに1つ)
        /// </summary>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            List<IUCExpectedTraceInfo> infoList = new List<IUCExpectedTraceInfo>();
            string unit = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_nm;
            for (int i = 0; i < WavelengthType.Length; i++)
            {
                // Channel numbers in the name start at 1, so the second trace is formatted with 2.
                string traceName = string.Format(Properties.Resources.ExpectedTraceInfo_Wavelength, configData.ModulePort, i + 1);
                infoList.Add(DataFactory.CreateExpectedTraceInfo(configData.ModelName, traceName, 1, unit, WavelengthType[i]));
            }
            return infoList;
        }

        /// <summary>
        /// メソッドデータからXY予測波形を作成する。メソッドがなければ空の波形。
        /// </summary>
        internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
            {
                return false;
            }
            // No method counts as success with empty arrays, unlike a missing configuration, which
            // fails with null arrays.
            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            ExpectedTraceParameter param = new ExpectedTraceParameter();
            param.WavelengthMode = methodData.WavelengthMode;
            // Index 0 holds channel 1 and index 1 holds channel 2, matching the Wavelength[0] and
            // Wavelength[1] reads in the overload.
            param.Wavelength = new double[] { methodData.Wavelength1, methodData.Wavelength2 };
            param.TimeProgram = methodData.TimeProgram;
            return CreateExpectedTraceData(configData, param, traceInfo, out time, out data);
        }

        /// <summary>
        /// パラメータ情報からXY予測波形を作成する。作成対象外の波形 (情報なし、1波長モードの波長2) は空で成功。
        /// </summary>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter parameter, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
            {
                return false;
            }

            List<double> timeList = new List<double>();
            List<double> dataList = new List<double>();
            // Channel 2 is skipped when the mode is below 2, so in single-wavelength mode only
            // channel 1 gets a trace.
            if (parameter == null || traceInfo == null ||
                (traceInfo.TraceType == DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength && parameter.WavelengthMode < 2))
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            List<ExpectedTraceDataHelper.CommandData> commandList;
            switch (traceInfo.TraceType)
            {
                case DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength:
                    commandList = CreateCommandList<TimeProgramData.Integrated_UVD_Command_Wavelength1>(parameter, parameter.Wavelength[0]);
                    break;
                case DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength:
                    // The caller must supply at least two wavelengths for channel 2.
                    commandList = CreateCommandList<TimeProgramData.Integrated_UVD_Command_Wavelength2>(parameter, parameter.Wavelength[1]);
                    break;
                default:
                    time = timeList.ToArray();
                    data = dataList.ToArray();
                    return true;
            }

            bool ret = ExpectedTraceDataHelper.CreateExpectedTraceData(traceInfo.TraceType, commandList, out timeList, out dataList);
            // When the helper fails, time and data stay null and false is returned.
            if (ret)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }
            return ret;
        }

        /// <summary>
        /// 時間プログラムから TCommandType のコマンドを抜き出し、波長の階段状のコマンドリストを返す。
        /// </summary>
        private static List<ExpectedTraceDataHelper.CommandData> CreateCommandList<TCommandType>(ExpectedTraceParameter parameter, double initial)
            where TCommandType : TimeProgramData.CommandBase
        {
            List<ExpectedTraceDataHelper.CommandData> commandDataList = new List<ExpectedTraceDataHelper.CommandData>();
            // Each step is written only when the next change is found, so it carries the start
            // time and value it had before the new command.
            double startOffset = 0.0;
            double value = initial;
            if (parameter.TimeProgram != null)
            {
                foreach (TimeProgramData item in parameter.TimeProgram)
                {
                    // Time program entries are taken in list order. Commands of other types, or
                    // commands whose value is not IConvertible, do not start a new step.
                    TCommandType typeItem = item.Command as TCommandType;
                    if (typeItem != null && typeItem.GetValue() is IConvertible)
                    {
                        commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
                        startOffset = item.Time;
                        value = Convert.ToDouble(typeItem.GetValue());
                    }
                }
            }
            // Closes the last step. This also covers an empty or missing time program: the list
            // then holds only the initial wavelength from time 0.
            commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));

            int minTime = UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
            // The end point stretches the last value to MIN_EXPECTED_TRACEDATA_TIME, or to one
            // time unit past the last change if that is later. For example, an initial 254 with
            // changes to 280 at 5 and 300 at 10 gives (0,254), (5,280), (10,300), and an end point
            // at the larger of MIN_EXPECTED_TRACEDATA_TIME and 11.
            startOffset = (startOffset < minTime) ? minTime : startOffset + 1;
            commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
            return commandDataList;
        }
    }
}
