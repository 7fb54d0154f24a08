/*
 * Builds post converters that pass the pump's flow-program stop time on to each detector other
 * than the target. The module IDs of the getters are filtered down to detectors, leaving out the
 * target. The first pump found among the target and candidate device infos supplies one DDK ID,
 * which every converter shares. Each detector's unit ID then picks a converter class and its
 * settings, and a unit that matches none of them gets no converter.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;


namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
	/// <summary>
	/// UI から DDK への PrePost コンバータ作成機能を提供する
	/// </summary>
	public class UCtoDDKPrePostConverterFactory : IUCtoDDKPostConverterFactory
	{

		/// <summary>
		/// 対象以外の検出器ごとに PostConverter を作成する
		/// </summary>
		/// <param name="targetInfo"></param>
		/// <param name="candidateInfos"></param>
		/// <param name="candidateGetters"></param>
		/// <param name="candidateFactories"></param>
		/// <returns></returns>
		public List<IUCtoDDKPostConverter> CreatePostConverter(DeviceInformation targetInfo, List<DeviceInformation> candidateInfos, List<MethodUIValueGetter> candidateGetters, List<IRelatedValueFactory> candidateFactories)
		{
			// One method operator factory, built for the "iSeries" converter set, is passed to
			// every converter created below.
			var methodOperatorFactory = new MethodOperatorFactory(new ConverterFactory("iSeries"));
			var resultList = new List<IUCtoDDKPostConverter>();
			//全コンバータで共有される情報
			//他のディテクタの情報
			var uidCollection = new List<ModuleUniqueID>();
			candidateGetters.ForEach(one => uidCollection.Add(one.GetModuleUniqueID()));
			// Detectors are compared by unique ID string. For example, getters for a pump, the
			// target UVD and a PDA leave only the PDA.
			var candidateUID = uidCollection.FindAll(one => UnitID.IsDetector(one.GetUnitID()) && targetInfo.GetDeviceUID().GetUniqueIDString() != one.GetUniqueIDString());
			//Pumpの取得
			var allTargetUID = new List<DeviceInformation>() {targetInfo};
			allTargetUID.AddRange(candidateInfos);
			// The target is checked before the candidates, so a target pump is chosen over
			// candidate pumps. With no pump at all, an empty list is returned.
			var targetPumpUID = allTargetUID.FirstOrDefault(one => UnitID.IsPump(one.GetDeviceUID().GetUnitID()));
			if(targetPumpUID == null)
			{
				return resultList;
			}
			// The stop time DDK ID is built from the pump's unit ID and device order, an empty
			// middle part and the FlowProgram_Stop name.
			var pumpUID = targetPumpUID.GetDeviceUID();
			//ポンプ停止タイム
			var pumpStopTimeDDKID = PropertyIDCreator.CreateDDKID(pumpUID.GetUnitID(), pumpUID.GetDeviceOrder(), string.Empty, "FlowProgram_Stop", true);
			foreach (var oneDetUID in candidateUID)
			{
				// This is null when no candidate info matches the detector's unique ID, and it is
				// passed on as null.
				var oneInfo = candidateInfos.FirstOrDefault(one => one.GetDeviceUID().GetUniqueIDString() == oneDetUID.GetUniqueIDString());
				//ディテクタ側の情報
				//PPコンバータ作成
				var converter = Create(oneDetUID, oneInfo, allTargetUID, methodOperatorFactory, pumpStopTimeDDKID);
				// Create returns null for unit IDs it does not handle, so those detectors add
				// nothing to the list.
				if (converter != null)
				{
					resultList.Add(converter);
				}
			}
			return resultList;
		}

		//検出器用のコンバータを作成する
		IUCtoDDKPostConverter Create(ModuleUniqueID uid, DeviceInformation info, List<DeviceInformation> allDeviceInfo, IMethodOperatorFactory methodOperatorFactory, string pumpStopTimeDDKID)
		{
			// The converter is chosen by exact unit ID string. PDA has its own converter class,
			// while UVD, FLD, RID and SYSCON share one class with different number and name
			// arguments.
			if (uid.GetUnitID() == "PDA")
			{
				var converter = new UCtoDDKPDAPostConverter(info, allDeviceInfo, methodOperatorFactory, pumpStopTimeDDKID);
				return converter;
			}

			//{UVD, FLD, RID, SYSCON}用コンバーター
			if (uid.GetUnitID() == "UVD")
			{
				var converter = new UCtoDDKDetPostConverter(info, allDeviceInfo, methodOperatorFactory, 2, pumpStopTimeDDKID, "Mode");
				return converter;
			}
			else if (uid.GetUnitID() == "FLD")
			{
				var converter = new UCtoDDKDetPostConverter(info, allDeviceInfo, methodOperatorFactory, 4, pumpStopTimeDDKID, "Mode");
				return converter;
			}
			else if (uid.GetUnitID() == "RID")
			{
				var converter = new UCtoDDKDetPostConverter(info, allDeviceInfo, methodOperatorFactory, 1, pumpStopTimeDDKID, string.Empty);
				return converter;
			}
			else if (uid.GetUnitID() == "SYSCON")
			{
				var converter = new UCtoDDKDetPostConverter(info, allDeviceInfo, methodOperatorFactory, 1, pumpStopTimeDDKID, string.Empty, "AnalogInput", true);
				return converter;
			}
			return null;
		}

		//各ディテクタのUCIDリストを取得
		List<string> GetUCIDList(ModuleUniqueID uid)
		{
			// Returns the UC IDs for each detector kind. PDA takes them from TargetIDs of its stop
			// time converter. UVD and FLD add WavelengthMode to the three IDs used by RID and
			// SYSCON, and any other unit gets an empty list.
			if (uid.GetUnitID() == "PDA")
			{
				return UCtoDDK_PDAAcquisitionStopTime.TargetIDs.ToList();
			}
			else if (uid.GetUnitID() == "UVD" || uid.GetUnitID() == "FLD")
			{
				return new List<string>() { "AcquisitionStopTime", "DataAcquisition", "UseAcquisitionStopTime", "WavelengthMode" };
			}
			else if (uid.GetUnitID() == "RID" || uid.GetUnitID() == "SYSCON")
			{
				return new List<string>() { "AcquisitionStopTime", "DataAcquisition", "UseAcquisitionStopTime" };
			}
			return new List<string>();
		}
	}
}
