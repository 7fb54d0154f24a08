/*
 * Turns the commands of one UVD command type in a time program into a list of flat step segments
 * of integer values for the expected-trace helper, starting from a given initial value.
 * InitialSettings holds the two wavelength-mode constants.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// 波長モード (1波長/2波長)
    /// </summary>
    internal static class InitialSettings
    {
        internal const int OneWL = 1;
        internal const int TwoWL = 2;
    }

    internal partial class TraceDataCreator
    {
        /// <summary>
        /// 時間プログラムから TCommandType のコマンドを抜き出し、波長の階段状のコマンドリストを返す。
        /// 同じ種類のコマンドがない場合は初期値だけを保持する。
        /// </summary>
        /// <typeparam name="TCommandType">コマンドの型 (チャネルで一つ)</typeparam>
        /// <param name="expectedTraceParameter">波形計算用パラメータ</param>
        /// <param name="initial">メソッドの初期波長</param>
        /// <returns>波形計算用コマンドリスト</returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateUVDCommandList<TCommandType>(ExpectedTraceParameter expectedTraceParameter, double initial)
            where TCommandType : TimeProgramData.UVD_Command
        {
            // Each matching command closes the segment of the previous value and opens one at its
            // own time; the trace ends MIN_EXPECTED_TRACEDATA_TIME at least, else a minute after
            // the last change.
            List<ExpectedTraceDataHelper.CommandData> commandDataList = new List<ExpectedTraceDataHelper.CommandData>();
            double startOffset = 0.0;
            // The cast truncates toward zero, so an initial value of 254.7 starts the steps at
            // 254.
            int value = (int)initial;

            if (expectedTraceParameter.TimeProgram != null)
            {
                foreach (TimeProgramData item in expectedTraceParameter.TimeProgram)
                {
                    TCommandType typeItem = item.Command as TCommandType;
                    // Commands whose value is not a boxed int are skipped, so they neither close a
                    // segment nor change the value.
                    if ((typeItem != null) && (typeItem.GetValue() is int))
                    {
                        commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
                        startOffset = item.Time;
                        value = (int)typeItem.GetValue();
                    }
                }
            }
            // Always added, so with no time program the list still holds the initial value at
            // offset 0.
            commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));

            int minTime = UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
            // For example, with a minimum of 10 and the last change at 4, the end point sits at
            // 10; with the last change at 25 it sits at 26.
            startOffset = (startOffset < minTime) ? minTime : startOffset + 1;
            commandDataList.Add(new ExpectedTraceDataHelper.CommandData(startOffset, value, ExpectedTraceDataHelper.EnumInterpolationType.Flat));
            return commandDataList;
        }
    }
}
