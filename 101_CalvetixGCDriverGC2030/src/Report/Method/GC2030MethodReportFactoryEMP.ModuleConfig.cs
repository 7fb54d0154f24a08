using System;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericReport;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
	public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData> {
		#region Method Specific

		/// <summary>
		/// Builds the report section for one injection port. The title is built from the port
		/// number even when the module is unavailable, so an absent port still yields an empty,
		/// titled section rather than none at all.
		/// </summary>
		protected SectionData CreateInjectionPortConfigSection(InjModuleConfig injModule)
		{
			SectionData sectData = null;
			String titleInjectionPortX = CreateSectionTitle(String.Format(ReportResources.Title_Config_InjectionPort_Format,(int)injModule.InjPortNo.GetEnumValue()), 1);
			sectData = new SectionData(injModule.GetID(), titleInjectionPortX);

			// An unavailable module returns the section with its title only. Every parameter row
			// below assumes the module and its nested Heater and InjFlowCtrl members can be read.
			if (!injModule.IsAvailable())
			{
				return sectData;
			}

			ParameterData paraData = null;

			// Each row pairs a setting's ID, label, formatted value and unit string. Rows with no
			// unit pass String.Empty so the unit column stays blank rather than null.
			paraData = new ParameterData(injModule.Name.GetID(), injModule.Name.GetDisplayName(),
			                             injModule.Name.GetStringValue(), String.Empty);
			SetSectionData(injModule.Name, paraData, sectData);

			paraData = new ParameterData(injModule.UnitType.GetID(), injModule.UnitType.GetDisplayName(),
			                             injModule.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.UnitType, paraData, sectData);

			paraData = new ParameterData(injModule.CarrierGasType.GetID(), injModule.CarrierGasType.GetDisplayName(),
			                             injModule.CarrierGasType.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.CarrierGasType, paraData, sectData);

			paraData = new ParameterData(injModule.InjFlowCtrl.RefGasType.GetID(), injModule.InjFlowCtrl.RefGasType.GetDisplayName(),
			                             injModule.InjFlowCtrl.RefGasType.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.InjFlowCtrl.RefGasType, paraData, sectData);

			// Heater rows take their labels from ReportResources instead of the setting's own
			// display name. This lets heater entries from injection ports and detectors share the
			// same wording.
			paraData = new ParameterData(injModule.Heater.Port.GetID(), ReportResources.Heater_Port,
			                             injModule.Heater.Port.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.Heater.Port, paraData, sectData);

			paraData = new ParameterData(injModule.Heater.UnitType.GetID(), ReportResources.Heater_Type,
			                             injModule.Heater.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.Heater.UnitType, paraData, sectData);

			// The "F" format takes its precision from the setting. For example, 450.0 with two
			// decimal places prints as "450.00", and with zero decimal places it prints as "450".
			// ToString uses the current culture, so the decimal separator follows the machine's
			// locale.
			paraData = new ParameterData(injModule.Heater.MaxTemp.GetID(), ReportResources.Heater_MaxTemp,
			                             injModule.Heater.MaxTemp.GetDoubleValue().ToString("F" + injModule.Heater.MaxTemp.GetDecimalPlaces()), injModule.Heater.MaxTemp.GetUnitString());
			SetSectionData(injModule.Heater.MaxTemp, paraData, sectData);

			paraData = new ParameterData(injModule.InjFlowCtrl.FlowType.GetID(), ReportResources.FlowUnit_Type,
			                             injModule.InjFlowCtrl.FlowType.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.InjFlowCtrl.FlowType, paraData, sectData);

			paraData = new ParameterData(injModule.InjFlowCtrl.FlowPort.GetID(), ReportResources.FlowUnit_Port,
			                             injModule.InjFlowCtrl.FlowPort.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.InjFlowCtrl.FlowPort, paraData, sectData);

			paraData = new ParameterData(injModule.InjFlowCtrl.FlowSlot.GetID(), ReportResources.FlowUnit_Slot,
			                             injModule.InjFlowCtrl.FlowSlot.GetDisplayValue(), String.Empty);
			SetSectionData(injModule.InjFlowCtrl.FlowSlot, paraData, sectData);

            // The primary pressure label is looked up by a key made of the enum type name and the
            // instrument-wide pressure unit, together with the port's pressure value as text. The
            // displayed text therefore depends on the global pressure unit, not only on this port.
            Type enumType = typeof(PrimaryPressure);
			String entryPressureUnit = _enumProvider.Get(enumType.Name + "_" + _configData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue(), injModule.InjFlowCtrl.FlowPrimPress.GetEnumValue().ToString());
			paraData = new ParameterData(injModule.InjFlowCtrl.FlowPrimPress.GetID(), ReportResources.FlowUnit_PrimaryPressure,
										 entryPressureUnit, String.Empty);
			SetSectionData(injModule.InjFlowCtrl.FlowPrimPress, paraData, sectData);

			// The usage thresholds are integer counts, so they are written without a decimal
			// format.
			paraData = new ParameterData(injModule.SeptumUsedThreshold.GetID(), ReportResources.SeptumUsedThreshold,
			                             injModule.SeptumUsedThreshold.GetIntValue().ToString(), injModule.SeptumUsedThreshold.GetUnitString());
			SetSectionData(injModule.SeptumUsedThreshold, paraData, sectData);

			paraData = new ParameterData(injModule.InsertUsedThreshold.GetID(), ReportResources.InsertUsedThreshold,
				injModule.InsertUsedThreshold.GetIntValue().ToString(), injModule.InsertUsedThreshold.GetUnitString());
			SetSectionData(injModule.InsertUsedThreshold, paraData, sectData);

			return sectData;
		}

		/// <summary>
		/// Builds the report section for one detector. It follows the same pattern as the injection
		/// port section: the title comes from the detector port number, and only a title is emitted
		/// when the module is unavailable.
		/// </summary>
		protected SectionData CreateDetectorConfigSection(DetModuleConfig detModule)
		{
			SectionData sectData = null;
			String titleDetectorX = CreateSectionTitle(String.Format(ReportResources.Title_Config_Detector_Format,(int)detModule.Port.GetEnumValue()), 1);
			sectData = new SectionData(detModule.GetID(), titleDetectorX);

			if (!detModule.IsAvailable())
			{
				return sectData;
			}

			ParameterData paraData = null;

			paraData = new ParameterData(detModule.Name.GetID(), detModule.Name.GetDisplayName(),
			                             detModule.Name.GetStringValue(), String.Empty);
			SetSectionData(detModule.Name, paraData, sectData);

			paraData = new ParameterData(detModule.UnitType.GetID(), detModule.UnitType.GetDisplayName(),
			                             detModule.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.UnitType, paraData, sectData);

			paraData = new ParameterData(detModule.Port.GetID(), detModule.Port.GetDisplayName(),
				detModule.Port.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Port, paraData, sectData);

			// The FPD filter and ECD frequency rows are added for every detector type. Whether a
			// row actually appears is left to SetSectionData for that setting.
			paraData = new ParameterData(detModule.FPDFilter.GetID(), detModule.FPDFilter.GetDisplayName(),
				detModule.FPDFilter.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.FPDFilter, paraData, sectData);

			paraData = new ParameterData(detModule.Flow.RefGasType.GetID(), detModule.Flow.RefGasType.GetDisplayName(),
				detModule.Flow.RefGasType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Flow.RefGasType, paraData, sectData);

			paraData = new ParameterData(detModule.Preamprifier.GetID(), detModule.Preamprifier.GetDisplayName(),
				detModule.Preamprifier.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Preamprifier, paraData, sectData);

			paraData = new ParameterData(detModule.InputRange.GetID(), detModule.InputRange.GetDisplayName(),
				detModule.InputRange.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.InputRange, paraData, sectData);

			paraData = new ParameterData(detModule.BasePeriod.GetID(), detModule.BasePeriod.GetDisplayName(),
				detModule.BasePeriod.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.BasePeriod, paraData, sectData);

			paraData = new ParameterData(detModule.FilterTimeConst.GetID(), detModule.FilterTimeConst.GetDisplayName(),
				detModule.FilterTimeConst.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.FilterTimeConst, paraData, sectData);
			
			paraData = new ParameterData(detModule.Heater.Port.GetID(), ReportResources.Heater_Port,
			                             detModule.Heater.Port.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Heater.Port, paraData, sectData);

			paraData = new ParameterData(detModule.Heater.UnitType.GetID(), ReportResources.Heater_Type,
			                             detModule.Heater.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Heater.UnitType, paraData, sectData);

			paraData = new ParameterData(detModule.Heater.MaxTemp.GetID(), ReportResources.Heater_MaxTemp,
																 detModule.Heater.MaxTemp.GetDoubleValue().ToString("F" + detModule.Heater.MaxTemp.GetDecimalPlaces()), detModule.Heater.MaxTemp.GetUnitString());
			SetSectionData(detModule.Heater.MaxTemp, paraData, sectData);

			// Pre-heater rows use their own resource labels, so they read apart from the main
			// detector heater rows above.
			paraData = new ParameterData(detModule.PreHeater.Port.GetID(), ReportResources.Preheater_Port,
																		detModule.PreHeater.Port.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.PreHeater.Port, paraData, sectData);

			paraData = new ParameterData(detModule.PreHeater.UnitType.GetID(), ReportResources.Preheater_Type,
																		detModule.PreHeater.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.PreHeater.UnitType, paraData, sectData);

			paraData = new ParameterData(detModule.PreHeater.MaxTemp.GetID(), ReportResources.Preheater_MaxTemp,
																		detModule.PreHeater.MaxTemp.GetDoubleValue().ToString("F" + detModule.PreHeater.MaxTemp.GetDecimalPlaces()), detModule.PreHeater.MaxTemp.GetUnitString());
			SetSectionData(detModule.PreHeater.MaxTemp, paraData, sectData);

			paraData = new ParameterData(detModule.PreHeater.Name.GetID(), ReportResources.Preheater_Name,
																		detModule.PreHeater.Name.GetStringValue(), String.Empty);
			SetSectionData(detModule.PreHeater.Name, paraData, sectData);

			
			paraData = new ParameterData(detModule.Flow.APCType.GetID(), ReportResources.FlowUnit_APCType,
			                             detModule.Flow.APCType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Flow.APCType, paraData, sectData);

			paraData = new ParameterData(detModule.Flow.APCPort.GetID(), ReportResources.FlowUnit_Port,
			                             detModule.Flow.APCPort.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Flow.APCPort, paraData, sectData);

			paraData = new ParameterData(detModule.Flow.APCSlot.GetID(), ReportResources.FlowUnit_Slot,
			                             detModule.Flow.APCSlot.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Flow.APCSlot, paraData, sectData);

			// The detector's flow gas type is reported under the makeup gas label.
			paraData = new ParameterData(detModule.Flow.GasType.GetID(), ReportResources.FlowUnit_MakeupGas,
			                             detModule.Flow.GasType.GetDisplayValue(), String.Empty);
			SetSectionData(detModule.Flow.GasType, paraData, sectData);

			paraData = new ParameterData(detModule.ECDFrequency.GetID(), detModule.ECDFrequency.GetDisplayName(),
																	 detModule.ECDFrequency.GetIntValue().ToString(), detModule.ECDFrequency.GetUnitString());
			SetSectionData(detModule.ECDFrequency, paraData, sectData);

			return sectData;
		}

		/// <summary>
		/// Builds the report section for one advanced flow module, titled by its AFT number.
		/// </summary>
		protected SectionData CreateAftConfigSection(AFTModuleConfig aftModule)
		{
			SectionData sectData = null;
			String titleAFTX = CreateSectionTitle(String.Format(ReportResources.Title_Config_AFT_Format,(int)aftModule.AFTNo.GetEnumValue()), 1);
			sectData = new SectionData(aftModule.GetID(), titleAFTX);

			if (!aftModule.IsAvailable())
			{
                return sectData;
			}

			ParameterData paraData = null;

			paraData = new ParameterData(aftModule.Name.GetID(), aftModule.Name.GetDisplayName(),
				aftModule.Name.GetStringValue(), String.Empty);
			SetSectionData(aftModule.Name, paraData, sectData);

			paraData = new ParameterData(aftModule.UnitType.GetID(), aftModule.UnitType.GetDisplayName(),
				aftModule.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(aftModule.UnitType, paraData, sectData);

			// The flow controller is resolved by matching its port to the AFT's APC port. If no
			// controller matches, FirstOrDefault returns null, and each of the three rows below
			// shows _naString instead of throwing.
			APCModuleConfig apcConfig = _configData.Modules.GCAPCs.GetAPCConfigList().FirstOrDefault(n => n.Port.GetEnumValue() == aftModule.APCPort.GetEnumValue());
			
			// The Type, Port and Slot rows all come from the single APCPort setting. A suffix is
			// added to its ID so the three rows keep distinct IDs, while each is still passed to
			// SetSectionData with the same APCPort setting.
			paraData = new ParameterData(aftModule.APCPort.GetID() + "Type", ReportResources.FlowUnit_Type,
			                             apcConfig == null ? _naString : apcConfig.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(aftModule.APCPort, paraData, sectData);

			paraData = new ParameterData(aftModule.APCPort.GetID() + "Port", ReportResources.FlowUnit_Port,
			                             apcConfig == null ? _naString : apcConfig.Port.GetDisplayValue(), String.Empty);
			SetSectionData(aftModule.APCPort, paraData, sectData);

			paraData = new ParameterData(aftModule.APCPort.GetID() + "Slot", ReportResources.FlowUnit_Slot,
			                             apcConfig == null ? _naString : apcConfig.Slot.GetDisplayValue(), String.Empty);
			SetSectionData(aftModule.APCPort, paraData, sectData);
			
			// All three restrictors are written no matter what NumberOfRestrictors says. The index
			// passed to the format string, 1 to 3, numbers the label.
			paraData = new ParameterData(aftModule.Restrictors.NumberOfRestrictors.GetID(), aftModule.Restrictors.NumberOfRestrictors.GetDisplayName(),
				aftModule.Restrictors.NumberOfRestrictors.GetDisplayValue(), String.Empty);
			SetSectionData(aftModule.Restrictors.NumberOfRestrictors, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor1.Length.GetID(), string.Format(ReportResources.Restrictor_Length, 1),
																	 aftModule.Restrictors.Restrictor1.Length.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor1.Length.GetDecimalPlaces()), aftModule.Restrictors.Restrictor1.Length.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor1.Length, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor1.InnerDiameter.GetID(), string.Format(ReportResources.Restrictor_InnerDiameter, 1),
																	aftModule.Restrictors.Restrictor1.InnerDiameter.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor1.InnerDiameter.GetDecimalPlaces()), aftModule.Restrictors.Restrictor1.InnerDiameter.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor1.InnerDiameter, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor2.Length.GetID(), string.Format(ReportResources.Restrictor_Length, 2),
																	 aftModule.Restrictors.Restrictor2.Length.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor2.Length.GetDecimalPlaces()), aftModule.Restrictors.Restrictor2.Length.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor2.Length, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor2.InnerDiameter.GetID(), string.Format(ReportResources.Restrictor_InnerDiameter, 2),
																	aftModule.Restrictors.Restrictor2.InnerDiameter.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor2.InnerDiameter.GetDecimalPlaces()), aftModule.Restrictors.Restrictor2.InnerDiameter.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor2.InnerDiameter, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor3.Length.GetID(), string.Format(ReportResources.Restrictor_Length, 3),
																	 aftModule.Restrictors.Restrictor3.Length.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor3.Length.GetDecimalPlaces()), aftModule.Restrictors.Restrictor3.Length.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor3.Length, paraData, sectData);

			paraData = new ParameterData(aftModule.Restrictors.Restrictor3.InnerDiameter.GetID(), string.Format(ReportResources.Restrictor_InnerDiameter, 3),
																		aftModule.Restrictors.Restrictor3.InnerDiameter.GetDoubleValue().ToString("F" + aftModule.Restrictors.Restrictor3.InnerDiameter.GetDecimalPlaces()), aftModule.Restrictors.Restrictor3.InnerDiameter.GetUnitString());
			SetSectionData(aftModule.Restrictors.Restrictor3.InnerDiameter, paraData, sectData);

			return sectData;
		}

		/// <summary>
		/// Builds the section for an additional heater. The index is supplied by the caller and is
		/// used only in the title, so the numbering follows the caller's ordering rather than the
		/// heater's port.
		/// </summary>
		protected SectionData CreateAddHeaterConfigSection(HeaterModuleConfig heaterModule, int index)
		{
			SectionData sectData = null;
			String titleHeater = CreateSectionTitle(string.Format(ReportResources.Title_Config_AddHeater_Format, index), 1);
			sectData = new SectionData(heaterModule.GetID(), titleHeater);

			// Heaters that are unavailable, or whose purpose is anything other than AddHeater, get a
			// titled but empty section. This keeps heaters assigned to a specific use out of this
			// list.
			if (!heaterModule.IsAvailable() || heaterModule.Purpose.GetEnumValue() != HeaterUseType.AddHeater)
			{
				return sectData;
			}

			ParameterData paraData = null;

			paraData = new ParameterData(heaterModule.Name.GetID(), heaterModule.Name.GetDisplayName(),
				heaterModule.Name.GetStringValue(), String.Empty);
			SetSectionData(heaterModule.Name, paraData, sectData);

			paraData = new ParameterData(heaterModule.Port.GetID(), heaterModule.Port.GetDisplayName(),
				heaterModule.Port.GetDisplayValue(), String.Empty);
			SetSectionData(heaterModule.Port, paraData, sectData);

			paraData = new ParameterData(heaterModule.UnitType.GetID(), heaterModule.UnitType.GetDisplayName(),
				heaterModule.UnitType.GetDisplayValue(), String.Empty);
			SetSectionData(heaterModule.UnitType, paraData, sectData);

			paraData = new ParameterData(heaterModule.MaxTemp.GetID(), heaterModule.MaxTemp.GetDisplayName(), heaterModule.MaxTemp.GetDoubleValue().ToString("F" + heaterModule.MaxTemp.GetDecimalPlaces()), heaterModule.MaxTemp.GetUnitString());
			SetSectionData(heaterModule.MaxTemp, paraData, sectData);

			return sectData;
		}		

		#endregion		
	}
}
