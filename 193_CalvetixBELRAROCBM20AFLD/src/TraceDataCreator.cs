/*
 * Computes expected wavelength-versus-time traces for up to four channels, with one excitation
 * trace and one emission trace per channel. CreateExpectedTraceInfo lists the traces a
 * configuration offers. The other CreateExpectedTraceData overloads turn method data, or a bare
 * trace type, into a call to the overload taking an ExpectedTraceParameter and an
 * ExpectedTraceInfoHelper. That overload first checks the trace against the wavelength mode. It
 * then turns the matching time-program commands into a point list through CreateCommandList and
 * CreateFLDCommandList, and passes the list to ExpectedTraceDataHelper for the time and value
 * arrays. The channel constants also serve as indexes into the wavelength arrays and the two
 * trace-type tables, so all of them must stay in the same channel order.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.CBM20A.FLD.Properties;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.DataHelper.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 各種トレースデータ生成クラス
    /// </summary>
    internal static class TraceDataCreator
    {
        /// <summary>
        /// Channel indexes are zero-based. The displayed channel number is the index plus one, and
        /// CheckWavelengthMode compares these indexes directly against the wavelength mode.
        /// </summary>
        internal static readonly int Ch1 = 0;

        internal static readonly int Ch2 = 1;

        internal static readonly int Ch3 = 2;

        internal static readonly int Ch4 = 3;

        /// <summary>
        /// The order here sets the order of CreateExpectedTraceInfo's result: the excitation entry,
        /// then the emission entry, for each channel in turn.
        /// </summary>
        internal static readonly int[] AllChannels = new int[] { Ch1, Ch2, Ch3, Ch4 };

        /// <summary>
        /// Indexed by channel constant, so element n must be the excitation type of channel n+1.
        /// EmWavelengthType below follows the same rule for emission.
        /// </summary>
        internal static readonly DataFactory.EnumExpectedTraceType[] ExWavelengthType = new DataFactory.EnumExpectedTraceType[] {
            DataFactory.EnumExpectedTraceType.FLD_Ch1ExWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch2ExWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch3ExWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch4ExWavelength
        };

        internal static readonly DataFactory.EnumExpectedTraceType[] EmWavelengthType = new DataFactory.EnumExpectedTraceType[] {
            DataFactory.EnumExpectedTraceType.FLD_Ch1EmWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch2EmWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch3EmWavelength,
            DataFactory.EnumExpectedTraceType.FLD_Ch4EmWavelength
        };

        /// <summary>
        /// 各トレース設定情報作成
        /// </summary>
        /// <param name="configData">全体設定</param>
        /// <returns>各トレース設定情報リスト</returns>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // Returns eight entries when the model reports four-channel support, otherwise four
            // entries (channels 1 and 2 only). Every entry uses an x scale of 1.0 and the nm unit
            // string.
            List<IUCExpectedTraceInfo> list = new List<IUCExpectedTraceInfo>();

            string model = configData.ModelName;

            string name = string.Empty;
            double ax = 1.0;
            string ay = UnitString.Unit_nm;

            foreach (int ch in AllChannels)
            {
                // CH3, 4未対応機種の場合はスキップする
                if (!configData.Attribute_Rf4chModeSupported && (ch == Ch3 || ch == Ch4))
                {
                    continue;
                }

                // The format receives the module port and the one-based channel number; for
                // example, index 2 is shown as 3.
                name = string.Format(Properties.Resources.ExpectedTraceInfo_ExcitationWavelength, configData.ModulePort, ch + 1);
                IUCExpectedTraceInfo info = DataFactory.CreateExpectedTraceInfo(model, name, ax, ay, ExWavelengthType[ch]);
                list.Add(info);

                name = string.Format(Properties.Resources.ExpectedTraceInfo_EmissionWavelength, configData.ModulePort, ch + 1);
                info = DataFactory.CreateExpectedTraceInfo(model, name, ax, ay, EmWavelengthType[ch]);
                list.Add(info);
            }

            return list;
        }

        /// <summary>
        /// 理想トレースデータ作成
        /// </summary>
        /// <param name="configData">全体設定</param>
        /// <param name="methodData">メソッド</param>
        /// <param name="traceInfo">理想トレース情報</param>
        /// <param name="time">時間データ</param>
        /// <param name="data">値データ</param>
        /// <returns>true:作成成功</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData,
                                                     MethodData methodData,
                                                     ExpectedTraceInfoHelper traceInfo, 
                                                     out double[] time, 
                                                     out double[] data)
        {
            // 戻り値初期化
            time = null;
            // Both outputs start null so every return path leaves them assigned. A null configData
            // returns false with both still null.
            data = null;

            // 各種nullチェック
            if (configData == null)
            {
                return false;
            }

            // メソッド未選択時は処理終了
            if (methodData == null)
            {
                // No selected method counts as success with empty, non-null arrays, so callers get
                // nothing to draw rather than a failure.
                time = new double[] { };
                data = new double[] { };
                return true;
            }

            // クロマトグラム計算用パラメータ作成
            ExpectedTraceParameter expectedTraceParameter = new ExpectedTraceParameter();
            expectedTraceParameter.WavelengthMode = methodData.WavelengthMode;
            // All four wavelengths are copied whatever the mode, and CheckWavelengthMode later
            // decides which channels are drawn. Both arrays must keep four elements because
            // CreateCommandList indexes up to Ch4.
            expectedTraceParameter.ExWavelength = new double[] { methodData.ExcitationWavelength1,
                                                             methodData.ExcitationWavelength2,
                                                             methodData.ExcitationWavelength3,
                                                             methodData.ExcitationWavelength4 };
            expectedTraceParameter.EmWavelength = new double[] { methodData.EmissionWavelength1,
                                                             methodData.EmissionWavelength2,
                                                             methodData.EmissionWavelength3,
                                                             methodData.EmissionWavelength4 };
            // With zero-order emission on channel 1, the channel 1 emission start value becomes
            // 0.0 instead of the stored wavelength. Emission commands in the time program can
            // still change it later.
            if (methodData.EmissionWavelength1_ZeroOrder)
            {
                expectedTraceParameter.EmWavelength[Ch1] = 0.0;
            }

            expectedTraceParameter.TimeProgram = methodData.TimeProgram;

            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 理想トレースデータ作成
        /// </summary>
        /// <param name="configData">全体設定</param>
        /// <param name="expectedTraceParameter">クロマトグラム計算用パラメータ</param>
        /// <param name="traceType">作成対象のトレースタイプ</param>
        /// <param name="time">時間データ</param>
        /// <param name="data">値データ</param>
        /// <returns>true:作成成功</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, 
                                                     ExpectedTraceParameter expectedTraceParameter,
                                                     DataFactory.EnumExpectedTraceType traceType,
                                                     out double[] time, 
                                                     out double[] data)
        {
            // 戻り値初期化
            time = null;
            data = null;

            // 各種nullチェック
            if (configData == null)
            {
                return false;
            }

            // 各トレースの理想トレース情報作成
            List<IUCExpectedTraceInfo> infoList = CreateExpectedTraceInfo(configData);
            // ターゲットトレースの理想トレース情報を取得
            IUCExpectedTraceInfo info = infoList.Find(
                               delegate(IUCExpectedTraceInfo data2)
                               {
                                   // Entries that are not ExpectedTraceInfoHelper never match.
                                   // Find returns null when nothing matches, for example a channel
                                   // 3 or 4 type on a model without four-channel support.
                                   ExpectedTraceInfoHelper helper = data2 as ExpectedTraceInfoHelper;
                                   return helper != null && helper.TraceType == traceType;
                               });

            // A null info passed on here makes the next overload return true with time and data
            // left null.
            return CreateExpectedTraceData(configData, expectedTraceParameter, info as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// 理想トレースデータ作成
        /// </summary>
        /// <param name="configData">全体設定</param>
        /// <param name="expectedTraceParameter">クロマトグラム計算用パラメータ</param>
        /// <param name="traceInfo">理想トレース情報</param>
        /// <param name="time">時間データ</param>
        /// <param name="data">値データ</param>
        /// <returns>true:作成成功</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData,
                                                     ExpectedTraceParameter expectedTraceParameter,
                                                     ExpectedTraceInfoHelper traceInfo,
                                                     out double[] time, 
                                                     out double[] data)
        {
            // 戻り値初期化
            time = null;
            data = null;

            // 各種nullチェック
            if (configData == null)
            {
                return false;
            }

            // These empty lists back the early successful exits, so those paths return zero-length
            // arrays rather than null.
            List<double> timeList = new List<double>();
            List<double> dataList = new List<double>();

            // トレース設定が空
            if (expectedTraceParameter == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            // traceInfoが空の場合なので、戻り値をtrueで返す
            if (traceInfo == null)
            {
                // Unlike the other early exits, this one returns true with time and data still
                // null.
                return true;
            }

            // 理想トレースの種類が異なる場合は戻り値で返す
            DataFactory.EnumExpectedTraceType traceType = traceInfo.TraceType;

            // A channel beyond the method's wavelength mode yields empty arrays and success; for
            // example, mode 2 with a Ch3 type stops here. Any type outside the eight wavelength
            // types also stops here, so CreateCommandList's null default case is not reached from
            // this path.
            if (!CheckWavelengthMode(traceType, expectedTraceParameter.WavelengthMode))
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            List<ExpectedTraceDataHelper.CommandData> commandList = CreateCommandList(expectedTraceParameter, traceType);

            // The helper's out lists replace timeList and dataList. They are copied to the outputs
            // only when it succeeds, so a false result leaves both outputs null.
            bool rc = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandList, out timeList, out dataList);

            if (rc)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }

            return rc;
        }

        /// <summary>
        /// コマンドリスト作成
        /// </summary>
        /// <param name="expectedTraceParameter">クロマトグラム計算対象のタイムプログラム</param>
        /// <param name="traceType">作成対象のトレースタイプ</param>
        /// <returns>クロマトグラム計算用コマンドリスト</returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter, 
                                                                                    DataFactory.EnumExpectedTraceType traceType)
        {
            // Picks the command class and start wavelength that match the trace type, reading the
            // parameter's arrays at the channel index. Types other than the eight wavelength types
            // return null.
            List<ExpectedTraceDataHelper.CommandData> commandList = null;

            switch (traceType)
            {
                // EX λ1
                case DataFactory.EnumExpectedTraceType.FLD_Ch1ExWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_ExcitationWavelength1>(expectedTraceParameter,
                                                                 expectedTraceParameter.ExWavelength[Ch1]);
                    break;
                // EM λ1
                case DataFactory.EnumExpectedTraceType.FLD_Ch1EmWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_EmissionWavelength1>(expectedTraceParameter,
                                                                 expectedTraceParameter.EmWavelength[Ch1]);
                    break;
                // EX λ2
                case DataFactory.EnumExpectedTraceType.FLD_Ch2ExWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_ExcitationWavelength2>(expectedTraceParameter,
                                                                 expectedTraceParameter.ExWavelength[Ch2]);
                    break;
                // EM λ2
                case DataFactory.EnumExpectedTraceType.FLD_Ch2EmWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_EmissionWavelength2>(expectedTraceParameter,
                                                                 expectedTraceParameter.EmWavelength[Ch2]);
                    break;
                // EX λ3
                case DataFactory.EnumExpectedTraceType.FLD_Ch3ExWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_ExcitationWavelength3>(expectedTraceParameter,
                                                                 expectedTraceParameter.ExWavelength[Ch3]);
                    break;
                // EM λ3
                case DataFactory.EnumExpectedTraceType.FLD_Ch3EmWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_EmissionWavelength3>(expectedTraceParameter,
                                                                 expectedTraceParameter.EmWavelength[Ch3]);
                    break;
                // EX λ4
                case DataFactory.EnumExpectedTraceType.FLD_Ch4ExWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_ExcitationWavelength4>(expectedTraceParameter,
                                                                 expectedTraceParameter.ExWavelength[Ch4]);
                    break;
                // EM λ4
                case DataFactory.EnumExpectedTraceType.FLD_Ch4EmWavelength:
                    commandList = CreateFLDCommandList<FLD_Command_EmissionWavelength4>(expectedTraceParameter,
                                                                 expectedTraceParameter.EmWavelength[Ch4]);
                    break;
                default:
                    return null;
            }

            return commandList;
        }

        /// <summary>
        /// トレースタイプ(λ-Ex or λ-Em)に該当するコマンドの抜き出し
        /// 抜き出したコマンドから、タイムプログラムに同一種類のコマンドが
        /// 設定されていない場合は初期値を付与
        /// </summary>
        /// <typeparam name="TCommandType">コマンドの型</typeparam>
        /// <param name="expectedTraceParameter">クロマトグラム計算用パラメータ</param>
        /// <param name="initial">未設定時の初期値</param>
        /// <returns>クロマトグラム計算用コマンドリスト</returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateFLDCommandList<TCommandType>(ExpectedTraceParameter expectedTraceParameter, 
                                                                                                      double initial)
            where TCommandType : FLD_Command
        {
            // Each point holds a value from its start time onward, so a segment is written only
            // when the next change (or the end of the program) closes it.
            List<ExpectedTraceDataHelper.CommandData> commandDataList = new List<ExpectedTraceDataHelper.CommandData>();

            // startOffset and value always hold the segment not yet written. It starts at time 0
            // with the start wavelength cast to int, which truncates it; for example, 350.7
            // becomes 350.
            double startOffset = 0.0;

            // 波長の初期値は時間プログラムのコマンドを転記する体裁なので、比較させるためキャスト
            int value = (int)initial;

            if (expectedTraceParameter.TimeProgram != null)
            {
                // 同一コマンドを切り出し
                foreach (var item in expectedTraceParameter.TimeProgram)
                {
                    // Entries are read in list order and never sorted, so the points rise in time
                    // only if the program is already in time order.
                    if (item.Command is TCommandType)
                    {
                        TCommandType typeItem = item.Command as TCommandType;
                        // 必ず0オフセット位置は記録しておく
                        if (typeItem.GetValue() is int)
                        {
                            // Writes the pending segment, then switches to this command's time and
                            // value. Example: start 350 with commands at 5→400 and 10→450 writes
                            // (0,350) and (5,400) here, then (10,450) after the loop. A command at
                            // time 0 produces two points at offset 0, the start value first. A
                            // command whose value is not an int is skipped along with its time.
                            ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(startOffset, value,
                                                ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0);
                            startOffset = item.Time;
                            value = (int)typeItem.GetValue();
                            commandDataList.Add(commandData);
                        }
                    }
                }
            }

            // 0オフセットか最終時刻
            ExpectedTraceDataHelper.CommandData commandDataLast = new ExpectedTraceDataHelper.CommandData(startOffset, value,
                                        ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0);
            // This point is always added, so the list is never empty. With no time program or no
            // matching command it is (0, start value).
            commandDataList.Add(commandDataLast);

            // 最終時刻が所定値未満の場合は所定時刻追加
            if (startOffset < RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME)
            {
                // A program that ends before MIN_EXPECTED_TRACEDATA_TIME is padded out to that
                // time with the last value, so the trace spans at least that long.
                startOffset = RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>.MIN_EXPECTED_TRACEDATA_TIME;
                ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(startOffset, value,
                                            ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0);
                commandDataList.Add(commandData);
            }
            // 所定時刻以上の場合、最終時刻＋１分
            else
            {
                // When the last change is at or after that minimum, a final point goes one time
                // unit later, so the last value still gets a span. For example, a last change at
                // 10 gives a final point at 11.
                startOffset = startOffset + 1;
                ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(startOffset, value,
                                            ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0);
                commandDataList.Add(commandData);
            }

            return commandDataList;
        }

        /// <summary>
        /// 理想トレースの計算の利用可否を返す
        /// </summary>
        /// <param name="traceType">トレースタイプ</param>
        /// <param name="wavelengthMode">波長モード</param> 
        /// <returns>true:チェックOK</returns>
        private static bool CheckWavelengthMode(DataFactory.EnumExpectedTraceType traceType, int wavelengthMode)
        {
            // Treats wavelengthMode as a count of active channels: channel index n passes only
            // when n is below it, so mode 2 allows channels 1 and 2. Channel 1 passes for any
            // mode, even 0, and unknown types stay false.
            bool retval = false;

            switch (traceType)
            {
                case DataFactory.EnumExpectedTraceType.FLD_Ch1ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch1EmWavelength:
                    retval = true;
                    break;
                case DataFactory.EnumExpectedTraceType.FLD_Ch2ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch2EmWavelength:
                    if (Ch2 < wavelengthMode)
                    {
                        retval = true;
                    }
                    break;
                case DataFactory.EnumExpectedTraceType.FLD_Ch3ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch3EmWavelength:
                    if (Ch3< wavelengthMode)
                    {
                        retval = true;
                    }
                    break;
                case DataFactory.EnumExpectedTraceType.FLD_Ch4ExWavelength:
                case DataFactory.EnumExpectedTraceType.FLD_Ch4EmWavelength:
                    if (Ch4 < wavelengthMode)
                    {
                        retval = true;
                    }
                    break;
            }

            return retval;
        }

        /// <summary>
        /// クロマトグラム計算用パラメータ
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// 波長モード
            /// </summary>
            public int WavelengthMode { get; set; }

            /// <summary>
            /// 励起波長(1Ch～4Ch)
            /// </summary>
            public double[] ExWavelength { get; set; }

            /// <summary>
            /// 蛍光波長(1Ch～4Ch)
            /// </summary>
            public double[] EmWavelength { get; set; }

            /// <summary>
            /// タイムプログラム
            /// </summary>
            public List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> TimeProgram { get; set; }
        }
    }
}
