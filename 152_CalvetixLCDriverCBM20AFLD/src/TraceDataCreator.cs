/*
 * Builds the fluorescence detector's expected-trace descriptions and its expected excitation and
 * emission wavelength curves up to the start of analysis. CreateExpectedTraceInfo lists one
 * excitation trace and one emission trace for each active channel. The CreateExpectedTraceData
 * overloads turn MethodData, or a trace type, into an ExpectedTraceParameter plus a matching
 * ExpectedTraceInfoHelper, and then use CheckWavelengthMode to decide whether the channel is in
 * use. For a channel in use, CreateCommandList picks that channel's time-program command type and
 * starting wavelength, and ExpectedTraceDataHelper produces the time and data points. The channel
 * indexes 0 to 3 are shared by the wavelength arrays, the trace-type tables and the mode check.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using ETType = Calvetix.LCDriver.DataHelper.DataFactory.EnumExpectedTraceType;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    internal static partial class TraceDataCreator
    {
        #region チャンネル定義

        /// <summary>
        /// Channel indexes are zero-based so they can index ExWavelengthType, EmWavelengthType and
        /// the ExpectedTraceParameter wavelength arrays directly; CheckWavelengthMode also compares
        /// them with the wavelength mode.
        /// </summary>
        internal static readonly int Ch1 = 0;
        internal static readonly int Ch2 = 1;
        internal static readonly int Ch3 = 2;
        internal static readonly int Ch4 = 3;

        /// <summary>
        /// CreateExpectedTraceInfo walks channels in this order, so its result lists them in
        /// ascending order.
        /// </summary>
        internal static readonly int[] AllChannels = new int[] { Ch1, Ch2, Ch3, Ch4 };

        /// <summary>
        /// Indexed by channel index, so each entry's position must match Ch1 to Ch4, or a channel
        /// would be labelled with another channel's trace type.
        /// </summary>
        internal static readonly ETType[] ExWavelengthType = new ETType[]
        {
            ETType.FLD_Ch1ExWavelength,
            ETType.FLD_Ch2ExWavelength,
            ETType.FLD_Ch3ExWavelength,
            ETType.FLD_Ch4ExWavelength
        };

        /// <summary>
        /// Indexed by channel index the same way as ExWavelengthType, but for emission wavelengths.
        /// </summary>
        internal static readonly ETType[] EmWavelengthType = new ETType[]
        {
            ETType.FLD_Ch1EmWavelength,
            ETType.FLD_Ch2EmWavelength,
            ETType.FLD_Ch3EmWavelength,
            ETType.FLD_Ch4EmWavelength
        };

        #endregion

        #region ExpectedTraceInfo

        /// <summary>
        /// Returns an excitation item followed by an emission item for each channel, so the list
        /// reads Ch1 Ex, Ch1 Em, Ch2 Ex, Ch2 Em and so on: eight items with four-channel mode and
        /// four without. Every item uses the model name, a multiplier of 1.0 and the nm unit
        /// string.
        /// </summary>
        internal static List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> result =
                new List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo>();

            string moduleName = configData.ModelName;
            string traceName = "";
            double yMult = 1.0;
            string yUnit = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_nm;

            foreach (int i in AllChannels)
            {
                // Without four-channel support only Ch1 and Ch2 are listed, so any lookup by trace
                // type for Ch3 or Ch4 finds nothing.
                if (!configData.Attribute_Rf4chModeSupported)
                {
                    if ((i == Ch3) || (i == Ch4))
                        continue;
                }

                // The displayed channel number is one-based, so index 0 is shown as channel 1.
                traceName = string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ExpectedTraceInfo_ExcitationWavelength, configData.ModulePort, i + 1);
                Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo itemEx = DataFactory.CreateExpectedTraceInfo(moduleName, traceName, yMult, yUnit, ExWavelengthType[i]);
                result.Add(itemEx);

                traceName = string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ExpectedTraceInfo_EmissionWavelength, configData.ModulePort, i + 1);
                Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo itemEm = DataFactory.CreateExpectedTraceInfo(moduleName, traceName, yMult, yUnit, EmWavelengthType[i]);
                result.Add(itemEm);
            }

            return result;
        }

        internal class ExpectedTraceParameter
        {
            public int WavelengthMode { get; set; }
            public double[] ExWavelength { get; set; }
            public double[] EmWavelength { get; set; }
            public List<Calvetix.LCDriver.CommonData.TimeProgramData> TimeProgram { get; set; }
        }

        /// <summary>
        /// 分析開始までのExpectedTraceの波形を生成する
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="methodData"></param>
        /// <param name="traceInfo"></param>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            MethodData methodData,
            ExpectedTraceInfoHelper traceInfo,
            out double[] time, out double[] data)
        {
            // Both outputs start as null so that every early return leaves them assigned, as out
            // parameters require.
            time = null;
            data = null;
            if (configData == null)
                return false;
            // With no method there is nothing to trace, so the call succeeds with empty arrays
            // rather than null ones.
            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            // Gathers the four per-channel wavelengths into arrays indexed by Ch1 to Ch4, so later
            // steps can pick a channel by index instead of by property name.
            ExpectedTraceParameter expectedTraceParameter = new ExpectedTraceParameter
            {
                WavelengthMode = methodData.WavelengthMode,
                ExWavelength = new double[] { methodData.ExcitationWavelength1, methodData.ExcitationWavelength2, methodData.ExcitationWavelength3, methodData.ExcitationWavelength4 },
                EmWavelength = new double[] { methodData.EmissionWavelength1, methodData.EmissionWavelength2, methodData.EmissionWavelength3, methodData.EmissionWavelength4 },
                TimeProgram = methodData.TimeProgram
            };

            // EmissionWavelength1_ZeroOrder が True の場合は発光波長1に0を指定する
            if (methodData.EmissionWavelength1_ZeroOrder)
                expectedTraceParameter.EmWavelength[Ch1] = 0;

            // Hands off to the overload that checks the wavelength mode and builds the curve.
            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 引数 traceType に対応した全コマンドリストを取得し、
        /// 波形データを生成する。
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="expectedTraceParameter"></param>
        /// <param name="traceType"></param>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            ExpectedTraceParameter expectedTraceParameter,
            ETType traceType,
            out double[] time, out double[] data)
        {
            time = null;
            data = null;
            if (configData == null)
                return false;

            // Rebuilds the trace list from configData on every call and picks the entry whose
            // TraceType matches; any item that is not an ExpectedTraceInfoHelper is skipped.
            List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> cfgList = CreateExpectedTraceInfo(configData);
            Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo cfgInfo =
                cfgList.Find(m =>
                {
                    ExpectedTraceInfoHelper elem = m as ExpectedTraceInfoHelper;
                    return (elem != null) && (elem.TraceType == traceType);
                });

            // If no entry matches, for example Ch3 while four-channel mode is unsupported, cfgInfo
            // is null and the called overload returns true with both outputs left null.
            return CreateExpectedTraceData(configData, expectedTraceParameter, cfgInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// 分析開始までの ExpectedTrace の波形を生成する
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="expectedTraceParameter"></param>
        /// <param name="traceInfo"></param>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool CreateExpectedTraceData(
            ConfigData configData,
            ExpectedTraceParameter expectedTraceParameter,
            ExpectedTraceInfoHelper traceInfo,
            out double[] time, out double[] data)
        {
            // Return contract of this overload: it returns false only when configData is null or
            // the helper fails. It returns true with empty arrays when there is no parameter or
            // the channel is outside the wavelength mode, and true with null outputs when
            // traceInfo is null.
            time = null;
            data = null;

            if (configData == null)
                return false;

            List<double> timeLst = new List<double>();
            List<double> dataLst = new List<double>();
            if (expectedTraceParameter == null)
            {
                time = timeLst.ToArray();
                data = dataLst.ToArray();
                return true;
            }

            // Unlike the other early returns, this one leaves time and data null.
            if (traceInfo == null)
                return true;

            ETType traceType = traceInfo.TraceType;
            // A channel the wavelength mode does not use yields an empty curve, not a failure.
            // Because CheckWavelengthMode returns false for any non-FLD trace type,
            // CreateCommandList below only ever receives the eight types it handles.
            if (!CheckWavelengthMode(traceType, expectedTraceParameter.WavelengthMode))
            {
                time = timeLst.ToArray();
                data = dataLst.ToArray();
                return true;
            }

            // 時間プログラムの実行を確認して、分析開始までの波形を生成する
            List<ExpectedTraceDataHelper.CommandData> lstCommand = CreateCommandList(expectedTraceParameter, traceType);
            // The helper's out lists replace timeLst and dataLst; if it fails, the outputs stay
            // null and false is returned.
            bool isValid = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, lstCommand, out timeLst, out dataLst);

            if (isValid)
            {
                time = timeLst.ToArray();
                data = dataLst.ToArray();
            }

            return isValid;
        }

        #region 各 ExpectedTraceDataHelper で使用するコマンドを取得する

        /// <summary>
        /// 波長の ExpectedTraceDataHelper で使用する各コマンドリストを返す
        /// （コマンドは実行順）
        /// </summary>
        /// <param name="expectedTraceParameter"></param>
        /// <param name="traceType"></param>
        /// <returns></returns>
        internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(
            ExpectedTraceParameter expectedTraceParameter,
            ETType traceType)
        {
            // Each case pairs the time-program command type for one channel and direction with
            // that channel's starting wavelength from the parameter. For example,
            // FLD_Ch2EmWavelength uses FLD_Command_EmissionWavelength2 together with
            // EmWavelength[Ch2].
            List<ExpectedTraceDataHelper.CommandData> lstCommand = null;

            switch (traceType)
            {
                #region FLD_ExcitationWavelength

                case ETType.FLD_Ch1ExWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1>(expectedTraceParameter,
                        expectedTraceParameter.ExWavelength[Ch1]);
                    break;

                case ETType.FLD_Ch2ExWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2>(expectedTraceParameter,
                        expectedTraceParameter.ExWavelength[Ch2]);
                    break;

                case ETType.FLD_Ch3ExWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3>(expectedTraceParameter,
                        expectedTraceParameter.ExWavelength[Ch3]);
                    break;

                case ETType.FLD_Ch4ExWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4>(expectedTraceParameter,
                        expectedTraceParameter.ExWavelength[Ch4]);
                    break;

                #endregion

                #region FLD_EmissionWavelength

                case ETType.FLD_Ch1EmWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1>(expectedTraceParameter,
                        expectedTraceParameter.EmWavelength[Ch1]);
                    break;

                case ETType.FLD_Ch2EmWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2>(expectedTraceParameter,
                        expectedTraceParameter.EmWavelength[Ch2]);
                    break;

                case ETType.FLD_Ch3EmWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3>(expectedTraceParameter,
                        expectedTraceParameter.EmWavelength[Ch3]);
                    break;

                case ETType.FLD_Ch4EmWavelength:
                    lstCommand = CreateFLDCommandList<Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4>(expectedTraceParameter,
                        expectedTraceParameter.EmWavelength[Ch4]);
                    break;

                #endregion
                // Any trace type other than the eight FLD wavelength types yields null instead of
                // a list.
                default:
                    return null;
            }
            return lstCommand;
        }

        #endregion

        /// <summary>
        /// 波長チャネルと発光波長モードの関係をチェックする。
        /// </summary>
        /// <param name="traceType"></param>
        /// <param name="wavelengthMode"></param>
        /// <returns>チャネルが波長モードで有効な場合はtrue。</returns>
        private static bool CheckWavelengthMode(ETType traceType, int wavelengthMode)
        {
            // Ch1 is always accepted, even for mode 0. A later channel is accepted only when the
            // mode exceeds its index: mode 2 accepts Ch2 (2 > 1) but rejects Ch3 (2 > 2 is false)
            // and Ch4. Any other trace type falls through and returns false.
            bool isLinePointSupport = false;
            switch (traceType)
            {
                case ETType.FLD_Ch1ExWavelength:
                case ETType.FLD_Ch1EmWavelength:
                    isLinePointSupport = true;
                    break;
                case ETType.FLD_Ch2ExWavelength:
                case ETType.FLD_Ch2EmWavelength:
                    if (wavelengthMode > Ch2)
                        isLinePointSupport = true;
                    break;
                case ETType.FLD_Ch3ExWavelength:
                case ETType.FLD_Ch3EmWavelength:
                    if (wavelengthMode > Ch3)
                        isLinePointSupport = true;
                    break;
                case ETType.FLD_Ch4ExWavelength:
                case ETType.FLD_Ch4EmWavelength:
                    if (wavelengthMode > Ch4)
                        isLinePointSupport = true;
                    break;
            }
            return isLinePointSupport;
        }

        #endregion
    }
}
