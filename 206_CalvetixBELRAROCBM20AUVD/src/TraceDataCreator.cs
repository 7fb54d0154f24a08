/*
 * Builds the expected-trace descriptions and the step-shaped expected data for a detector's two
 * wavelength channels. CreateExpectedTraceInfo creates one info entry per channel. The
 * CreateExpectedTraceData overloads funnel into the one that takes an ExpectedTraceInfoHelper: the
 * MethodData overload packs the method settings into an ExpectedTraceParameter, and the trace-type
 * overload finds the matching info in a freshly built list. The final overload checks its inputs,
 * skips channel 2 when WavelengthMode is below 2, turns the time program into flat segments
 * through CreateCommandList and CreateUVDCommandList, and hands them to ExpectedTraceDataHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.UVD.Properties;
using Calvetix.BELRARO.DataHelper;
using ExpectedTraceDataHelper = Calvetix.BELRARO.DataHelper.ExpectedTraceDataHelper;
using ExpectedTraceInfoHelper = Calvetix.BELRARO.DataHelper.ExpectedTraceInfoHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// 期待波形データ計測してIRCExpectedTraceInfoインスタンスを生成する処理クラスです。
    /// UVDの波形データ一覧出力。
    /// </summary>
    internal class TraceDataCreator
    {
        /// <summary>
        /// チャンネル1
        /// </summary>
        internal static readonly int Ch1 = 0;
        /// <summary>
        /// チャンネル2
        /// </summary>
        internal static readonly int Ch2 = 1;

        /// <summary>
        /// AllChannels and WavelengthType are parallel arrays, and the info loop reads
        /// WavelengthType at the same index it reads AllChannels. Ch1 and Ch2 also index
        /// ExpectedTraceParameter.Wavelength.
        /// </summary>
        internal static readonly int[] AllChannels = new int[] { Ch1, Ch2 };
        internal static readonly DataFactory.EnumExpectedTraceType[] WavelengthType = new DataFactory.EnumExpectedTraceType[] { DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength, DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength };

        /// <summary>
        /// 期待波形情報一覧を生成する。
        /// </summary>
        /// <param name="configData">検出器のコンフィグ情報</param>
        /// <returns></returns>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            List<IUCExpectedTraceInfo> expectedTraceInfo = new List<IUCExpectedTraceInfo>();
            // Every info entry uses the model name, the same maximum of 1 and the nm unit. Only
            // the analog name and the trace type differ between channels.
            string properyName = configData.ModelName;
            string analogName = String.Empty;
            double maxValue = 1d;
            string yAxisTitle = UnitString.Unit_nm;
            for (int iCount = 0; iCount < AllChannels.Length; iCount++)
            {
                // The displayed channel number is the index plus one, so Ch1 (0) shows 1 and Ch2
                // (1) shows 2, together with the module port.
                analogName = string.Format(Properties.Resources.ExpectedTraceInfo_Wavelength, configData.ModulePort, AllChannels[iCount] + 1);

                IUCExpectedTraceInfo info = DataFactory.CreateExpectedTraceInfo(properyName, analogName, maxValue, yAxisTitle, WavelengthType[iCount]);
                expectedTraceInfo.Add(info);
            }
            return expectedTraceInfo;
        }

        /// <summary>
        /// 設定値から指定タイプの期待波形を生成する。
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="methodData">設定データ</param>
        /// <param name="traceInfo">期待波形情報</param>
        /// <param name="time">期待波形時間データ</param>
        /// <param name="data">期待波形データ</param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // A null config is the only early failure: it returns false with null arrays. A null
            // method instead yields empty arrays and true, meaning there is nothing to draw.
            if (configData == null)
            {
                return false;
            }

            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            // Wavelength is ordered as [Wavelength1, Wavelength2] so that Ch1 (0) and Ch2 (1) pick
            // the right starting value in CreateCommandList.
            var parameter = new ExpectedTraceParameter
            {
                WavelengthMode = methodData.WavelengthMode,
                Wavelength = new[] { methodData.Wavelength1, methodData.Wavelength2 },
                TimeProgram = methodData.TimeProgram
            };

            return CreateExpectedTraceData(configData, parameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 設定値から指定タイプの期待波形を生成する。
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="expectedTraceParameter">ExpectedTrace生成パラメータ</param>
        /// <param name="traceType">ExpectedTraceのタイプ</param>
        /// <param name="time">期待波形時間データ</param>
        /// <param name="data">期待波形データ</param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
            {
                return false;
            }

            // The info list is rebuilt on every call. Find gives null when no
            // ExpectedTraceInfoHelper has the requested type, and the next overload turns that
            // null into empty arrays with a true result.
            List<IUCExpectedTraceInfo> traceInfoList = CreateExpectedTraceInfo(configData);

            IUCExpectedTraceInfo ircExpectedTraceInfo = traceInfoList.Find(info =>
                info is ExpectedTraceInfoHelper && ((ExpectedTraceInfoHelper)info).TraceType == traceType);
            return CreateExpectedTraceData(configData, expectedTraceParameter, ircExpectedTraceInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// 設定値から指定タイプの期待波形を生成する。
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="expectedTraceParameter">ExpectedTrace生成パラメータ</param>
        /// <param name="traceInfo">期待波形情報</param>
        /// <param name="time">期待波形時間データ</param>
        /// <param name="data">期待波形データ</param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
            {
                return false;
            }

            // Starting with empty lists means every early exit below returns zero-length arrays
            // rather than null.
            List<double> dataTime = new List<double>();
            List<double> dataValue = new List<double>();
            if (expectedTraceParameter == null)
            {
                time = dataTime.ToArray();
                data = dataValue.ToArray();
                return true;
            }

            if (traceInfo == null)
            {
                time = dataTime.ToArray();
                data = dataValue.ToArray();
                return true;
            }

            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;
            // With WavelengthMode 0 or 1, channel 2 gets an empty trace and true. With 2 or above
            // it is drawn like channel 1.
            if (traceType == DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength
                && expectedTraceParameter.WavelengthMode < 2)
            {
                time = dataTime.ToArray();
                data = dataValue.ToArray();
                return true;
            }

            // For the two wavelength types this is a list of flat segments. For any other trace
            // type CreateCommandList returns null, and that null is passed to the helper.
            List<ExpectedTraceDataHelper.CommandData> commandDatas = CreateCommandList(expectedTraceParameter, traceType);
            // The helper's out values replace the local lists. When it reports failure, time and
            // data stay null and false is returned.
            bool isSucceeded = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandDatas, out dataTime, out dataValue);

            if (isSucceeded)
            {
                time = dataTime.ToArray();
                data = dataValue.ToArray();
            }

            return isSucceeded;
        }

        /// <summary>
        /// ExpectedTraceParameterからTraceタイプのCommandDataクラスリストを生成する
        /// </summary>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(
            ExpectedTraceParameter expectedTraceParameter,
            DataFactory.EnumExpectedTraceType traceType)
        {
            List<ExpectedTraceDataHelper.CommandData> result = null;

            // Only the two wavelength trace types are handled. The default case returns null.
            switch (traceType)
            {
                case DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength:
                    // Wavelength must hold at least two entries, because Ch1 and Ch2 index it
                    // directly.
                    result = CreateUVDCommandList<UVD_Command_Wavelength1>(
                        expectedTraceParameter,
                        expectedTraceParameter.Wavelength[Ch1]
                        );
                    break;
                case DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength:
                    result = CreateUVDCommandList<UVD_Command_Wavelength2>(
                        expectedTraceParameter,
                        expectedTraceParameter.Wavelength[Ch2]
                        );
                    break;
                default:
                    return null;
            }

            return result;
        }

        /// <summary>
        /// UVDのTraceタイプのCommandDataクラスリストを生成する
        /// </summary>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateUVDCommandList<TCommandType>(
            ExpectedTraceParameter expectedTraceParameter, double initial)
            where TCommandType : UVD_Command
        {
            // Each CommandData is a point from which the value stays flat until the next point.
            List<ExpectedTraceDataHelper.CommandData> result = new List<ExpectedTraceDataHelper.CommandData>();

            double lastTime = 0d;
            // The starting wavelength is truncated to int, so 254.7 becomes 254.
            int lastValue = (int)initial;

            if (expectedTraceParameter.TimeProgram != null)
            {
                // Entries are taken in list order, and nothing here sorts them by Time. Example:
                // starting at 254 with matching entries (1.0, 280) and (3.0, 300), the loop adds
                // (0, 254) and (1.0, 280), and the closing point below adds (3.0, 300).
                foreach(TimeProgramData tpData in expectedTraceParameter.TimeProgram)
                {
                    // Entries of other command types, and matching commands whose value is not an
                    // int, are skipped and do not move lastTime.
                    if (!(tpData.Command is TCommandType))
                    {
                        continue;
                    }

                    TCommandType targetCommand = tpData.Command as TCommandType;
                    if (!(targetCommand.GetValue() is int))
                    {
                        continue;
                    }

                    // Each entry emits the segment that was active before it, then becomes the
                    // pending segment, so the last entry's value is emitted only after the loop.
                    ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(
                        lastTime,
                        lastValue,
                        ExpectedTraceDataHelper.EnumInterpolationType.Flat
                    );

                    lastTime = tpData.Time;
                    lastValue = (int)targetCommand.GetValue();
                    result.Add(commandData);
                }
            }

            // 開始時間～タイムプログラム最終設定時間までを生成
            result.Add(new ExpectedTraceDataHelper.CommandData(
                        lastTime,
                        lastValue,
                        ExpectedTraceDataHelper.EnumInterpolationType.Flat
                    ));
            // 最終設定時間～analysisTime(min)
            if (lastTime < DataHelper.RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME)
            {
                lastTime = DataHelper.RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
                result.Add(new ExpectedTraceDataHelper.CommandData(lastTime, lastValue, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
            } 
            else
            {
                // When the last program time already reaches MIN_EXPECTED_TRACEDATA_TIME, the
                // final value is held for one more time unit. In the example above, if 3.0 is not
                // below that minimum, the list ends with (4.0, 300).
                lastTime = lastTime + 1;
                result.Add(new ExpectedTraceDataHelper.CommandData(lastTime, lastValue, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
            }

            return result;
        }

        /// <summary>
        /// 期待波形生成パラメータクラス
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// Wavelengthモード
            /// </summary>
            public int WavelengthMode { get; set; }

            /// <summary>
            /// Wavelength
            /// </summary>
            public double[] Wavelength { get; set; }

            /// <summary>
            /// タイムプログラム
            /// </summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }
    }
}
