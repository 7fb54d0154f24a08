/*
 * Builds each device's list of property converters for both directions, DDK to UC and UC to DDK.
 * Each Create method first takes the converters that a MapConverterFactory generates from the
 * iSeries property map file. It then appends hand-written converters chosen by the device's unit
 * ID string. A hand-written converter joins the list only when every property ID it targets is in
 * the caller's ID list, so a device without those properties never receives it. The package key
 * given to the constructor goes only to the pump solenoid valve converters.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class ConverterFactory : IConverterFactory
    {
        /// <summary>
        /// The map file name is fixed, so every instance reads the same map whatever packageKey is
        /// passed.
        /// </summary>
        public ConverterFactory(string packageKey)
        {
            string mapFileName = "iSeries_MethodPropertyMap.xml";
            _mapConverterFactory = new MapConverterFactory(mapFileName, new Calvetix.ChromeleonLCDriver.LCiCustomConverters.EnumValueTableFactory());
            _packageKey = packageKey;
        }

        /// <summary>
        /// Appends the converter only when each of its target property IDs appears in ids, and
        /// otherwise leaves the list untouched. Because All is true for an empty sequence, a
        /// converter that reports no target IDs is always added. For example, targets {"A","B"}
        /// with ids {"A"} are skipped, while the same targets with ids {"A","B","C"} are added.
        /// </summary>
        private void AddConvererIfCorresponding(IPropertyConverter converter, List<string> ids, List<IPropertyConverter> converterListToBeAdded)
        {
            if (converter.GetTargetPropertyIDs().All(one => ids.Contains(one)) == false)
            {
                return;
            }
            converterListToBeAdded.Add(converter);
        }

        /// <summary>
        /// Returns the map-derived converters followed by the unit-specific ones, in the order of
        /// the calls below. The unit ID is compared by exact, case-sensitive string equality. An
        /// unknown or differently cased ID therefore falls through every branch and yields only the
        /// map converters.
        /// </summary>
        public Calvetix.ChromeleonLCDriver.DataConverter.ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> ret = _mapConverterFactory.CreateDDKtoUCConverters(deviceSettings, idsForSymbolStep, processIF);
            // Built for every unit, but in this method it is handed only to the pump port
            // converter.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions methodResDescription = Calvetix.ChromeleonLCDriver.DataConverter.MapConverterFactory.CreateMethodResourceDescription(processIF);

            if (deviceUID.GetUnitID() == "PDA")
            {
                AddConvererIfCorresponding(new DDKtoUC_PDAStep(deviceUID, DDKtoUC_PDAStep.ID), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PDAPolarity(deviceUID, DDKtoUC_PDAPolarity.ID), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PDAResponse(deviceUID, DDKtoUC_PDAResponse.ID), idsForSymbolStep, ret);
                // Unlike the converters above it, the acquisition stop time converter bypasses
                // AddConvererIfCorresponding. It is added for every PDA even when its target IDs
                // are absent from idsForSymbolStep.
                ret.Add(new DDKtoUC_PDAAcquisitionStopTime(deviceUID, DDKtoUC_PDAAcquisitionStopTime.ID));
            }

            if (deviceUID.GetUnitID() == "UVD")
            {
                AddConvererIfCorresponding(new DDKtoUC_UVLampTime(deviceUID), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_DetPolarityTime(deviceUID, "@UCTime.Integrated_UVD_Command_PolarityType"), idsForSymbolStep, ret);
            }

            if (deviceUID.GetUnitID() == "FLD")
            {
                AddConvererIfCorresponding(new DDKtoUC_RFTempCtrlTime(deviceUID), idsForSymbolStep, ret);
            }

            if (deviceUID.GetUnitID() == "RID")
            {
                AddConvererIfCorresponding(new DDKtoUC_DetPolarityTime(deviceUID, "@UCTime.RID_DetB_Command_PolarityType"), idsForSymbolStep, ret);
                // One recycle valve converter takes the plain name with false and the other takes
                // the @UCTime-prefixed name with true. Each is filtered on its own, so either,
                // both or neither may be added.
                AddConvererIfCorresponding(new DDKtoUC_RIDRecycleValve("RecycleValve", deviceUID, false), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_RIDRecycleValve("@UCTime.RecycleValve", deviceUID, true), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_RIDRecorderOutputRange(deviceUID), idsForSymbolStep, ret);
            }

            if (deviceUID.GetUnitID() == "OVEN")
            {
                AddConvererIfCorresponding(new DDKtoUC_OvenValveTime("@UCTime.Integrated_Oven_Command_Valve_Position", deviceUID), idsForSymbolStep, ret);
            }

            if (deviceUID.GetUnitID() == "PUMP")
            {
                // Each of the eight positions A1 through D2 yields a converter named "Compress"
                // plus the position, so "B2" gives "CompressB2". Positions whose IDs are missing
                // are skipped one by one.
                var ptPosList = new List<string>();
                ptPosList.Add("A1");
                ptPosList.Add("A2");
                ptPosList.Add("B1");
                ptPosList.Add("B2");
                ptPosList.Add("C1");
                ptPosList.Add("C2");
                ptPosList.Add("D1");
                ptPosList.Add("D2");
                foreach (var one in ptPosList)
                {
                    AddConvererIfCorresponding(new DDKtoUC_PumpCompress("Compress" + one, deviceUID, one), idsForSymbolStep, ret);
                }
                AddConvererIfCorresponding(new DDKtoUC_PumpFlowProgramStop(deviceUID), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PumpTimeSolenoidValve(_packageKey, deviceSettings), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PumpTimePort(deviceUID, methodResDescription), idsForSymbolStep, ret);
                // Each initial flow converter pairs a DDK-side name such as "%B.Value" with a
                // UC-side name such as "PercentB". CreateUCtoDDK builds the same pairs with the
                // names swapped.
                AddConvererIfCorresponding(new DDKtoUC_PumpFlowInitial("Flow.Nominal", deviceUID, "Flow.Nominal", "Flow"), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PumpFlowInitial("%B.Value", deviceUID, "%B.Value", "PercentB"), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PumpFlowInitial("%C.Value", deviceUID, "%C.Value", "PercentC"), idsForSymbolStep, ret);
                AddConvererIfCorresponding(new DDKtoUC_PumpFlowInitial("%D.Value", deviceUID, "%D.Value", "PercentD"), idsForSymbolStep, ret);                
            }

            if (deviceUID.GetUnitID() == "SAMPLER")
            {
                AddConvererIfCorresponding(new DDKtoUC_SamplerCoInjectRegantVolume(deviceUID), idsForSymbolStep, ret);
            }

            return new Calvetix.ChromeleonLCDriver.DataConverter.ConverterCollection(ret);
        }

        /// <summary>
        /// Follows the same pattern as CreateDDKtoUC, but filters against idsForKeyValue. It also
        /// handles a SYSCON unit and adds a detector acquisition stop time converter with the
        /// integer 1 for SYSCON and RID, 2 for UVD and 4 for FLD. The sampler gets an extra inject
        /// converter, and here the PDA stop time converter goes through the ID filter like the
        /// rest.
        /// </summary>
        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> ret = _mapConverterFactory.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, processIF);
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions methodResDescription = Calvetix.ChromeleonLCDriver.DataConverter.MapConverterFactory.CreateMethodResourceDescription(processIF);

            if(deviceUID.GetUnitID() == "SYSCON")
            {
                AddConvererIfCorresponding(new UCtoDDK_DetAcquisitionStopTime(deviceUID, 1), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "PDA")
            {
                AddConvererIfCorresponding(new UCtoDDK_PDAStep(deviceUID, UCtoDDK_PDAStep.ID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PDAPolarity(deviceUID, UCtoDDK_PDAPolarity.ID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PDAResponse(deviceUID, UCtoDDK_PDAResponse.ID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PDAAcquisitionStopTime(deviceUID, UCtoDDK_PDAAcquisitionStopTime.ID), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "UVD")
            {
                AddConvererIfCorresponding(new UCtoDDK_DetAcquisitionStopTime(deviceUID, 2), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_UVLampTime(deviceUID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_DetPolarityTime(deviceUID, "@UCTime.Integrated_UVD_Command_PolarityType"), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "FLD")
            {
                AddConvererIfCorresponding(new UCtoDDK_DetAcquisitionStopTime(deviceUID, 4), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_RFTempCtrlTime(deviceUID), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "RID")
            {
                AddConvererIfCorresponding(new UCtoDDK_DetAcquisitionStopTime(deviceUID, 1), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_DetPolarityTime(deviceUID, "@UCTime.RID_DetB_Command_PolarityType"), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_RIDRecycleValve("RecycleValve", deviceUID, false), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_RIDRecycleValve("@UCTime.RecycleValve", deviceUID, true), idsForKeyValue, ret);                
                AddConvererIfCorresponding(new UCtoDDK_RIDRecorderOutputRange(deviceUID), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "OVEN")
            {
                AddConvererIfCorresponding(new UCtoDDK_OvenValveTime("@UCTime.Integrated_Oven_Command_Valve_Position", deviceUID), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "PUMP")
            {
                // This position list repeats the one in CreateDDKtoUC rather than sharing it, so a
                // change to one list does not reach the other.
                var ptPosList = new List<string>();
                ptPosList.Add("A1");
                ptPosList.Add("A2");
                ptPosList.Add("B1");
                ptPosList.Add("B2");
                ptPosList.Add("C1");
                ptPosList.Add("C2");
                ptPosList.Add("D1");
                ptPosList.Add("D2");
                foreach (var one in ptPosList)
                {
                    AddConvererIfCorresponding(new UCtoDDK_PumpCompress("Compress" + one, deviceUID, one), idsForKeyValue, ret);
                }
                AddConvererIfCorresponding(new UCtoDDK_PumpFlowProgramStop(deviceUID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PumpTimeSolenoidValve(_packageKey,deviceSettings), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PumpTimePort(deviceUID, methodResDescription), idsForKeyValue, ret);
                // Here the UC name comes first, so "PercentC" pairs with "%C.Value", reversing the
                // argument order used in CreateDDKtoUC.
                AddConvererIfCorresponding(new UCtoDDK_PumpFlowInitial("Flow", deviceUID, "Flow", "Flow.Nominal"), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PumpFlowInitial("PercentB", deviceUID, "PercentB", "%B.Value"), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PumpFlowInitial("PercentC", deviceUID, "PercentC", "%C.Value"), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_PumpFlowInitial("PercentD", deviceUID, "PercentD", "%D.Value"), idsForKeyValue, ret);
            }

            if (deviceUID.GetUnitID() == "SAMPLER")
            {
                AddConvererIfCorresponding(new UCtoDDK_SamplerInject(deviceUID), idsForKeyValue, ret);
                AddConvererIfCorresponding(new UCtoDDK_SamplerCoInjectRegantVolume(deviceUID), idsForKeyValue, ret);
            }

            return new Calvetix.ChromeleonLCDriver.DataConverter.ConverterCollection(ret);
        }

        /// <summary>
        /// Created once in the constructor and reused by both Create methods.
        /// </summary>
        private MapConverterFactory _mapConverterFactory;
        /// <summary>
        /// Passed unchanged to the pump solenoid valve converters in both directions.
        /// </summary>
        private string _packageKey;
    }
}
