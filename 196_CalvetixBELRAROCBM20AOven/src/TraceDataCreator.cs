/*
 * Builds the expected oven temperature trace from config and method settings.
 * CreateExpectedTraceInfo returns a one-entry list describing the trace: its name, a multiplier of
 * 1 and the Celsius unit. The CreateExpectedTraceData overloads all end in the one that takes an
 * ExpectedTraceInfoHelper. That overload turns the temperature and time program into points via
 * CreateCommandList and passes them to ExpectedTraceDataHelper. A null config gives false with
 * null arrays. A missing method or parameter gives true with empty arrays. A missing trace info
 * gives true with the arrays left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.Oven.Properties;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.DataHelper;
namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// トレースデータに関連するユーティリティクラス。
    /// </summary>
    static class TraceDataCreator
    {
        /// <summary>
        /// トレースデータを作成するか判定条件。
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// メソッドの温度。
            /// </summary>
            public Double Temperature { get; set; }

            /// <summary>
            /// タイムプログラム。
            /// </summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }

        // 期待値トレース情報のリストを作成したもの。
        internal static List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // The list gets exactly one entry, the oven temperature trace.
            List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> traceInfo = new List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo>();
            String modelName = configData.ModelName;
            // The default name is formatted with the module port; for port A it is replaced by a
            // separate resource string that takes no arguments.
            String mainName = String.Format(Properties.Resources.ExpectedTraceInfo_OvenTemperature, configData.ModulePort);
            if (configData.ModulePort == EnumModulePort.A)
            {
                mainName = String.Format(Properties.Resources.ExpectedTraceInfo_OvenATemperature);
            }
            // A multiplier of 1 with the Celsius unit means the trace values are plotted as
            // degrees, unscaled.
            Double yAxisMult = 1;
            String yAxisUnit = CommonData.Resources.UnitString.Unit_Celsius;
            Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo info = DataFactory.CreateExpectedTraceInfo(
                modelName, mainName, yAxisMult, yAxisUnit, DataFactory.EnumExpectedTraceType.OvenTemperature);
            traceInfo.Add(info);

            return traceInfo;
        }

        /// <summary>
        /// 温度の期待値トレース データをコンフィグ情報、メソッド情報から作成する。
        /// </summary>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            MethodData methodData,
            ExpectedTraceInfoHelper traceInfo,
            out Double[] time,
            out Double[] data)
        {
            // Out parameters must be set before any return; null marks that nothing could be
            // built.
            time = null;
            data = null;

            if (configData == null)
            {
                //コンフィグ情報なし。
                return false;
            }

            ExpectedTraceParameter param = new ExpectedTraceParameter();
            // A missing method is not an error: it returns true with empty arrays, unlike a
            // missing config, which returns false.
            if (methodData == null)
            {
                //メソッド情報なし。
                time = new Double[0];
                data = new Double[0];
                return true;
            }
            // Only the initial temperature and the time program are taken from the method; nothing
            // else in it affects the trace.
            param.Temperature = methodData.Temperature;
            param.TimeProgram = methodData.TimeProgram;

            return CreateExpectedTraceData(
                configData,
                param,
                traceInfo,
                out time,
                out data);

        }

        /// <summary>
        /// 温度の期待値トレース データをコンフィグ情報、メソッド状態パラメータから作成する。
        /// </summary>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            ExpectedTraceParameter expectedTraceParameter,
            DataFactory.EnumExpectedTraceType traceType,
            out Double[] time,
            out Double[] data)
        {
            time = null;
            data = null;

            if (configData == null)
            {
                //コンフィグ情報なし。
                return false;
            }


            // The info list is rebuilt from config on each call and searched for an
            // ExpectedTraceInfoHelper whose TraceType matches. If none matches, Find yields null
            // and the next overload returns true with null arrays.
            List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> traceInfo =
                TraceDataCreator.CreateExpectedTraceInfo(configData);

            Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo traceInfoLinq =
                traceInfo.Find(m =>
                {
                    ExpectedTraceInfoHelper _traceInfo = m as ExpectedTraceInfoHelper;
                    if ((_traceInfo != null) && (_traceInfo.TraceType == traceType))
                    {
                        return true;
                    }
                    return false;
                });

            return CreateExpectedTraceData(
                configData,
                expectedTraceParameter,
                traceInfoLinq as ExpectedTraceInfoHelper,
                out time,
                out data);
        }

        /// <summary>
        /// 温度の期待値トレース データをコンフィグ情報、メソッド状態パラメータから作成する。
        /// </summary>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            ExpectedTraceParameter expectedTraceParameter,
            ExpectedTraceInfoHelper traceInfo,
            out Double[] time,
            out Double[] data)
        {
            time = null;
            data = null;

            if (configData == null)
            {
                //コンフィグ情報なし。
                return false;
            }

            List<Double> timeList = new List<Double>();
            List<Double> dataList = new List<Double>();

            // A null parameter yields empty, non-null arrays and true.
            if (expectedTraceParameter == null)
            {
                //Runパラメータなし。
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            // Here time and data stay null even though the result is true, so callers must
            // null-check the arrays, not just the return value.
            if (traceInfo == null)
            {
                //トレース情報なし。
                return true;
            }

            //トレースデータの種類を取得する。
            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;

            List<ExpectedTraceDataHelper.CommandData> commandDataList
                = CreateCommandList(expectedTraceParameter);

            // The arrays are copied out only when the helper reports success; on failure both outs
            // remain null.
            Boolean isCreateExpectedTraceData
                = ExpectedTraceDataHelper.CreateExpectedTraceData(
                traceType,
                commandDataList,
                out timeList,
                out dataList);

            if (isCreateExpectedTraceData)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }

            return isCreateExpectedTraceData;
        }

        /// <summary>
        /// コマンドの状態を作成します。
        /// </summary>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(
            ExpectedTraceParameter expectedTraceParameter)
        {
            // Each entry is a point (time, temperature, interpolation). The loop emits the point
            // for the state in force so far, then adopts the current step's time and target. For
            // example, initial 40 with steps (5, Temperature 60) and (10, LinearTemp 80) gives
            // (0,40,Flat), (5,60,Linear), then (10,80,Linear) after the loop.
            List<ExpectedTraceDataHelper.CommandData> commandList =
                new List<ExpectedTraceDataHelper.CommandData>();

            // The trace starts at time 0 at the method's initial temperature.
            Double time = 0;

            //温度
            Double temperature = expectedTraceParameter.Temperature;

            // With no time program, only the closing points below are added, both at the initial
            // temperature.
            if (expectedTraceParameter.TimeProgram != null)
            {
                foreach (TimeProgramData expectedProgram in expectedTraceParameter.TimeProgram)
                {
                    // The previous point is tagged Flat because the step it leads into is a
                    // temperature set step. Commands that are neither type are skipped and change
                    // neither time nor temperature.
                    if (expectedProgram.Command is Oven_Command_Temperature)
                    {
                        Oven_Command_Temperature command =
                            expectedProgram.Command as Oven_Command_Temperature;

                        ExpectedTraceDataHelper.CommandData commandData =
                               new ExpectedTraceDataHelper.CommandData(
                               time,
                               temperature,
                               ExpectedTraceDataHelper.EnumInterpolationType.Flat,
                               0);
                        commandList.Add(commandData);

                        time = expectedProgram.Time;
                        temperature = command.Temperature;
                    }
                    else if (expectedProgram.Command is Oven_Command_LinearTemp)
                    {
                        // The previous point is tagged Linear because the step it leads into is a
                        // linear temperature command.
                        Oven_Command_LinearTemp command =
                           expectedProgram.Command as Oven_Command_LinearTemp;

                        ExpectedTraceDataHelper.CommandData commandData =
                              new ExpectedTraceDataHelper.CommandData(
                              time,
                              temperature,
                              ExpectedTraceDataHelper.EnumInterpolationType.Linear,
                              0);
                        commandList.Add(commandData);

                        time = expectedProgram.Time;
                        temperature = command.LinearTemperature;
                    }
                }
            }

            // Adds the state set by the last handled step; without it that final target would
            // never appear in the list.
            ExpectedTraceDataHelper.CommandData commandData1 =
                  new ExpectedTraceDataHelper.CommandData(
                  time,
                  temperature,
                  ExpectedTraceDataHelper.EnumInterpolationType.Linear,
                  0);
            commandList.Add(commandData1);

            // When the last step time is below the minimum trace time, a second point is placed at
            // that minimum so the trace spans at least that long. An empty program ends at time 0
            // and takes this branch when the minimum is above 0.
            if (time < RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME)
            {
                // 時間が小さすぎる場合、リストに追加しない場合がある（大きさ１など）
                time = RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
                ExpectedTraceDataHelper.CommandData commandData2 =
                      new ExpectedTraceDataHelper.CommandData(
                      time,
                      temperature,
                      ExpectedTraceDataHelper.EnumInterpolationType.Linear,
                      0);
                commandList.Add(commandData2);
            }
            else
            {
                // Otherwise the final temperature is held one time unit past the last point: a
                // last step at 10 adds (11,80,Linear) in the example above.
                time += 1;
                ExpectedTraceDataHelper.CommandData commandData2 =
                      new ExpectedTraceDataHelper.CommandData(
                      time,
                      temperature,
                      ExpectedTraceDataHelper.EnumInterpolationType.Linear,
                      0);
                commandList.Add(commandData2);
            }
            return commandList;
        }
    }
}
