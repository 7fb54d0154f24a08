/*
 * Works out which expected-value traces a pump configuration shows, and the time/value points for
 * each. CreateExpectedTraceInfo looks at the system pump mode, the operation mode and the first
 * module's port and model. From these it decides which of %A, %B, %C, %D and flow get a
 * descriptor, and under what name. The CreateExpectedTraceData overloads narrow the input down to
 * an ExpectedTraceParameter and a single descriptor. They then build lists of CommandData points
 * from the initial values, the FlowProgram rows and the stop time, and ExpectedTraceDataHelper
 * turns these into time and data arrays. For concentration traces the %B, %C and %D curves are
 * computed together, so that %A can be taken as what is left of MethodData.MAX_PERCENTAGE. Every
 * member is static and no state is kept between calls.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using EnumExpectedTraceType = Calvetix.BELRARO.DataHelper.DataFactory.EnumExpectedTraceType;
using CommandData = Calvetix.BELRARO.DataHelper.ExpectedTraceDataHelper.CommandData;
using EnumInterpolationType = Calvetix.BELRARO.DataHelper.ExpectedTraceDataHelper.EnumInterpolationType;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 期待値グラフ(トレース)データ編集クラス
    /// </summary>
    internal class TraceDataCreator
    {
        #region 期待値グラフ(トレース)情報の作成


        /// <summary>
        /// 期待値グラフ(トレース)情報を、Pumpモジュールのパラメータから作成します
        /// </summary>
        /// <param name="configData">Pumpモジュールパラメータ</param>
        /// <returns>期待値グラフ(トレース)情報</returns>
        internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
        {
            // The helpers append in the fixed order %A, %B, %C, %D, flow, and each adds at most
            // one entry. With a non-null configuration the list therefore holds one to five items,
            // the flow entry always among them. With a null configuration it stays empty.
            List<IUCExpectedTraceInfo> expectedTraceInfoList = new List<IUCExpectedTraceInfo>();

            CreateConcA(configData, ref expectedTraceInfoList);
            CreateConcB(configData, ref expectedTraceInfoList);
            CreateConcC(configData, ref expectedTraceInfoList);
            CreateConcD(configData, ref expectedTraceInfoList);
            CreateFlowA(configData, ref expectedTraceInfoList);

            return expectedTraceInfoList;
        }

        /// <summary>
        /// 期待値トレース表示を(%A)を作成する
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <param name="expectedTraceInfoList">期待値トレース情報リスト</param>
        private static void CreateConcA(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            // A null configuration adds nothing, so the caller gets a shorter list instead of an
            // exception.
            if (configData == null)
            {
                return;
            }

            // If either the system mode or the operation mode is ISO, the %A entry is left out. So
            // an isocratic pump inside a gradient system gets no concentration trace either.
            if (configData.SystemPumpMode == PumpMode.ISO || configData.OperationMode == PumpMode.ISO)
            {
                return;
            }

            string instrumentNickname = configData.ModelName;
            // string.Format with no arguments still parses the resource text, so doubled braces in
            // it collapse to single ones.
            string traceName = string.Format(Properties.Resources.ExpectedTraceInfo_ConcA);
            // Every descriptor built in this class uses series number 1.
            int seriesNumber = 1;
            string unit = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Percent;
            EnumExpectedTraceType traceType = EnumExpectedTraceType.PumpConcA;

            // The index 2 is added only for a BGEx2 system that runs in BGE mode with its first
            // module on port C. With port A, or with no module listed, the plain %A name is kept.
            // This keeps the two binary pairs of a BGEx2 system apart.
            if (configData.SystemPumpMode == PumpMode.BGEx2 &&
                configData.OperationMode == PumpMode.BGE &&
                configData.ModuleConfigDataList != null &&
                0 < configData.ModuleConfigDataList.Count &&
                configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)//ポートが3-4の時
            {
                // The binary-gradient format receives the pair index and the plain name built
                // above, so the plain name is nested inside the final label.
                traceName = string.Format(Properties.Resources.ExpectedTraceInfo_BinaryGradientConc, 2, traceName);
            }

            expectedTraceInfoList.Add(
                DataFactory.CreateExpectedTraceInfo(instrumentNickname, traceName, seriesNumber, unit, traceType));

            return;
        }

        /// <summary>
        /// 期待値トレース表示を(%B)を作成する
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <param name="expectedTraceInfoList">期待値トレース情報リスト</param>
        private static void CreateConcB(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            // %B is checked against the same conditions as %A, so the two entries are always
            // present or absent together.
            if (configData == null)
            {
                return;
            }

            if (configData.SystemPumpMode == PumpMode.ISO || configData.OperationMode == PumpMode.ISO)
            {
                return;
            }

            string instrumentNickname = configData.ModelName;
            string traceName = string.Format(Properties.Resources.ExpectedTraceInfo_ConcB);
            int seriesNumber = 1;
            string unit = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Percent;
            EnumExpectedTraceType traceType = EnumExpectedTraceType.PumpConcB;

            // The renaming rule is the same as for %A, so %A and %B of the second pair carry the
            // same index.
            if (configData.SystemPumpMode == PumpMode.BGEx2 &&
                configData.OperationMode == PumpMode.BGE &&
                configData.ModuleConfigDataList != null &&
                0 < configData.ModuleConfigDataList.Count &&
                configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C) //ポートが3-4の時
            {
                traceName = string.Format(Properties.Resources.ExpectedTraceInfo_BinaryGradientConc, 2, traceName);
            }

            expectedTraceInfoList.Add(
                DataFactory.CreateExpectedTraceInfo(instrumentNickname, traceName, seriesNumber, unit, traceType));

            return;
        }

        /// <summary>
        /// 期待値トレース表示を(%C)を作成する
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <param name="expectedTraceInfoList">期待値トレース情報リスト</param>
        private static void CreateConcC(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null)
            {
                return;
            }

            // All modes named in this class other than TGE and LPGE exclude %C, as does an ISO
            // operation mode. %C therefore shows only for ternary and low-pressure gradient
            // systems.
            if (configData.SystemPumpMode == PumpMode.ISO ||
                configData.SystemPumpMode == PumpMode.BGE ||
                configData.SystemPumpMode == PumpMode.BGEx2 ||
                configData.OperationMode == PumpMode.ISO)
            {
                return;
            }

            string instrumentNickname = configData.ModelName;
            string traceName = string.Format(Properties.Resources.ExpectedTraceInfo_ConcC);
            int seriesNumber = 1;
            string unit = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Percent;
            EnumExpectedTraceType traceType = EnumExpectedTraceType.PumpConcC;

            expectedTraceInfoList.Add(
                DataFactory.CreateExpectedTraceInfo(instrumentNickname, traceName, seriesNumber, unit, traceType));

            return;
        }

        /// <summary>
        /// 期待値トレース表示を(%D)を作成する
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <param name="expectedTraceInfoList">期待値トレース情報リスト</param>
        private static void CreateConcD(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            if (configData == null)
            {
                return;
            }

            // This rule also excludes TGE, so among the modes named here only an LPGE system that
            // is not running ISO gets a %D entry.
            if (configData.SystemPumpMode == PumpMode.ISO ||
                configData.SystemPumpMode == PumpMode.BGE ||
                configData.SystemPumpMode == PumpMode.BGEx2 ||
                configData.SystemPumpMode == PumpMode.TGE ||
                configData.OperationMode == PumpMode.ISO)
            {
                return;
            }

            string instrumentNickname = configData.ModelName;
            string traceName = string.Format(Properties.Resources.ExpectedTraceInfo_ConcD);
            int seriesNumber = 1;
            string unit = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Percent;
            EnumExpectedTraceType traceType = EnumExpectedTraceType.PumpConcD;

            expectedTraceInfoList.Add(
                DataFactory.CreateExpectedTraceInfo(instrumentNickname, traceName, seriesNumber, unit, traceType));

            return;
        }

        /// <summary>
        /// 期待値トレース表示を(mL/min)を作成する
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <param name="expectedTraceInfoList">期待値トレース情報リスト</param>
        private static void CreateFlowA(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
        {
            // The flow descriptor is added in every pump mode, including ISO, as long as the
            // configuration is not null.
            if (configData == null)
            {
                return;
            }

            string instrumentNickname = configData.ModelName;
            // If the mode and port match none of the naming rules, this name comes back as an
            // empty string, and the entry is still added.
            string traceName = CreateFlowTraceName(configData);
            double seriesNumber = 1;
            string unit = Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mL_per_min;
            EnumExpectedTraceType traceType = EnumExpectedTraceType.PumpFlow;

            expectedTraceInfoList.Add(
                DataFactory.CreateExpectedTraceInfo(instrumentNickname, traceName, seriesNumber, unit, traceType));

            return;
        }

        /// <summary>
        /// 期待値トレース表示のFlow(A)の表記名称を作成します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のFlow(A)の表記名称</returns>
        private static string CreateFlowTraceName(ConfigData configData)
        {
            string traceName = "";

            // Each system mode has its own naming rule. BGEx2 goes through the BGE builder, which
            // checks the system mode again. Any other mode leaves the name empty.
            switch (configData.SystemPumpMode)
            {
                case PumpMode.ISO:
                    traceName = CreateFlowTraceName_ISO(configData);
                    break;
                case PumpMode.BGE:
                    traceName = CreateFlowTraceName_BGE(configData);
                    break;
                case PumpMode.TGE:
                    traceName = CreateFlowTraceName_TGE(configData);
                    break;
                case PumpMode.LPGE:
                    traceName = CreateFlowTraceName_LPGE(configData);
                    break;
                case PumpMode.BGEx2:
                    traceName = CreateFlowTraceName_BGE(configData);
                    break;
                default:
                    break;
            }

            return traceName;
        }

        /// <summary>
        /// 期待値トレース表示のFlow(A)の表記名称を作成します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のFlow(A)の表記名称</returns>
        private static string CreateFlowTraceName_ISO(ConfigData configData)
        {
            // Only the first module's port is used. If no module is listed, the value matches none
            // of the cases and the pump number stays 1.
            EnumModulePort modulePort = GetPort(configData);
            string traceName = "";
            int pumpNo = 1;

            switch (modulePort)
            {
                // Port A uses its own format, which takes no pump number, and returns at once.
                case EnumModulePort.A:
                    traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow_ISO);
                    return traceName;

                // Ports B, C and D map to pump numbers 2, 3 and 4. Every other port falls through
                // with the default number 1.
                case EnumModulePort.B:
                    pumpNo = 2;
                    break;
                case EnumModulePort.C:
                    pumpNo = 3;
                    break;
                case EnumModulePort.D:
                    pumpNo = 4;
                    break;

                default:
                    break;
            }

            // Example: port D gives pumpNo 4, which is formatted into the isocratic flow name.
            traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, pumpNo);

            return traceName;
        }

        /// <summary>
        /// 期待値トレース表示のFlow(A)の表記名称を作成します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のFlow(A)の表記名称</returns>
        private static string CreateFlowTraceName_BGE(ConfigData configData)
        {
            // The result depends on the operation mode combined with the port. Combinations not
            // covered below return an empty name.
            EnumModulePort modulePort = GetPort(configData);
            string traceName = "";

            // In BGE operation, a BGEx2 system names the two pairs by port: A gets the plain
            // binary name and C gets the second-pair name with index 2. Any other port gives an
            // empty name.
            if (configData.OperationMode == PumpMode.BGE)
            {
                if (configData.SystemPumpMode == PumpMode.BGEx2)
                {
                    switch (modulePort)
                    {
                        case EnumModulePort.A:
                            traceName = string.Format(Properties.Resources.ExpectedTraceInfo_BinaryGradientFlow);
                            break;
                        case EnumModulePort.C:
                            traceName = string.Format(Properties.Resources.ExpectedTraceInfo_BinaryGradientFlow2, 2);
                            break;
                        default:
                            break;
                    }
                }
                else //PumpMode.BGE
                {
                    // A plain BGE system uses the binary name whatever port is listed.
                    traceName = string.Format(Properties.Resources.ExpectedTraceInfo_BinaryGradientFlow);
                }
            }
            else if (configData.OperationMode == PumpMode.ISO)
            {
                // When the binary system runs isocratic, port C is numbered 1 and port D is
                // numbered 2. Ports A and B give an empty name.
                switch (modulePort)
                {
                    case EnumModulePort.C:
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
                        break;
                    case EnumModulePort.D:
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 2);
                        break;
                    default:
                        break;
                }
            }

            return traceName;
        }

        /// <summary>
        /// 期待値トレース表示のFlow(A)の表記名称を作成します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のFlow(A)の表記名称</returns>
        private static string CreateFlowTraceName_TGE(ConfigData configData)
        {
            // In a ternary system, the gradient name ignores the port. Isocratic operation gets a
            // name only on port D.
            EnumModulePort modulePort = GetPort(configData);
            string traceName = "";

            // An operation mode that is neither TGE nor ISO leaves the name empty.
            if (configData.OperationMode == PumpMode.TGE)
            {
                traceName = string.Format(Properties.Resources.ExpectedTraceInfo_TernaryGradientFlow);
            }
            else if (configData.OperationMode == PumpMode.ISO)
            {
                switch (modulePort)
                {
                    case EnumModulePort.D:
                        // Port D is the only port that gets an isocratic name here, and it is
                        // numbered 1.
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
                        break;
                    default:
                        break;
                }
            }

            return traceName;
        }

        /// <summary>
        /// 期待値トレース表示のFlow(A)の表記名称を作成します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のFlow(A)の表記名称</returns>
        private static string CreateFlowTraceName_LPGE(ConfigData configData)
        {
            // The port is read up front but used only in the isocratic branch.
            EnumModulePort modulePort = GetPort(configData);
            string traceName = "";

            if (configData.OperationMode == PumpMode.LPGE)
            {
                // The quaternary name is chosen only when the first module is an LC30AD pump with
                // an FCV15AL valve. Any other model, and an empty or null module list, fall back
                // to the low-pressure gradient name.
                if (configData.ModuleConfigDataList != null &&
                    0 < configData.ModuleConfigDataList.Count &&
                    configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD &&
                    configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.FCV15AL)
                {
                    traceName = string.Format(Properties.Resources.ExpectedTraceInfo_QuaternaryGradientFlow);
                }
                else
                {
                    traceName = string.Format(Properties.Resources.ExpectedTraceInfo_LowPressureGradientFlow);
                }
            }
            else if (configData.OperationMode == PumpMode.ISO)
            {
                // The isocratic port-to-number mapping follows the ports after the LPGE pump: B is 1, C is
                // 2 and D is 3.
                switch (modulePort)
                {
                    // Port A and unknown ports reach the default branch and keep the empty name.
                    case EnumModulePort.B:
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
                        break;
                    case EnumModulePort.C:
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 2);
                        break;
                    case EnumModulePort.D:
                        traceName = string.Format(Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 3);
                        break;
                    default:
                        break;
                }
            }

            return traceName;
        }

        /// <summary>
        /// 期待値トレース表示のPortを取得します
        /// </summary>
        /// <param name="configData">コンフィグパラメータ</param>
        /// <returns>期待値トレース表示のPort</returns>
        private static EnumModulePort GetPort(ConfigData configData)
        {
            // When no module is listed, the result is -1 cast to the enum. The callers' port
            // switches then go to their default branches, unless a named port has that value.
            EnumModulePort modulePort = (EnumModulePort)(-1);

            // The null check and the count check both guard the index access, so an empty list
            // never throws.
            if (configData.ModuleConfigDataList != null && 0 < configData.ModuleConfigDataList.Count)
            {
                modulePort = configData.ModuleConfigDataList[0].ModulePort;
            }

            return modulePort;
        }

        #endregion


        #region 期待値グラフ(トレース)データの作成

        /// <summary>
        /// 期待値グラフ(トレース)データを、Pumpメソッドパラメータから作成します
        /// </summary>
        /// <param name="configData">Pumpモジュールパラメータ</param>
        /// <param name="methodData">Pumpメソッドパラメータ</param>
        /// <param name="traceInfo">期待値トレース表示情報</param>
        /// <param name="time">期待値グラフのTime(データ値) (output)</param>
        /// <param name="data">期待値グラフのTime(データ値)に対応するデータ値 (output)</param>
        /// <returns>期待値グラフ(トレース)の作成に成功したかどうか</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            // Both outputs start as null, so a false return always leaves them null.
            time = null;
            data = null;

            // A null configuration is the only failure in this overload that does not come from
            // the called overload.
            if (configData == null)
            {
                return false;
            }

            // Missing method data counts as success with empty arrays. This keeps "nothing to
            // draw" separate from failure.
            if (methodData == null)
            {
                time = new double[0];
                data = new double[0];
                return true;
            }

            // Only these fields are copied from MethodData. The other overloads work purely from
            // this parameter object, so any new input has to be copied here as well.
            ExpectedTraceParameter expectedTraceParameter = new ExpectedTraceParameter();
            expectedTraceParameter.StopTime = methodData.StopTime;
            expectedTraceParameter.Flow = methodData.Flow;
            expectedTraceParameter.PercentB = methodData.PercentB;
            expectedTraceParameter.PercentC = methodData.PercentC;
            expectedTraceParameter.PercentD = methodData.PercentD;
            expectedTraceParameter.CurveB = methodData.CurveB;
            expectedTraceParameter.CurveC = methodData.CurveC;
            expectedTraceParameter.CurveD = methodData.CurveD;
            expectedTraceParameter.FlowProgram = methodData.FlowProgram;

            // The descriptor passed in is used directly. It is not checked against the trace types
            // the configuration allows.
            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo, out time, out data);
        }

        /// <summary>
        /// 期待値グラフ(トレース)データを、Pumpメソッドパラメータから作成します
        /// </summary>
        /// <param name="configData">Pumpモジュールパラメータ</param>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        /// <param name="traceType">期待値トレースの種類</param>
        /// <param name="time">期待値グラフのTime(データ値) (output)</param>
        /// <param name="data">期待値グラフのTime(データ値)に対応するデータ値 (output)</param>
        /// <returns>期待値グラフ(トレース)の作成に成功したかどうか</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, EnumExpectedTraceType traceType, out double[] time, out double[] data)
        {
            // As in the other overloads, a false return leaves both outputs null.
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            // The descriptor list is rebuilt from the configuration, and the first entry whose
            // TraceType matches is used. Example: asking for PumpConcD in a BGE system finds no
            // entry, so the null descriptor makes the next overload return true with empty arrays.
            List<IUCExpectedTraceInfo> expectedTraceInfoList = CreateExpectedTraceInfo(configData);
            IUCExpectedTraceInfo traceInfo = expectedTraceInfoList.Find(obj =>
                {
                    // Entries that are not ExpectedTraceInfoHelper instances are skipped, because
                    // the trace type can only be read from that class.
                    ExpectedTraceInfoHelper traceInfoHelper = obj as ExpectedTraceInfoHelper;
                    return traceInfoHelper != null && traceInfoHelper.TraceType == traceType;
                });

            return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo as ExpectedTraceInfoHelper, out time, out data);
        }

        /// <summary>
        /// 期待値グラフ(トレース)データを、Pumpメソッドパラメータから作成します
        /// </summary>
        /// <param name="configData">Pumpモジュールパラメータ</param>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        /// <param name="traceInfo">期待値トレース表示情報</param>
        /// <param name="time">期待値グラフのTime(データ値) (output)</param>
        /// <param name="data">期待値グラフのTime(データ値)に対応するデータ値 (output)</param>
        /// <returns>期待値グラフ(トレース)の作成に成功したかどうか</returns>
        internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
        {
            // This overload does the actual dispatch. Both outputs stay null unless it returns
            // true.
            time = null;
            data = null;

            if (configData == null)
            {
                return false;
            }

            List<double> timeList = new List<double>();
            List<double> dataList = new List<double>();

            // A missing parameter object or descriptor returns success with zero points, the same
            // way a null MethodData does.
            if (expectedTraceParameter == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            if (traceInfo == null)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
                return true;
            }

            EnumExpectedTraceType traceType = traceInfo.TraceType;
            bool result = true;
            List<CommandData> commandList;
            // The four concentration types share one routine, which computes the components
            // together. Flow is built from a single command list.
            switch (traceType)
            {
                case EnumExpectedTraceType.PumpConcA:
                case EnumExpectedTraceType.PumpConcB:
                case EnumExpectedTraceType.PumpConcC:
                case EnumExpectedTraceType.PumpConcD:
                    result = CreateConcExpedctedTraceData(configData, expectedTraceParameter, traceInfo, out timeList, out dataList);
                    break;
                case EnumExpectedTraceType.PumpFlow:
                    // For flow, the command list comes from Flow, FlowProgram and StopTime only.
                    // The percentages and curves are not used.
                    commandList = CreateCommandList(expectedTraceParameter, traceType);
                    result = ExpectedTraceDataHelper.CreateExpectedTraceData(traceType, commandList, out timeList, out dataList);
                    break;
                default:
                    // Trace types this class does not handle also return empty success, not
                    // failure.
                    time = timeList.ToArray();
                    data = dataList.ToArray();
                    return true;
            }

            // On failure the outputs stay null, even if the lists already hold values.
            if (result)
            {
                time = timeList.ToArray();
                data = dataList.ToArray();
            }

            return result;
        }

        /// <summary>
        /// 期待値グラフ(トレース)データを、Pumpメソッドパラメータから作成します
        /// </summary>
        /// <param name="configData">Pumpモジュールパラメータ</param>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        /// <param name="traceInfo">期待値トレース表示情報</param>
        /// <param name="timeList">期待値グラフのTime(データ値) (output)</param>
        /// <param name="dataList">期待値グラフのTime(データ値)に対応するデータ値 (output)</param>
        /// <returns>期待値グラフ(トレース)の作成に成功したかどうか</returns>
        private static bool CreateConcExpedctedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out List<double> timeList, out List<double> dataList)
        {
            // The B, C and D lists stay empty for components the operation mode does not use. The
            // loop below reads an empty list as 0 at every index.
            bool result = true;
            List<double> flowBDataList = new List<double>();
            List<double> flowCDataList = new List<double>();
            List<double> flowDDataList = new List<double>();
            // Both outputs are assigned at the start, so that every path through the switch (ISO,
            // or a mode with no case) returns valid empty lists.
            timeList = new List<double>();
            dataList = new List<double>();

            List<CommandData> commandList;

            //コンフィグパラメータ由来で作成
            switch (configData.OperationMode)
            {
                case PumpMode.ISO:
                    {
                        // ISO operation gives zero time points, so the loop below adds nothing and
                        // the concentration trace is empty.
                        timeList = new List<double>();
                        dataList = new List<double>();
                        result = true;
                    }//ISO
                    break;
                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    {
                        // Binary operation computes only the %B curve. %C and %D stay empty, so %A
                        // ends up as MAX_PERCENTAGE minus %B.
                        EnumExpectedTraceType expectedTraceType = EnumExpectedTraceType.PumpConcB;
                        //TIME CALC LIST CREATE
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowBDataList);
                    }//BGE
                    break;
                case PumpMode.TGE:
                    {
                        EnumExpectedTraceType expectedTraceType = EnumExpectedTraceType.PumpConcB;
                        //CURVE_B
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        // The time list from this call is replaced by the time list of the %C call
                        // that follows. The loop then pairs every component by index with the last
                        // time list produced.
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowBDataList);

                        expectedTraceType = EnumExpectedTraceType.PumpConcC;
                        //CURVE_C
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowCDataList);
                    }//TGE
                    break;
                case PumpMode.LPGE:
                    {
                        EnumExpectedTraceType expectedTraceType = EnumExpectedTraceType.PumpConcB;
                        //CURVE_B
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        // In low-pressure gradient mode, B, C and D are each computed from their
                        // own percentage and curve settings. The time list kept is the one from
                        // the %D call.
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowBDataList);

                        expectedTraceType = EnumExpectedTraceType.PumpConcC;
                        //CURVE_C
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowCDataList);

                        expectedTraceType = EnumExpectedTraceType.PumpConcD;
                        //CURVE_D
                        commandList = CreateCommandList(expectedTraceParameter, expectedTraceType);
                        result = ExpectedTraceDataHelper.CreateExpectedTraceData(expectedTraceType, commandList, out timeList, out flowDDataList);
                    }//LPGE
                    break;
            }//END SWITCH

            //トレース毎にデータを作成
            if (result)
            {
                double flowA = 0;
                double flowB = 0;
                double flowC = 0;
                double flowD = 0;
                // Each time point gives one value of the requested component. Indexes past the end
                // of a shorter component list count as 0.
                for (int i = 0; i < timeList.Count; i++)
                {
                    //ソレノイド側はpackしていない為、%超えた場合に%Aに補正分を乗せる。
                    //%超えた場合は下のものから調整(B>C>D)
                    if (i < flowBDataList.Count)
                    {
                        flowB = flowBDataList[i];
                    }
                    else
                    {
                        flowB = 0.0;
                    }
                    if (i < flowCDataList.Count)
                    {
                        flowC = flowCDataList[i];
                    }
                    else
                    {
                        flowC = 0.0;
                    }
                    if (i < flowDDataList.Count)
                    {
                        flowD = flowDDataList[i];
                    }
                    else
                    {
                        flowD = 0.0;
                    }

                    //%超えた場合は下のものから調整(B>C>D)
                    if (MethodData.MAX_PERCENTAGE < flowC + flowD)
                    {
                        flowC = MethodData.MAX_PERCENTAGE - flowD;
                        flowB = 0.0;
                    }
                    else if (MethodData.MAX_PERCENTAGE < flowB + flowC + flowD)
                    {
                        flowB = MethodData.MAX_PERCENTAGE - (flowC + flowD);
                    }

                    // %A is whatever remains after the corrected B, C and D. In both examples
                    // above it comes out as 0.
                    flowA = MethodData.MAX_PERCENTAGE - (flowB + flowC + flowD);

                    // Values at or below zero are pinned to 0.0, so %A is never reported as
                    // negative.
                    if (flowA <= 0.0)
                    {
                        flowA = 0.0;
                    }

                    // Only the requested component is appended. A trace type outside the four
                    // concentration types appends nothing, and dataList then has fewer values than
                    // timeList.
                    switch (traceInfo.TraceType)
                    {
                        case EnumExpectedTraceType.PumpConcA:
                            dataList.Add(flowA);
                            break;
                        case EnumExpectedTraceType.PumpConcB:
                            dataList.Add(flowB);
                            break;
                        case EnumExpectedTraceType.PumpConcC:
                            dataList.Add(flowC);
                            break;
                        case EnumExpectedTraceType.PumpConcD:
                            dataList.Add(flowD);
                            break;
                        default:
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 期待値のトレースの計算を行うためのコマンドリストを作成します
        /// </summary>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        /// <param name="traceType">期待値トレースの種類</param>
        /// <returns>コマンドリスト</returns>
        internal static List<CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter, EnumExpectedTraceType traceType)
        {
            List<CommandData> commandList = null;

            // PumpConcA has no command list of its own and reaches the default branch, which
            // returns null. %A is only ever derived from B, C and D.
            switch (traceType)
            {
                case EnumExpectedTraceType.PumpConcB:
                case EnumExpectedTraceType.PumpConcC:
                case EnumExpectedTraceType.PumpConcD:
                    commandList = CreateFlowCommandList(expectedTraceParameter, traceType);
                    break;
                case EnumExpectedTraceType.PumpFlow:
                    // Flow uses the overload that takes no trace type, because it reads Flow
                    // instead of a percentage and curve.
                    commandList = CreateFlowCommandList(expectedTraceParameter);
                    break;
                default:
                    return null;
            }

            return commandList;
        }

        /// <summary>
        /// 送液量のトレースの計算を行うためのコマンドリストを作成します
        /// </summary>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        /// <returns>コマンドリスト</returns>
        private static List<CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter)
        {
            List<CommandData> commandList = new List<CommandData>();

            // Each command holds the value that starts at its time. Inside the loop, the pending
            // point is added first and then replaced with the row's values, so every row's point
            // is added one step later.
            double time = 0.0;
            double data = (double)expectedTraceParameter.Flow;

            if (expectedTraceParameter.FlowProgram != null)
            {
                // Example: Flow 1.0, rows (5, 2.0) and (10, 0.5), stop time 20. This gives points
                // (0, 1.0), (5, 2.0), (10, 0.5) and (20, 0.5). A null or empty program gives only
                // (0, Flow) and (StopTime, Flow).
                foreach (FlowProgramData program in expectedTraceParameter.FlowProgram)
                {
                    CommandData command = new CommandData(time, data, EnumInterpolationType.Linear);

                    time = program.Time;
                    data = program.Flow;

                    commandList.Add(command);
                }
            }

            // Adds the point still pending from the last row, or the initial flow at time 0 if
            // there were no rows.
            commandList.Add(new CommandData(time, data, EnumInterpolationType.Linear));

            // The closing point repeats the last value at the stop time, so the trace stays flat
            // from the last change until the end of the run.
            time = expectedTraceParameter.StopTime;
            commandList.Add(new CommandData(time, data, EnumInterpolationType.Linear));

            return commandList;
        }

        /// <summary>
        /// %B,%C,%Dのトレースの計算を行うためのコマンドリストを作成します
        /// </summary>
        /// <param name="expectedTraceParameter">期待値トレースパラメータ</param>
        ///  <param name="traceType">期待値トレースの種類</param>
        /// <returns>コマンドリスト</returns>
        private static List<CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter, EnumExpectedTraceType traceType)
        {
            List<CommandData> commandList = new List<CommandData>();

            // The initial percentage and curve come from the method-level values for the requested
            // component, and they apply from time 0.
            double time = 0.0;
            double data = 0.0;
            int curve = 0;

            switch (traceType)
            {
                // %A returns null here too, so a null list means the type has no program of its
                // own.
                case EnumExpectedTraceType.PumpConcA:
                    return null;

                case EnumExpectedTraceType.PumpConcB:
                    data = expectedTraceParameter.PercentB;
                    curve = expectedTraceParameter.CurveB;
                    break;
                case EnumExpectedTraceType.PumpConcC:
                    data = expectedTraceParameter.PercentC;
                    curve = expectedTraceParameter.CurveC;
                    break;
                case EnumExpectedTraceType.PumpConcD:
                    data = expectedTraceParameter.PercentD;
                    curve = expectedTraceParameter.CurveD;
                    break;
                default:
                    return null;
            }

            // The loop uses the same one-step lag as the flow list. The curve read from a row is
            // applied to the command built on the next iteration, which covers the segment
            // starting at that row's time.
            if (expectedTraceParameter.FlowProgram != null)
            {
                foreach (FlowProgramData program in expectedTraceParameter.FlowProgram)
                {
                    CommandData command = new CommandData(time, data, EnumInterpolationType.Linear);
                    // A nonzero curve sets Curve and turns the segment into Flat. A curve of 0
                    // keeps the segment Linear. Example: PercentB 10, CurveB 2, one row (5, 50,
                    // curve 0), stop time 10 gives (0, 10, Flat, curve 2), (5, 50, Linear) and
                    // (10, 50, Linear).
                    if (0 != curve)
                    {
                        command.Curve = curve;
                        command.TraceType = EnumInterpolationType.Flat;
                    }

                    // Only the field set that matches the requested component is read from each
                    // row, so the B, C and D lists all share the program's row times.
                    time = program.Time;
                    switch (traceType)
                    {
                        case EnumExpectedTraceType.PumpConcB:
                            data = program.PercentB;
                            curve = program.CurveB;
                            break;
                        case EnumExpectedTraceType.PumpConcC:
                            data = program.PercentC;
                            curve = program.CurveC;
                            break;
                        case EnumExpectedTraceType.PumpConcD:
                            data = program.PercentD;
                            curve = program.CurveD;
                            break;
                        default:
                            continue;
                    }

                    commandList.Add(command);
                }
            }

            // The two closing points are added as Linear without looking at the curve variable.
            // They hold the last percentage from the last row time until the stop time.
            commandList.Add(new CommandData(time, data, EnumInterpolationType.Linear));

            time = expectedTraceParameter.StopTime;
            // StopTime closes every list, so even with no program rows the list has two points:
            // the initial percentage at 0 and at StopTime.
            commandList.Add(new CommandData(time, data, EnumInterpolationType.Linear));

            return commandList;
        }

        #endregion

        #region 期待値グラフ(トレース)作成用パラメータクラス
        /// <summary>
        /// 期待値グラフ(トレース)作成用パラメータクラス
        /// </summary>
        internal class ExpectedTraceParameter
        {
            /// <summary>
            /// Stop Timeを取得・設定します
            /// </summary>
            public double StopTime { get; set; }

            /// <summary>
            /// Flowを取得・設定します
            /// </summary>
            public double Flow { get; set; }

            /// <summary>
            /// %Bを取得・設定します
            /// </summary>
            public double PercentB { get; set; }

            /// <summary>
            /// %Cを取得・設定します
            /// </summary>
            public double PercentC { get; set; }

            /// <summary>
            /// %Dを取得・設定します
            /// </summary>
            public double PercentD { get; set; }

            /// <summary>
            /// Curve Bを取得・設定します
            /// </summary>
            public int CurveB { get; set; }

            /// <summary>
            /// Curve Cを取得・設定します
            /// </summary>
            public int CurveC { get; set; }

            /// <summary>
            /// Curve Dを取得・設定します
            /// </summary>
            public int CurveD { get; set; }

            /// <summary>
            /// Flow Programを取得・設定します
            /// </summary>
            public List<FlowProgramData> FlowProgram { get; set; }
        }
        #endregion
    }
}
