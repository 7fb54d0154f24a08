/*
 * Builds the one oven-temperature expected trace offered to the common GUI: both its description
 * (header, name, unit) and its time and value arrays. The overload taking MethodData copies the
 * method's temperature and time program into an ExpectedTraceParameter. The overload taking a
 * trace type looks up the matching description from CreateExpectedTraceInfo. Both end in the
 * overload taking an ExpectedTraceInfoHelper, which turns the parameter into a command list with
 * CreateCommandList and has ExpectedTraceDataHelper produce the XY data. Every overload returns
 * false for a null ConfigData, and no state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using CalvetixLCBaseUI = Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// トレースデータを生成するクラス
    /// </summary>
    static class TraceDataCreator
    {
        #region 期待値トレース作成

        /// <summary>
        /// 期待値トレースの名前、単位のリストを作成する
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <returns>期待値トレースの名前、単位のリスト</returns>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // The returned list holds exactly one entry, the oven temperature trace.
            var retval = new List<IUCExpectedTraceInfo>();

            string header = configData.ModelName;
            // The default name fills the resource format with the module port.
            string traceName = string.Format(
                    Properties.Resources.ExpectedTraceInfo_OvenTemperature, configData.ModulePort);
            // For port A a dedicated resource string replaces the port-formatted name.
            if (configData.ModulePort == EnumModulePort.A)
            {
                traceName = string.Format(Properties.Resources.ExpectedTraceInfo_OvenATemperature);
            }
            double value = 1;
            string unit = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Celsius;

            // Tagging the entry as OvenTemperature is what lets the trace-type overload find it
            // through its TraceType.
            var info = DataFactory.CreateExpectedTraceInfo(header, traceName, value, unit,
                    DataFactory.EnumExpectedTraceType.OvenTemperature);
            retval.Add(info);

            return retval;
        }

        /// <summary>
        /// 期待値トレースを作成する。
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="methodData">MethodData</param>
        /// <param name="traceInfo">期待値トレースパタメータを格納したオブジェクト</param>
        /// <param name="time">出力：期待値トレースの時間配列</param>
        /// <param name="data">出力：期待値トレースのデータ配列</param>
        /// <returns>true:データ作成成功, false:データ作成失敗</returns>
        internal static bool CreateExpectedTraceData(
                ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo,
                out double[] time, out double[] data)
        {
            // Outputs start as null, so the false return for a missing ConfigData hands back no
            // arrays.
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            // 期待値トレースパラメータを用意
            ExpectedTraceParameter expectedTraceParameter = new ExpectedTraceParameter();

            // Unlike a missing ConfigData, a missing method still counts as success, with empty
            // arrays rather than null ones.
            if (methodData == null)
            {
                // 分析メソッド データが存在しない場合は 0 個のトレースデータで作成
                time = new double[0];
                data = new double[0];

                return true;
            }

            // MethodDataより、各パラメータを取得する
            expectedTraceParameter.Temperature = methodData.Temperature;
            // The time program list is shared by reference with methodData, not copied.
            expectedTraceParameter.TimeProgram = methodData.TimeProgram;

            // 期待値トレースを作る
            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 期待値トレースを作成する
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="expectedTraceParameter">期待値トレースパラメータを格納したオブジェクト</param>
        /// <param name="traceType">作成する期待値トレースの種類</param>
        /// <param name="time">出力：期待値トレースの時間配列</param>
        /// <param name="data">出力：期待値トレースのデータ配列</param>
        /// <returns>true:データ作成成功, false:データ作成失敗</returns>
        internal static bool CreateExpectedTraceData(
                ConfigData configData, ExpectedTraceParameter expectedTraceParameter,
                DataFactory.EnumExpectedTraceType traceType, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // Same rule as the other overloads: without ConfigData nothing is built and the call
            // fails.
            if (configData == null)
            {
                return false;
            }

            // データ作成に必要な情報を生成
            IUCExpectedTraceInfo traceInfo = CreateExpectedTraceInfo(configData).Find(m =>
            {
                // Entries that are not ExpectedTraceInfoHelper are skipped by the cast. If none
                // has the requested type, Find returns null and that null is passed on as
                // traceInfo.
                ExpectedTraceInfoHelper helper = m as ExpectedTraceInfoHelper;
                return helper != null && helper.TraceType == traceType;
            });

            // 期待値トレースを作る
            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// 期待値トレースを作成する
        /// </summary>
        /// <param name="configData">ConfigData</param>
        /// <param name="expectedTraceParameter">期待値トレースパタメータを格納したオブジェクト</param>
        /// <param name="traceInfo">期待値トレースを作成するために必要な情報</param>
        /// <param name="time">出力：期待値トレースの時間配列</param>
        /// <param name="data">出力：期待値トレースのデータ配列</param>
        /// <returns>true:データ作成成功, false:データ作成失敗</returns>
        internal static bool CreateExpectedTraceData(
                ConfigData configData, ExpectedTraceParameter expectedTraceParameter,
                ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            // These empty lists become the empty output arrays when no parameter is given.
            List<double> xData = new List<double>();
            List<double> yData = new List<double>();

            // A null parameter is treated as an empty trace and reported as success.
            if (expectedTraceParameter == null)
            {
                time = xData.ToArray();
                data = yData.ToArray();
                return true;
            }

            if (traceInfo == null)
            {
                return true;
            }

            // 期待値トレースの種類を取得する
            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;

            List<ExpectedTraceDataHelper.CommandData> commandList =
                        CreateCommandList(expectedTraceParameter);

            // The helper replaces xData and yData through its out parameters. The arrays are
            // copied out only when it succeeds; otherwise time and data stay null.
            bool result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandList, out xData, out yData);

            if (result)
            {
                time = xData.ToArray();
                data = yData.ToArray();
            }

            return result;
        }

        /// <summary>
        /// 時間プログラム（機器制御用コマンドリストの列）を作成する。
        /// </summary>
        /// <param name="expectedTraceParameter">期待値トレースパタメータを格納したオブジェクト</param>
        /// <returns>便宜上用意しているラッパにより（バイト→XYデータ）の作成に用いられる</returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter)
        {
            List<ExpectedTraceDataHelper.CommandData> commandList = new List<ExpectedTraceDataHelper.CommandData>();

            // 開始時間、オーブンの温度
            double startTime = 0d;
            // The method's base temperature is the value of the first segment, which always starts
            // at time 0.
            double currentTemperature = expectedTraceParameter.Temperature;

            if (expectedTraceParameter.TimeProgram != null)
            {
                // Each recognised command closes the current segment by adding a point with the
                // segment's start time and start value, then opens a new segment at its own time
                // and target. Example: base 40, then a temperature command at 5 to 60, then a ramp
                // at 10 to 80. This gives (0, 40, Flat) and (5, 60, Linear), and the closing step
                // adds (10, 80, Linear).
                foreach (TimeProgramData item in expectedTraceParameter.TimeProgram)
                {
                    // Commands of any other type are ignored and do not move startTime.
                    if (item.Command is TimeProgramData.Oven_Command_Temperature)
                    {
                        TimeProgramData.Oven_Command_Temperature command =
                                        item.Command as TimeProgramData.Oven_Command_Temperature;

                        // 区間の終了位置（中間位置）にステップ制御として開始時の値（前の値）をセットする
                        ExpectedTraceDataHelper.CommandData stepCommand =
                                new ExpectedTraceDataHelper.CommandData(startTime, currentTemperature,
                                ExpectedTraceDataHelper.EnumInterpolationType.Flat);
                        // A temperature command tags the segment before it as Flat, so the value
                        // holds until the command's time.
                        commandList.Add(stepCommand);

                        // 区間の開始位置を現在までの値と、今回の終了位置で更新する
                        startTime = item.Time;
                        currentTemperature = command.Temperature;
                    }
                    else if (item.Command is TimeProgramData.Oven_Command_LinearTemp)
                    {
                        TimeProgramData.Oven_Command_LinearTemp command =
                                        item.Command as TimeProgramData.Oven_Command_LinearTemp;

                        ExpectedTraceDataHelper.CommandData linearCommand =
                                new ExpectedTraceDataHelper.CommandData(startTime,
                                currentTemperature, ExpectedTraceDataHelper.EnumInterpolationType.Linear);
                        // A ramp command tags the segment before it as Linear.
                        commandList.Add(linearCommand);

                        // 区間の開始位置を現在までの値と、今回の終了位置で更新する
                        startTime = item.Time;
                        currentTemperature = command.LinearTemperature;
                    }
                }
            }

            // This closing point records the last command's time and value. With no usable
            // commands it is (0, base temperature).
            commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime,
                    currentTemperature, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

            // ここまでで作成した期待値（TimeProgram）の時間が 期待値トレースの最小時間（仕様上は2分半）以下の場合、
            // 何かトレースデータを作成しようとするとエラーとなってしまう。この対応のため、
            // 強制的にプログラム時間を最小値の2分半以上にしている
            if (startTime < UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager,
                    MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME)
            {
                // The final point is pushed out to the minimum trace time. For example, if the
                // minimum were 2.5 and the program ended at 1, the last point would sit at 2.5
                // with the final temperature.
                startTime = UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager,
                    MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
                commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime,
                        currentTemperature, ExpectedTraceDataHelper.EnumInterpolationType.Linear));
            }
            else
            {
                // 1分追加
                startTime = startTime + 1d;
                // Otherwise the trace holds the final temperature for one more time unit past the
                // last command; an end at 10 gives a last point at 11.
                commandList.Add(new ExpectedTraceDataHelper.CommandData(startTime,
                        currentTemperature, ExpectedTraceDataHelper.EnumInterpolationType.Linear));
            }

            return commandList;
        }
        #endregion 期待値トレース作成
        /// <summary>
        /// 期待値トレースの作成に必要なパラメータを格納したクラス
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// オーブンのターゲット温度
            /// </summary>
            public double Temperature { get; set; }

            /// <summary>
            /// 時間プロブラム
            /// </summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }
    }
}
