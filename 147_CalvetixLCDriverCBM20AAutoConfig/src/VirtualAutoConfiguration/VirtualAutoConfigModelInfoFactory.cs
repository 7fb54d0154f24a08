/*
 * Builds the module information, supported-model lists and system configuration for the virtual
 * auto-configuration from two lists that the constructor stores once. CreateModuleInformation and
 * CreateSystemConfigurations pick UI data entries by their concrete type. CreateSupportedModules
 * walks the values of a per-module enum and keeps only those values that have a matching data
 * entry, named by that entry's Name. No method changes the stored lists, so every call works from
 * what the creators returned at construction. Analog is handled apart: it gets no UI data in
 * CreateModuleInformation, and its supported list is built locally rather than read from the data
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
	/// <summary>
	/// 仮想オートコンフィグ用モデル情報ファクトリークラス
	/// </summary>
	public class VirtualAutoConfigModelInfoFactory : IVirtualAutoConfigModelInfoFactory
	{
		/// <summary>
		/// Data entries matched by component kind and TypeID when building the supported-model
		/// lists. The constructor sets this once and nothing reassigns it.
		/// </summary>
		private List<IVirtualAutoConfigData> _data;

		/// <summary>
		/// UI data entries matched by concrete type. For each type, the first entry in list order
		/// is the one used.
		/// </summary>
		private List<IVirtualAutoConfigUIData> _uiData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataCreator">仮想オートコンフィグ用モジュール・コンポーネント情報クリエータ</param>
		/// <param name="uiDataCreator">仮想オートコンフィグ用モジュール・コンポーネント情報クリエータ</param>
		public VirtualAutoConfigModelInfoFactory(IVirtualAutoConfigDataCreator dataCreator , IVirtualAutoConfigUIDataCreator uiDataCreator)
		{
			// Each creator is called once here, and every later method reads these stored lists
			// instead of calling the creators again. The lists must not be null, because every
			// lookup runs LINQ over them.
			this._data = dataCreator.Create();

			this._uiData = uiDataCreator.Create();
		}

		// --------------------------
		// ■ModuleInfoについて  
		// --------------------------
		/// <summary>
		/// プロセスデータと一緒にやり取りを行うモジュール情報の作成処理
		/// </summary>
		/// <param name="moduleID">モジュールID</param>
		/// <returns>作成したモジュール情報</returns>
		public ModuleInformation CreateModuleInformation(int moduleID)
		{
			// ModuleIDの単位でListを区切る為にEnum型に変換
			EnumModuleID id = (EnumModuleID)moduleID;

			// Stays null for Analog and for any ID not listed below, in which case the returned
			// information carries only the ModuleID.
			IVirtualAutoConfigUIData uiData = null;

			// Casting an int that is not a defined enum value does not throw; such an ID simply
			// reaches the default branch.
			switch (id)
			{
				case EnumModuleID.SystemController:
					// A type test with FirstOrDefault returns the first matching entry, so any
					// further SystemControllerUIData entries in the list are ignored.
					uiData = _uiData.FirstOrDefault(item => item is SystemControllerUIData);
					break;

				case EnumModuleID.Pump:
					uiData = _uiData.FirstOrDefault(item => item is PumpUIData);
					break;

				case EnumModuleID.Autosampler:
					uiData = _uiData.FirstOrDefault(item => item is AutosamplerUIData);
					break;

				case EnumModuleID.Oven:
					uiData = _uiData.FirstOrDefault(item => item is OvenUIData);
					break;
					
				case EnumModuleID.Detector:
					uiData = _uiData.FirstOrDefault(item => item is DetectorUIData);
					break;

				case EnumModuleID.SubController:
					uiData = _uiData.FirstOrDefault(item => item is SubControllerUIData); 
					break;

				case EnumModuleID.Analog:
					// Analogというのはないため該当なし
					break;

				case EnumModuleID.PDA:
					uiData = _uiData.FirstOrDefault(item => item is PDAUIData);
					break;

				default:
					break;
			}

			ModuleInformation moduleInfo = new ModuleInformation();
			// The ID is cast back from the enum, so it always equals the caller's moduleID. For
			// example, 99 yields ModuleID 99 with no details.
			moduleInfo.ModuleID = (int)id;

			// With no matching UI data, DetailList and TypeID keep whatever values
			// ModuleInformation's constructor gives them.
			if (uiData != null)
			{
				moduleInfo.DetailList = uiData.CreateDetailData();
				moduleInfo.TypeID = uiData.DefaultTypeID;
			}

			return moduleInfo;
		}

		/// <summary>
		/// 対応しているモジュールを作成
		/// </summary>
		/// <param name="moduleID">モジュールID</param>
		/// <returns>作成した対応しているモジュール</returns>
		public List<ModelType> CreateSupportedModules(int moduleID)
		{
			// Unrecognised IDs return null rather than an empty list, so callers must check for
			// null.
			List<ModelType> supportedModules = null;

			switch (moduleID)
			{
				//System Controller
				case (int)EnumModuleID.SystemController:
					supportedModules = this.CreatePossibleSysconTypeList();
					break;

				//Pump
				case (int)EnumModuleID.Pump:
					supportedModules = this.CreatePossiblePumpTypeList();
					break;

				//Autosampler
				case (int)EnumModuleID.Autosampler:
					supportedModules = this.CreatePossibleSamplerTypeList();
					break;

				//Oven
				case (int)EnumModuleID.Oven:
					supportedModules = this.CreatePossibleOvenTypeList();
					break;

				//Detector
				case (int)EnumModuleID.Detector:
					supportedModules = this.CreatePossibleDetectorTypeList();
					break;

				//Subcon
				case (int)EnumModuleID.SubController:
					supportedModules = this.CreatePossibleSubconTypeList();
					break;

				//Analog
				case (int)EnumModuleID.Analog:
					// Unlike CreateModuleInformation, Analog does produce a result here, a fixed
					// one-entry list.
					supportedModules = this.CreatePossibleAnalogTypeList();
					break;

				//PDA
				case (int)EnumModuleID.PDA:
					supportedModules = this.CreatePossiblePDATypeList();
					break;

				default:
					break;
			}

			return supportedModules;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleSysconTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			// Candidates come in the order Enum.GetValues returns them, which is sorted by value.
			// Enum values with no data entry are skipped, so the result can be empty.
			foreach (EnumVirtualSystemController module in System.Enum.GetValues(typeof(EnumVirtualSystemController)))
			{
				// An entry matches only when its kind is Syscon and its TypeID equals the enum
				// value. If several entries match, the first one's Name is used.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == VirtualAutoConfiguration.Data.EnumVirtualComponent.Syscon
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					// Pairs the enum value with the entry's display name. For example, enum value
					// 2 with a matching entry named "A" adds ModelType(2, "A").
					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossiblePumpTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualPump module in System.Enum.GetValues(typeof(EnumVirtualPump)))
			{
				// The same lookup as for the system controller, restricted to the Pump kind.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == EnumVirtualComponent.Pump
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleSamplerTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualAutosampler module in System.Enum.GetValues(typeof(EnumVirtualAutosampler)))
			{
				// The same lookup, restricted to the Sampler kind.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == EnumVirtualComponent.Sampler
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleOvenTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualOven module in System.Enum.GetValues(typeof(EnumVirtualOven)))
			{
				// The same lookup, restricted to the Oven kind.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == EnumVirtualComponent.Oven
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleDetectorTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualDetector module in System.Enum.GetValues(typeof(EnumVirtualDetector)))
			{
				// Detectors accept any of three kinds: UVD, FLD or RID. If two of these share a
				// TypeID, the one that appears first in _data supplies the name, and only one
				// ModelType is added for that enum value.
				IVirtualAutoConfigData virtualData = _data.Where(virtualModelInfo => virtualModelInfo.Type == EnumVirtualComponent.UVD
														 || virtualModelInfo.Type == EnumVirtualComponent.FLD
														 || virtualModelInfo.Type == EnumVirtualComponent.RID)
										  .FirstOrDefault(virtualModelInfo => virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleAnalogTypeList()
		{
			//アナログのみタイプが存在しない為、ここで作成する
			List<ModelType> modeltypeList = new List<ModelType> { new ModelType(default(int), ComponentName.AD) };

			// The single entry has type ID 0 (default(int)) and the AD resource string as its
			// name. It never depends on the contents of _data.
			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossibleSubconTypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualSubcon module in System.Enum.GetValues(typeof(EnumVirtualSubcon)))
			{
				// The same kind-and-TypeID lookup, restricted to the Subcon kind.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == VirtualAutoConfiguration.Data.EnumVirtualComponent.Subcon
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		/// <summary>
		/// 可能なモジュールの種類をリストに作成します。
		/// </summary>
		/// <returns></returns>
		private List<ModelType> CreatePossiblePDATypeList()
		{
			List<ModelType> modeltypeList = new List<ModelType>();

			foreach (EnumVirtualPDA module in System.Enum.GetValues(typeof(EnumVirtualPDA)))
			{
				// The same kind-and-TypeID lookup, restricted to the PDA kind.
				IVirtualAutoConfigData virtualData = _data.FirstOrDefault(virtualModelInfo => virtualModelInfo.Type == VirtualAutoConfiguration.Data.EnumVirtualComponent.PDA
														&& virtualModelInfo.TypeID == (int)module);

				if (virtualData != null)
				{
					String typeName = string.Empty;

					typeName = virtualData.Name;

					modeltypeList.Add(new ModelType((int)module, typeName));
				}
			}

			return modeltypeList;
		}

		// --------------------------
		// ■SystemConfigurationについて  
		// --------------------------
		/// <summary>
		/// プロセスデータと一緒にやり取りを行うシステム構成情報の作成処理
		/// </summary>
		/// <returns>作成したシステム構成情報</returns>
		public SystemConfiguration CreateSystemConfigurations()
		{
			//リストの作成
			List<Component> systemConfiguration = new List<Component>();

			//LCSim：システム構成図の情報
			IVirtualAutoConfigUIData sysconUIData = _uiData.FirstOrDefault(item => item is SystemControllerUIData);
			// Each module kind is looked up independently, so a missing entry for one kind does
			// not affect the others.
			IVirtualAutoConfigUIData pumpUIData = _uiData.FirstOrDefault(item => item is PumpUIData);
			IVirtualAutoConfigUIData samplerUIData = _uiData.FirstOrDefault(item => item is AutosamplerUIData);
			IVirtualAutoConfigUIData ovenUIData = _uiData.FirstOrDefault(item => item is OvenUIData);
			IVirtualAutoConfigUIData detectorUIData = _uiData.FirstOrDefault(item => item is DetectorUIData);
			IVirtualAutoConfigUIData subconUIData = _uiData.FirstOrDefault(item => item is SubControllerUIData);
			// Analog is looked up here by AnalogUIData, whereas CreateModuleInformation never
			// looks up UI data for Analog.
			IVirtualAutoConfigUIData analogUIData = _uiData.FirstOrDefault(item => item is AnalogUIData);
			IVirtualAutoConfigUIData pdaUIData = _uiData.FirstOrDefault(item => item is PDAUIData);

			// Components are added in a fixed order: SystemController, Pump, Autosampler, Oven,
			// Detector, SubController, Analog, PDA. Each is added only if its UI data exists, so
			// missing kinds are left out and the list may even be empty.
			if (sysconUIData != null)
			{
				// The component takes the enum's module ID together with the UI data's name and
				// maximum module count. For example, pump UI data with ModuleMaxCount 4 yields a
				// Pump component with count 4.
				systemConfiguration.Add(new Component((int)EnumModuleID.SystemController,
					sysconUIData.ModuleName, sysconUIData.ModuleMaxCount));
			}
			if (pumpUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.Pump,
					pumpUIData.ModuleName, pumpUIData.ModuleMaxCount));
			}
			if (samplerUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.Autosampler,
					samplerUIData.ModuleName, samplerUIData.ModuleMaxCount));
			}
			if (ovenUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.Oven,
					ovenUIData.ModuleName, ovenUIData.ModuleMaxCount));
			}
			if (detectorUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.Detector,
					detectorUIData.ModuleName, detectorUIData.ModuleMaxCount));
			}
			if (subconUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.SubController,
					subconUIData.ModuleName, subconUIData.ModuleMaxCount));
			}
			if (analogUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.Analog,
					analogUIData.ModuleName, analogUIData.ModuleMaxCount));
			}
			if (pdaUIData != null)
			{
				systemConfiguration.Add(new Component((int)EnumModuleID.PDA,
					pdaUIData.ModuleName, pdaUIData.ModuleMaxCount));
			}

			// The collected list, in the order built above, is passed to the new
			// SystemConfiguration.
			return new SystemConfiguration(systemConfiguration);
		}
	}
}
