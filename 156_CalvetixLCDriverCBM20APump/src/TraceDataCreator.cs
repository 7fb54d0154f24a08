/*
 * Builds expected pump traces for a solvent delivery configuration. It first lists the trace
 * definitions the configured component type supports: concentrations A to D and flow. For a chosen
 * definition it then produces time and value arrays from a method. CreateExpectedTraceInfo runs
 * the per-trace builders in a fixed order (A, B, C, D, flow), and each builder skips itself for
 * component types that lack its channel. The CreateExpectedTraceData overloads reduce their inputs
 * to an ExpectedTraceParameter and a definition, build interpolation command lists from the
 * parameter and hand them to ExpectedTraceDataHelper for sampling. Concentration A is never
 * sampled itself; each of its samples is whatever share the B, C and D samples leave under
 * MethodData.MAX_PERCENTAGE.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
	/// <summary>
	/// [共]波形情報構築クラス
	/// </summary>
	class TraceDataCreator
	{
		#region [パブリックメソッド]

		#region 予想波形定義情報生成

		/// <summary>
		/// 予想波形定義情報を構築する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>予想波形定義情報リスト</returns>
		internal static List<IUCExpectedTraceInfo> CreateExpectedTraceInfo(ConfigData configData)
		{
			// The builders fill this list in place. With a null configuration every builder
			// returns early, so the result is an empty list, not null.
			List<IUCExpectedTraceInfo> expectedTraceInfoList = new List<IUCExpectedTraceInfo>();

			// Each builder adds at most one entry, and no two share a trace type, so a search by
			// type finds a single entry. An ISO configuration yields only flow, BGE or BINPUMP
			// yield A, B and flow, TGE yields A, B, C and flow, and LPGE or any type not named in
			// the checks yields all five.
			CreateConcA(configData, ref expectedTraceInfoList);
			CreateConcB(configData, ref expectedTraceInfoList);
			CreateConcC(configData, ref expectedTraceInfoList);
			CreateConcD(configData, ref expectedTraceInfoList);
			CreateFlowA(configData, ref expectedTraceInfoList);

			return expectedTraceInfoList;
		}

		/// <summary>
		/// 濃度A情報の生成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceInfoList">予想波形定義情報リスト</param>
		private static void CreateConcA(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
		{
			// 引数Check
			if (configData == null)
			{
				return;
			}

			// ISO components get no concentration traces; every concentration builder repeats this
			// check.
			if (configData.Type == EnumComponentID.ISO)
			{
				// ISOの場合 必要なし
				return;
			}

			// ***** パラメータ設定開始 ***** 

			// モデル名称
			string InstClass = configData.ModelName;
			// トレース名称
			string TraceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_ConcA);
			// Scale is 1 for every trace built here; the concentration builders pass it as an int
			// and the flow builder passes it as a double.
			int Scale = 1;

			// Concentration traces are in percent, matching the MAX_PERCENTAGE limit applied when
			// their data is computed.
			string unit_string = CommonData.Resources.UnitString.Unit_Percent;
			// 波形種類
			DataFactory.EnumExpectedTraceType TraceType = DataFactory.EnumExpectedTraceType.PumpConcA;

			// 送液モジュール＝バイナリグラジエントの場合
			if (configData.Type == EnumComponentID.BGE && configData.ModuleConfigDataList != null && 0 < configData.ModuleConfigDataList.Count
				&& configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
			{ 
				// When a BGE configuration's first module sits on port C, the BinaryGradientConc
				// format wraps the plain name with index 2, labelling the trace as the second
				// binary gradient's. With a null or empty module list the plain name stays.
				TraceName = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_BinaryGradientConc, 2, TraceName);
			}

			//波形定義リストにトレース(濃度A)のパラメータ値を登録する。
			expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(InstClass, TraceName, Scale, unit_string, TraceType));
		}

		/// <summary>
		/// 濃度B情報の生成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceInfoList">予想波形定義情報リスト</param>
		private static void CreateConcB(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
		{
			// 引数Check
			if (configData == null)
			{
				return;
			}

			if (configData.Type == EnumComponentID.ISO)
			{
				// ISOの場合 必要なし
				return;
			}

			// ***** パラメータ設定開始 ***** 

			// モデル名称
			string InstClass = configData.ModelName;
			// トレース名称
			string TraceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_ConcB);
			int Scale = 1;

			string unit_string = CommonData.Resources.UnitString.Unit_Percent;
			// 波形種類
			DataFactory.EnumExpectedTraceType TraceType = DataFactory.EnumExpectedTraceType.PumpConcB;

			// 送液モジュール＝バイナリグラジエントの場合
			if (configData.Type == EnumComponentID.BGE && configData.ModuleConfigDataList != null && 0 < configData.ModuleConfigDataList.Count
				&& configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
			{
				// Same port C relabelling as concentration A, so both concentration traces of that
				// binary gradient carry index 2.
				TraceName = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_BinaryGradientConc, 2, TraceName);
			}

			//波形定義リストにトレース(濃度B)のパラメータ値を登録する。
			expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(InstClass, TraceName, Scale, unit_string, TraceType));
		}

		/// <summary>
		/// 濃度C情報の生成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceInfoList">予想波形定義情報リスト</param>
		private static void CreateConcC(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
		{
			// 引数Check
			if (configData == null)
			{
				return;
			}

			// Concentration C is skipped for ISO and for both binary types, BGE and BINPUMP.
			if (configData.Type == EnumComponentID.ISO || configData.Type == EnumComponentID.BGE || configData.Type == EnumComponentID.BINPUMP)
			{
				// ISO・BGE・BLPGEの場合 必要なし
				return;
			}

			// ***** パラメータ設定開始 ***** 

			// モデル名称
			string InstClass = configData.ModelName;
			// トレース名称
			string TraceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_ConcC);
			int Scale = 1;

			string unit_string = CommonData.Resources.UnitString.Unit_Percent;
			// 波形種類
			DataFactory.EnumExpectedTraceType TraceType = DataFactory.EnumExpectedTraceType.PumpConcC;

			//波形定義リストにトレース(濃度C)のパラメータ値を登録する。
			expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(InstClass, TraceName, Scale, unit_string, TraceType));
		}

		/// <summary>
		/// 濃度D情報の生成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceInfoList">予想波形定義情報リスト</param>
		private static void CreateConcD(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
		{
			// 引数Check
			if (configData == null)
			{
				return;
			}

			// TGE is excluded as well, leaving concentration D to LPGE and any component type not
			// named in this check.
			if (configData.Type == EnumComponentID.ISO || configData.Type == EnumComponentID.BGE || configData.Type == EnumComponentID.BINPUMP || configData.Type == EnumComponentID.TGE)
			{
				// ISO・BGE・BLPGE・TGEの場合 必要なし
				return;
			}

			// ***** パラメータ設定開始 ***** 

			// モデル名称
			string InstClass = configData.ModelName;
			// トレース名称
			string TraceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_ConcD);
			int Scale = 1;

			string unit_string = CommonData.Resources.UnitString.Unit_Percent;
			// 波形種類
			DataFactory.EnumExpectedTraceType TraceType = DataFactory.EnumExpectedTraceType.PumpConcD;

			//波形定義リストにトレース(濃度D)のパラメータ値を登録する。
			expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(InstClass, TraceName, Scale, unit_string, TraceType));
		}

		/// <summary>
		/// 流量A情報の生成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceInfoList">予想波形定義情報リスト</param>
		private static void CreateFlowA(ConfigData configData, ref List<IUCExpectedTraceInfo> expectedTraceInfoList)
		{
			// 引数Check
			if (configData == null)
			{
				// No component type check here: every non-null configuration, ISO included, gets a
				// flow trace.
				return;
			}

			// ***** パラメータ設定開始 ***** 

			// モデル名称
			string InstClass = configData.ModelName;
			// The name depends on the system delivery mode and on this component's type, and can
			// be empty for combinations the naming methods do not handle.
			string TraceName = CreateFlowTraceName(configData);
			double Scale = 1;

			// Flow traces use mL/min, unlike the percent unit of the concentration traces.
			string unit_string = CommonData.Resources.UnitString.Unit_mL_per_min;
			// 波形種類
			DataFactory.EnumExpectedTraceType TraceType = DataFactory.EnumExpectedTraceType.PumpFlow;
			
			//波形定義リストにトレース(流量)のパラメータ値を登録する。
			expectedTraceInfoList.Add(DataFactory.CreateExpectedTraceInfo(InstClass, TraceName, Scale, unit_string, TraceType));
		}

		/// <summary>
		/// 予想波形 流量 波形名称作成
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>波形名称</returns>
		private static string CreateFlowTraceName(ConfigData configData)
		{
			// Stays empty when SystemPumpMode matches none of the cases below.
			string traceName = "";

			// The port of the first module is read through GetPort, which applies the null and
			// empty checks.
			EnumModulePort port = GetPort(configData);
			// The switch uses the system-wide delivery mode, while each naming method also checks
			// this component's own Type. An ISO component is therefore numbered differently
			// depending on the system mode it sits in.
			switch (configData.SystemPumpMode)
			{
				case EnumSolventDeliveryMode.ISO:
					traceName = CreateFlowTraceName_ISO(configData);
					break;
				case EnumSolventDeliveryMode.BGE:
					traceName = CreateFlowTraceName_BGE(configData);
					break;
				case EnumSolventDeliveryMode.TGE:
					traceName = CreateFlowTraceName_TGE(configData);
					break;
				case EnumSolventDeliveryMode.LPGE:
					traceName = CreateFlowTraceName_LPGE(configData);
					break;
				// BGEx2 shares the BGE naming, where port C selects the second binary gradient
				// name.
				case EnumSolventDeliveryMode.BGEx2:
					traceName = CreateFlowTraceName_BGE(configData);
					break;
			}
			return traceName;
		}

		/// <summary>
		/// 予想波形 流量 波形名称作成 ISO
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>波形名称</returns>
		private static string CreateFlowTraceName_ISO(ConfigData configData)
		{
			EnumModulePort port = GetPort(configData);

			int pumpIndex = 1;

			// Example: port A returns the unnumbered isocratic name, and ports B, C and D format
			// the numbered name with 2, 3 and 4. A port outside A–D keeps index 1, and an empty
			// module list reads as port A.
			switch (port)
			{
				case EnumModulePort.A:
					return string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow_ISO);
				case EnumModulePort.B:
					pumpIndex = 2;
					break;
				case EnumModulePort.C:
					pumpIndex = 3;
					break;
				case EnumModulePort.D:
					pumpIndex = 4;
					break;
			}
			return string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, pumpIndex);
		}

		/// <summary>
		/// 予想波形 流量 波形名称作成 BGE
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>波形名称</returns>
		private static string CreateFlowTraceName_BGE(ConfigData configData)
		{
			EnumModulePort port = GetPort(configData);

			string traceName = "";

			// A BGE component on port C gets the second-gradient name with 2; any other port gets
			// the plain binary gradient name.
			if (configData.Type == EnumComponentID.BGE)
			{
				// BGE
				if (port == EnumModulePort.C)
				{
					traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_BinaryGradientFlow2, 2);
				}
				else
				{
					traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_BinaryGradientFlow);
				}
			}
			else if (configData.Type == EnumComponentID.ISO)
			{
				// An ISO component in a BGE system is numbered from port C: C gives 1 and D gives
				// 2. Any other port, or any other component type, leaves the name empty.
				switch (port)
				{
					case EnumModulePort.C:
						traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
						break;
					case EnumModulePort.D:
						traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 2);
						break;
				}

			}
			return traceName;
		}

		/// <summary>
		/// 予想波形 流量 波形名称作成 TGE
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>波形名称</returns>
		private static string CreateFlowTraceName_TGE(ConfigData configData)
		{
			EnumModulePort port = GetPort(configData);

			string traceName = "";

			// A TGE component always gets the ternary name, whatever its port.
			if (configData.Type == EnumComponentID.TGE)
			{
				traceName = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_TernaryGradientFlow);
			}
			else if (configData.Type == EnumComponentID.ISO)
			{
				// An ISO component in a TGE system is named only on port D, with index 1;
				// otherwise the name stays empty.
				if (port == EnumModulePort.D)
				{
					traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
				}
			}
			return traceName;
		}

		/// <summary>
		/// 予想波形 流量 波形名称作成 LPGE
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>波形名称</returns>
		private static string CreateFlowTraceName_LPGE(ConfigData configData)
		{
			EnumModulePort port = GetPort(configData);
			string traceName = "";

			if (configData.Type == EnumComponentID.LPGE)
			{
				// Quaternary or low-pressure naming is decided by ConfigUI.QuaternaryEnabled from
				// the first module's Model and Valve_Model. With a null or empty module list the
				// low-pressure name is used.
				if (configData.ModuleConfigDataList != null && 0 < configData.ModuleConfigDataList.Count
					&& ConfigUI.QuaternaryEnabled(configData.Type, configData.ModuleConfigDataList[0].Model, configData.ModuleConfigDataList[0].Valve_Model))
				{
					traceName = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_QuaternaryGradientFlow);
				}
				else
				{
					traceName = string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_LowPressureGradientFlow);
				}
			}
			else if (configData.Type == EnumComponentID.ISO)
			{
				// An ISO component in an LPGE system is numbered from port B: B, C and D give 1, 2
				// and 3.
				switch (port)
				{
					case EnumModulePort.B:
						traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 1);
						break;
					case EnumModulePort.C:
						traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 2);
						break;
					case EnumModulePort.D:
						traceName = string.Format(CBM20A.Pump.Properties.Resources.ExpectedTraceInfo_IsocraticFlow, 3);
						break;
				}

			}
			return traceName;
		}

		/// <summary>
		/// 構成情報の先頭要素のポートを返却する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <returns>構成情報の先頭要素のポート</returns>
		private static EnumModulePort GetPort(ConfigData configData)
		{
			// Defaults to port A when the module list is null or empty. Callers must pass a
			// non-null configuration; the flow path guarantees this through CreateFlowA's null
			// check.
			EnumModulePort port = EnumModulePort.A;
			if (configData.ModuleConfigDataList != null && 0 < configData.ModuleConfigDataList.Count)
			{
				port = configData.ModuleConfigDataList[0].ModulePort;
			}
			return port;
		}
		#endregion [送液用 予想波形定義情報生成]
		
		#region 予想波形データ生成

		/// <summary>
		/// 予想波形情報を構築する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="methodData">メソッド情報</param>
		/// <param name="traceInfo">予想波形定義情報</param>
		/// <param name="time">予想波形データ 時間</param>
		/// <param name="data">予想波形 値</param>
		internal static bool CreateExpectedTraceData(ConfigData configData, MethodData methodData, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
		{
			// The false result, with null outputs, comes only from a null configuration. A null
			// method is not an error and yields empty arrays with true.
			time = null;
			data = null;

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

			// Copies only the method values the command builders read; the definition passed in
			// decides which of them are used.
			ExpectedTraceParameter param = new ExpectedTraceParameter();
			param.StopTime = methodData.StopTime;
			param.Flow = methodData.Flow;
			param.PercentB = methodData.PercentB;
			param.PercentC = methodData.PercentC;

			param.PercentD = methodData.PercentD;
			param.CurveB = methodData.CurveB;
			param.CurveC = methodData.CurveC;
			param.CurveD = methodData.CurveD;
			param.FlowProgram = methodData.FlowProgram;

			return CreateExpectedTraceData(configData , param, traceInfo, out time, out data);
		}

		/// <summary>
		/// 予想波形情報を構築する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceParameter">予想波形パラメータ</param>
		/// <param name="traceType">予想波形種類</param>
		/// <param name="time">予想波形データ 時間</param>
		/// <param name="data">予想波形 値</param>
		internal static bool CreateExpectedTraceData(ConfigData configData,ExpectedTraceParameter expectedTraceParameter,DataFactory.EnumExpectedTraceType traceType, out double[] time, out double[] data)
		{
			time = null;
			data = null;

			if (configData == null)
			{
				return false;
			}
			// The definitions are rebuilt from the configuration on each call. A type the
			// configuration does not offer, such as PumpConcD on a TGE component, finds nothing.
			List<IUCExpectedTraceInfo> traceInfoList = CreateExpectedTraceInfo(configData);
			// List.Find returns null when no entry matches, and the next overload then returns
			// true with empty arrays.
			IUCExpectedTraceInfo traceInfo = traceInfoList.Find(delegate(IUCExpectedTraceInfo m){
				ExpectedTraceInfoHelper itemExp = m as ExpectedTraceInfoHelper;
				if (itemExp != null && itemExp.TraceType == traceType)
				{
					return true;
				}
				return false;
			});
			return CreateExpectedTraceData(configData, expectedTraceParameter, traceInfo as ExpectedTraceInfoHelper, out time, out data);
		}

		/// <summary>
		/// 予想波形情報を構築する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceParameter">予想波形パラメータ</param>
		/// <param name="traceInfo">予想波形定義情報</param>
		/// <param name="time">予想波形データ 時間</param>
		/// <param name="data">予想波形 値</param>
		internal static bool CreateExpectedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out double[] time, out double[] data)
		{
			time = null;
			data = null;

			if (configData == null)
			{
				return false;
			}

			List<double> timeList = new List<double>();
			List<double> dataList = new List<double>();

			// 引数Check
			if (expectedTraceParameter == null)
			{
				// A missing parameter is treated as nothing to draw: empty arrays and true, never
				// false.
				time = timeList.ToArray();
				data = dataList.ToArray();
				return true;
			}
			if (traceInfo == null)
			{
				// A missing definition likewise yields empty arrays and true.
				time = timeList.ToArray();
				data = dataList.ToArray();
				return true;
			}

			DataFactory.EnumExpectedTraceType type = traceInfo.TraceType;
			bool retVal = true;

			switch (type)
			{
				case DataFactory.EnumExpectedTraceType.PumpConcA:
				case DataFactory.EnumExpectedTraceType.PumpConcB:
				case DataFactory.EnumExpectedTraceType.PumpConcC:
				case DataFactory.EnumExpectedTraceType.PumpConcD:
					// PumpConcA is routed here too: it is computed as a remainder of the B, C and
					// D channels, not from a command list of its own.
					retVal = CreateConcExpedctedTraceData(configData, expectedTraceParameter, traceInfo, out timeList, out dataList);
					break;
				case DataFactory.EnumExpectedTraceType.PumpFlow:
					// Flow uses a single command list from the starting flow and the flow program,
					// sampled directly with no percentage limit.
					List<ExpectedTraceDataHelper.CommandData> commandList = CreateCommandList(expectedTraceParameter, type);
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(type, commandList, out timeList, out dataList);
					break;
				default:
					// Any other trace type has nothing to draw and succeeds with empty arrays.
					time = timeList.ToArray();
					data = dataList.ToArray();
					return true;
			}


			// On failure the out arrays stay null, which sets failure apart from the empty
			// successes above.
			if (retVal)
			{
				time = timeList.ToArray();
				data = dataList.ToArray();
			}

			return retVal;
		}

		/// <summary>
		/// 予想波形(濃度)情報を構築する
		/// </summary>
		/// <param name="configData">構成情報</param>
		/// <param name="expectedTraceParameter">予想波形パラメータ</param>
		/// <param name="traceInfo">予想波形定義情報</param>
		/// <param name="timeList">予想波形データ 時間</param>
		/// <param name="dataList">予想波形 値</param>
		private static bool CreateConcExpedctedTraceData(ConfigData configData, ExpectedTraceParameter expectedTraceParameter, ExpectedTraceInfoHelper traceInfo, out List<double> timeList, out List<double> dataList)
		{
			bool retVal = true;
			// dataConA, dataConB and dataConC hold the sampled %B, %C and %D respectively, one
			// letter behind their trace types; the A value is the remainder computed in the loop
			// below.
			List<double> dataConA = new List<double>();
			List<double> dataConB = new List<double>();
			List<double> dataConC = new List<double>();
			timeList = new List<double>();
			dataList = new List<double>();

			EnumComponentID type = configData.Type;
			switch (type)
			{
				// ISO has no concentration channels, so both lists stay empty.
				case EnumComponentID.ISO:
					timeList = new List<double>();
					dataList = new List<double>();
					retVal = true;
					break;
				// Binary types sample only %B; dataConB and dataConC stay empty and read as 0 in
				// the loop.
				case EnumComponentID.BGE:
				case EnumComponentID.BINPUMP:
					DataFactory.EnumExpectedTraceType source = DataFactory.EnumExpectedTraceType.PumpConcB;
					List<ExpectedTraceDataHelper.CommandData> commandList = CreateCommandList(expectedTraceParameter, source);
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList, out timeList, out dataConA);
					break;
				case EnumComponentID.TGE:
					source = DataFactory.EnumExpectedTraceType.PumpConcB;
					List<ExpectedTraceDataHelper.CommandData> commandList_1 = CreateCommandList(expectedTraceParameter, source);
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList_1, out timeList, out dataConA);

					source = DataFactory.EnumExpectedTraceType.PumpConcC;
					List<ExpectedTraceDataHelper.CommandData> commandList_2 = CreateCommandList(expectedTraceParameter, source);
					// Each helper call replaces timeList and retVal, so the loop uses the time
					// axis of the last channel sampled, and retVal reflects that call.
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList_2, out timeList, out dataConB);
					break;
				case EnumComponentID.LPGE:
					source = DataFactory.EnumExpectedTraceType.PumpConcB;
					List<ExpectedTraceDataHelper.CommandData> commandList_4 = CreateCommandList(expectedTraceParameter, source);
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList_4, out timeList, out dataConA);

					source = DataFactory.EnumExpectedTraceType.PumpConcC;
					List<ExpectedTraceDataHelper.CommandData> commandList_5 = CreateCommandList(expectedTraceParameter, source);
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList_5, out timeList, out dataConB);

					source = DataFactory.EnumExpectedTraceType.PumpConcD;
					List<ExpectedTraceDataHelper.CommandData> commandList_6 = CreateCommandList(expectedTraceParameter, source);
					// LPGE samples all three of B, C and D; other component types sample nothing,
					// so the loop does not run and the result is empty with true.
					retVal = ExpectedTraceDataHelper.CreateExpectedTraceData(source, commandList_6, out timeList, out dataConC);
					break;
			}

			if (retVal)
			{
				double trace = 0;
				double conc_A = 0;
				double conc_B = 0;
				double conc_C = 0;
				// One output value per time sample. A channel shorter than the time axis, or never
				// sampled, contributes 0 at the missing indices.
				for (int index = 0; index < timeList.Count; index++)
				{
					if (index < dataConA.Count)
					{
						conc_A = dataConA[index];
					}
					else
					{
						conc_A = 0;
					}
					if (index < dataConB.Count)
					{
						conc_B = dataConB[index];
					}
					else
					{
						conc_B = 0;
					}
					if (index < dataConC.Count)
					{
						conc_C = dataConC[index];
					}
					else
					{
						conc_C = 0;
					}
					// If %C + %D alone exceed the limit, %C is cut to the limit minus %D and %B to
					// 0. Otherwise, if all three exceed it, only %B shrinks to the room left.
					// Example: %B 30 with %C + %D 10 below the limit is 20 over, so %B becomes 10
					// and A is 0.
					if (MethodData.MAX_PERCENTAGE < conc_B + conc_C)
					{
						conc_B = MethodData.MAX_PERCENTAGE - conc_C;
						conc_A = 0;
					}
					else if (MethodData.MAX_PERCENTAGE < conc_A + conc_B + conc_C)
					{
						conc_A = MethodData.MAX_PERCENTAGE - (conc_B + conc_C);
					}
					// A is what remains after B, C and D, floored at 0 so it is never negative.
					trace = MethodData.MAX_PERCENTAGE - (conc_A + conc_B + conc_C);
					if (trace <= 0)
					{
						trace = 0;
					}
					// Maps the clamped values back to the requested trace: A gets the remainder, B
					// gets dataConA's value, C gets dataConB's and D gets dataConC's.
					switch (traceInfo.TraceType)
					{
						case DataFactory.EnumExpectedTraceType.PumpConcA:
							dataList.Add(trace);
							break;
						case DataFactory.EnumExpectedTraceType.PumpConcB:
							dataList.Add(conc_A);
							break;
						case DataFactory.EnumExpectedTraceType.PumpConcC:
							dataList.Add(conc_B);
							break;
						case DataFactory.EnumExpectedTraceType.PumpConcD:
							dataList.Add(conc_C);
							break;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Dispatches to the concentration or flow command builder. PumpConcA and any other type
		/// return null, since A has no command list of its own.
		/// </summary>
		internal static List<ExpectedTraceDataHelper.CommandData> CreateCommandList(ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType)
		{
			// ***** 波形データ作成 *****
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

			return commandList;
		}

		#region [送液用 CommandData生成]

		/// <summary>
		/// [送液用] コマンドリストを作成する
		/// </summary>
		/// <param name="expectedTraceParameter">予想波形パラメータ</param>
		/// <returns>コマンドリスト</returns>
		private static List<ExpectedTraceDataHelper.CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter)
		{
			List<ExpectedTraceDataHelper.CommandData> commandList = new List<ExpectedTraceDataHelper.CommandData>();

			double time = 0;
			// The method's starting flow applies from time 0 until the first program step.
			double value = expectedTraceParameter.Flow;

			// プログラム送液リストからCommandDataを生成
			if (expectedTraceParameter.FlowProgram != null)
			{
				// Each iteration emits the current point and then moves to the step's time and
				// flow, so every step's point is emitted one iteration later or after the loop.
				// Example: flow 1.0, one step at 5 with flow 2.0 and StopTime 10 give (0, 1.0),
				// (5, 2.0), (10, 2.0), all Linear.
				foreach (var progData in expectedTraceParameter.FlowProgram)
				{
					// 開始
					commandList.Add(new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

					time = progData.Time;
					value = progData.Flow;
				}
			}

			// 終始
			commandList.Add(new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

			// The last point repeats the final value at StopTime, so the trace ends flat. With a
			// null program the list is just (0, Flow) and (StopTime, Flow).
			time = expectedTraceParameter.StopTime;
			commandList.Add(new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

			return commandList;
		}
	
		/// <summary>
		/// [濃度用] コマンドリストを作成する
		/// </summary>
		/// <param name="expectedTraceParameter">予想波形パラメータ</param>
		/// <param name="traceType">予想波形種類</param>
		/// <returns>コマンドリスト</returns>
		private static List<ExpectedTraceDataHelper.CommandData> CreateFlowCommandList(ExpectedTraceParameter expectedTraceParameter, DataFactory.EnumExpectedTraceType traceType)
		{
			List<ExpectedTraceDataHelper.CommandData> commandList = new List<ExpectedTraceDataHelper.CommandData>();

			double time = 0;
			double value = 0;
			int curveValue = 0;

			// Selects the starting percentage and curve of the requested channel; these apply at
			// time 0.
			switch (traceType)
			{
				case DataFactory.EnumExpectedTraceType.PumpConcB:
					value = expectedTraceParameter.PercentB;
					curveValue = expectedTraceParameter.CurveB;
					break;
				case DataFactory.EnumExpectedTraceType.PumpConcC:
					value = expectedTraceParameter.PercentC;
					curveValue = expectedTraceParameter.CurveC;
					break;
				case DataFactory.EnumExpectedTraceType.PumpConcD:
					value = expectedTraceParameter.PercentD;
					curveValue = expectedTraceParameter.CurveD;
					break;
				default:
					// Other trace types, PumpConcA among them, get null, matching
					// CreateCommandList.
					return null;
			}

			// プログラム送液リストからCommandDataを生成
			if (expectedTraceParameter.FlowProgram != null)
			{
				foreach (var progData in expectedTraceParameter.FlowProgram)
				{
					// 開始
					ExpectedTraceDataHelper.CommandData commandData = new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear);
					// A non-zero curve stores the curve and switches this point to PumpCurve
					// interpolation. The curve used is the one read together with this point's
					// value, so the method's curve goes with the time-0 point and each step's
					// curve with that step's point.
					if (curveValue != 0)
					{
						commandData.Curve = curveValue;
						commandData.TraceType = ExpectedTraceDataHelper.EnumInterpolationType.PumpCurve;
					}

					// Reads the step's percentage and curve for the same channel chosen above;
					// they are used for the next point, not this one.
					time = progData.Time;
					switch (traceType)
					{
						case DataFactory.EnumExpectedTraceType.PumpConcB:
							value = progData.PercentB;
							curveValue = progData.CurveB;
							break;
						case DataFactory.EnumExpectedTraceType.PumpConcC:
							value = progData.PercentC;
							curveValue = progData.CurveC;
							break;
						case DataFactory.EnumExpectedTraceType.PumpConcD:
							value = progData.PercentD;
							curveValue = progData.CurveD;
							break;
						default:
							continue;
					}
					// The point is added only after the next values are read, so the list stays in
					// program order with the time-0 point first.
					commandList.Add(commandData);
				}
			}

			// 終始
			commandList.Add(new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

			time = expectedTraceParameter.StopTime;
			commandList.Add(new ExpectedTraceDataHelper.CommandData(time, value, ExpectedTraceDataHelper.EnumInterpolationType.Linear));

			return commandList;
		}

		#endregion [送液用 CommandData生成]

		#endregion [予想波形データ生成]

		#endregion [パブリックメソッド]

		/// <summary>
		/// Holds the method values the command builders read. Flow and the percentages are starting
		/// values at time 0, a non-zero curve selects curve interpolation, FlowProgram may be null
		/// for a method without steps, and StopTime ends every command list.
		/// </summary>
		internal class ExpectedTraceParameter
		{
			public double StopTime { get; set; }
			public double Flow { get; set; }
			public double PercentB { get; set; }
			public double PercentC { get; set; }
			public double PercentD { get; set; }
			public int CurveB { get; set; }
			public int CurveC { get; set; }
			public int CurveD { get; set; }

			public List<FlowProgramData> FlowProgram { get; set; }
		}
    }
}
