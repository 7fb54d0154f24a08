/*
 * Builds the lists of property converters used to translate a device's method settings in two
 * directions, DDK to UC and UC to DDK. Each public method starts from the converters that
 * MapConverterFactory builds from the method property map. It then switches on the device's unit
 * and adds unit-specific converters, keeping each one only when all of its target property IDs
 * appear in the caller's ID list. For some units it then removes converters tied to other module
 * ports or to the other subcon module. Valve models, module ports, operation mode and solenoid
 * valve model are read on each call by creating a fresh config interface through UCCreator with
 * the stored package key and applying the device's CBMConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    /// <summary>
    /// method converter factory
    /// </summary>
    public class ConverterFactory : IConverterFactory
    {
        /// <summary>
        /// Created once in the constructor and shared by both directions; it supplies the base
        /// converter list that every unit-specific step adds to or prunes.
        /// </summary>
        private MapConverterFactory _mapConverterFactory;
        /// <summary>
        /// Passed to a new UCCreator on every config lookup: valve map, port, and subcon valve
        /// model.
        /// </summary>
        private string _packageKey;

        /// <summary>
        /// Only stores state; no device or config is touched until one of the Create methods is
        /// called.
        /// </summary>
        public ConverterFactory(string packageKey)
        {
            string methodPropertyMapPath = "CBM20A_MethodPropertyMap.xml";
            _mapConverterFactory = new MapConverterFactory(
                methodPropertyMapPath,
                new EnumValueTableFactory());

            _packageKey = packageKey;
        }

        /// <summary>
        /// Adds the converter only when every ID from GetTargetPropertyIDs is present in ids; extra
        /// IDs in ids do not matter. For example, a converter targeting {"Flow.Nominal"} is added
        /// when ids holds "Flow.Nominal" and "%B.Value", but one targeting two IDs is dropped when
        /// ids holds only one of them. A converter with no target IDs is always added, because All
        /// on an empty sequence is true.
        /// </summary>
        private void AddConverterIfCorresponding(
            IPropertyConverter converter,
            List<string> ids,
            List<IPropertyConverter> converterListToBeAdded)
        {
            if (!converter.GetTargetPropertyIDs().All(one => ids.Contains(one)))
            {
                return;
            }

            converterListToBeAdded.Add(converter);
        }

        /// <summary>
        /// Produces the converters for the DDK-to-UC direction; the unit is taken from the
        /// ModuleUniqueID built from the settings, not read from deviceSettings.UnitID directly as
        /// CreateUCtoDDK does.
        /// </summary>
        public ConverterCollection CreateDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            IUCProcessIFBase processIF)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The map-built converters come first; unit-specific converters are appended to this
            // same list, and the removal steps below act on map-built and appended converters
            // alike.
            List<IPropertyConverter> converter = _mapConverterFactory.CreateDDKtoUCConverters(
                deviceSettings,
                idsForSymbolStep,
                processIF);

            // An unknown unit string maps to UnitID.Unknown, which falls through the switch with only
            // the map-built converters.
            var unitID = deviceUID.GetUnitID().ToEnum(UnitID.Unknown);

            // Units with no case here, including AD in this direction, return only the map-built
            // converters.
            switch (unitID)
            {
                case UnitID.SYSCON:
                    AddSysconConvertersDDKtoUC(deviceUID, idsForSymbolStep, converter);
                    break;

                case UnitID.PUMP:
                    AddPumpConvertersDDKtoUC(deviceSettings, idsForSymbolStep, converter);
                    break;

                case UnitID.SAMPLER:
                    AddSamplerConverterDDKtoUC(deviceSettings,idsForSymbolStep,converter);
                    break;

                case UnitID.OVEN:
                    // GetPortString returns "" when the config cannot be read, and
                    // RemoveDifferentPortConverters then leaves the list unchanged.
                    var detPort = GetPortString(deviceSettings);
                    RemoveDifferentPortConverters(
                        converter,
                        detPort,
                        "TimeProgram.TimeProgramData.Oven{0}_Command");
                    break;

                case UnitID.PDA:
                    AddPDAConverterDDKtoUC(deviceSettings, idsForSymbolStep, converter);
                    break;

                // The polarity converter for the configured port is added before the other ports'
                // command converters are pruned.
                case UnitID.UVD:
                    var port0 = GetPortString(deviceSettings);
                    AddUVConverterDDKtoUC(deviceSettings, idsForSymbolStep, converter,port0);
                    RemoveDifferentPortConverters(
                        converter,
                        port0,
                        "TimeProgram.TimeProgramData.UV{0}_Command");
                    break;

                case UnitID.FLD:
                    var port1 = GetPortString(deviceSettings);
                    RemoveDifferentPortConverters(
                        converter,
                        port1,
                        "TimeProgram.TimeProgramData.RF{0}_Command");
                    break;

                case UnitID.RID:
                    // Same port handling as UVD: one port-specific polarity converter is added,
                    // then ChangeIDConverters for the other RID ports are removed.
                    var port2 = GetPortString(deviceSettings);
                    AddRIDConverterDDKtoUC(deviceSettings, idsForSymbolStep, converter, port2);
                    RemoveDifferentPortConverters(
                        converter,
                        port2,
                        "TimeProgram.TimeProgramData.RID{0}_Command");
                    break;

                // Solenoid valve converters are added first, then RemoveSubconConverter drops the
                // command converters of the subcon module this device is not.
                case UnitID.SUBCON:
                    AddSubconConverterDDKtoUC(deviceSettings, idsForSymbolStep, converter);
                    RemoveSubconConverter(deviceSettings, converter);
                    break;
            }

            return new ConverterCollection(converter);
        }

        /// <summary>
        /// Adds at most the one time-program stop converter, and only if its target IDs are all in
        /// the symbol-step IDs.
        /// </summary>
        private void AddSysconConvertersDDKtoUC(
            ModuleUniqueID deviceUID,
            List<string> idsForSymbolSteps,
            List<IPropertyConverter> converter)
        {
            AddConverterIfCorresponding(
                new DDKtoUC_SysconTimeProgramStop(deviceUID),
                idsForSymbolSteps,
                converter);
        }

        /// <summary>
        /// Tries a fixed set of pump converters and keeps those whose targets are all present: four
        /// flow or percentage initial converters, one flow program stop converter, twelve compress
        /// converters, and then the solvent valve converters that depend on the config.
        /// </summary>
        private void AddPumpConvertersDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            // Arguments pair the DDK-side name ("Flow.Nominal") with the UC-side name ("Flow");
            // CreateUCtoDDK uses the same pairs in reverse order.
            AddConverterIfCorresponding(
                new DDKtoUC_PumpFlowInitial("Flow.Nominal", deviceUID, "Flow.Nominal", "Flow"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpFlowInitial("%B.Value", deviceUID, "%B.Value", "PercentB"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpFlowInitial("%C.Value", deviceUID, "%C.Value", "PercentC"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpFlowInitial("%D.Value", deviceUID, "%D.Value", "PercentD"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpFlowProgramStop(deviceUID),
                idsForSymbolStep,
                converters);

            // The compress converters cover the first letter A to C against the second letter A to
            // D, giving 3 × 4 = 12 candidates, each filtered on its own.
            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "A", "A"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "A", "B"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "A", "C"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "A", "D"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "B", "A"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "B", "B"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "B", "C"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "B", "D"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "C", "A"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "C", "B"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "C", "C"),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_PumpCompress(deviceUID, "C", "D"),
                idsForSymbolStep,
                converters);

            // May add nothing: GetValveTypeMap returns null for LPGE mode or when any needed
            // config value is missing.
            CreateValveConverterDDKtoUC(deviceSettings, idsForSymbolStep, converters);
        }

        /// <summary>
        /// For each map entry the order letter comes from NumToAlpha(index + 1), so the first entry
        /// uses NumToAlpha(1), and two solvent converters are tried, one with the flag false and
        /// one with true. The index follows the dictionary's enumeration order, and the map is
        /// filled in the order A, then B, then C.
        /// </summary>
        private void CreateValveConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            Dictionary<string, string> valveTypeMap = GetValveTypeMap(deviceSettings);

            // A null map means no solvent converters at all, rather than a partial set.
            if (valveTypeMap == null) return;

            for (int index = 0; index < valveTypeMap.Count ; index++)
            {
                // ElementAt re-enumerates the dictionary on each call; the map has at most three
                // entries.
                var order = AlphaNumConverter.NumToAlpha(index + 1);
                AddConverterIfCorresponding(
                    new DDKtoUC_PumpSolvent(
                        deviceUID,
                        order,
                        valveTypeMap.ElementAt(index).Key,
                        valveTypeMap.ElementAt(index).Value,
                        false),
                    idsForSymbolStep,
                    converters);

                AddConverterIfCorresponding(
                    new DDKtoUC_PumpSolvent(
                        deviceUID,
                        order,
                        valveTypeMap.ElementAt(index).Key,
                        valveTypeMap.ElementAt(index).Value,
                        true),
                    idsForSymbolStep,
                    converters);
            }
        }

        /// <summary>
        /// Reads OperationMode and builds a map from each pump's module port to its valve model.
        /// LPGE gives null, ISO gives pump A only, BGE gives A and B, and any other mode gives A, B
        /// and C. A missing valve model or port for any needed pump returns null for the whole map.
        /// </summary>
        private Dictionary<string, string> GetValveTypeMap(IDeviceSettings deviceSettings)
        {
            // A new config interface is created on every call, so the pump path in each direction
            // does its own lookup.
            IUCConfigIFBase configIF =
                new UCCreator(_packageKey).CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            if (configIF == null) return null;

            // The device's CBMConfiguration must be applied before the resources are read, so the
            // values come from this device's configuration.
            configIF.SetConfigSettings(deviceSettings.CBMConfiguration);

            var provider = configIF as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resources;
            provider.GetResourceInterface("config", out resources);
            if (resources == null) return null;

            IUCKeyValue val;
            resources.GetResourceProperty("OperationMode", out val);
            if (val == null) return null;

            // A direct cast: a non-string OperationMode value throws InvalidCastException instead
            // of returning null.
            var operationMode = ((IUCKeyValueString) val).Value;

            if (operationMode == "LPGE")
            {
                //low mode does not use the method property used by this function
                return null;
            }

            var map = new Dictionary<string, string>();
            var valveTypeA = GetValveType(resources, "A");
            var portA = GetPumpModulePort(resources, "A");

            if ((valveTypeA == null) || (portA == null))
            {
                return null;
            }

            // Ports are the keys, so two pumps reporting the same port make Dictionary.Add throw
            // ArgumentException.
            map.Add(portA, valveTypeA);

            // ISO stops after pump A, so only one solvent order is produced.
            if (operationMode == "ISO")
            {
                return map;
            }

            var valveTypeB = GetValveType(resources, "B");
            var portB = GetPumpModulePort(resources, "B");

            if ((valveTypeB == null) || (portB == null))
            {
                return null;
            }

            map.Add(portB, valveTypeB);

            // BGE stops after pumps A and B.
            if (operationMode == "BGE")
            {
                return map;
            }

            // Any mode other than LPGE, ISO and BGE reaches this point and also needs pump C.
            var valveTypeC = GetValveType(resources, "C");
            var portC = GetPumpModulePort(resources, "C");

            if ((valveTypeC == null) || (portC == null))
            {
                return null;
            }

            map.Add(portC, valveTypeC);

            return map;
        }

        /// <summary>
        /// Reads the valve model for one pump; "A" gives the key "PumpA_Valve_Model". Returns null
        /// when the key has no value, and the hard cast throws if the value is not a string.
        /// </summary>
        private string GetValveType(IUCResources resources, string pumpOrderString)
        {
            var keyName = string.Format(
                    "Pump{0}_Valve_Model",
                    pumpOrderString);

            IUCKeyValue val;
            resources.GetResourceProperty(keyName, out val);
            if (val == null) return null;

            var valveType = ((IUCKeyValueString)val).Value;

            return valveType;
        }

        /// <summary>
        /// Reads the module port for one pump; "B" gives the key "PumpB_ModulePort". Returns null
        /// when absent.
        /// </summary>
        private string GetPumpModulePort(IUCResources resources, string pumpOrderString)
        {
            var keyName = string.Format(
                    "Pump{0}_ModulePort",
                    pumpOrderString);

            IUCKeyValue val;
            resources.GetResourceProperty(keyName, out val);
            if (val == null) return null;

            var port = ((IUCKeyValueString)val).Value;

            return port;
        }

        /// <summary>
        /// Tries 8 needle stroke converters with the flag false, an empty pump name and index 0 to
        /// 7. It then tries 20 with the flag true, covering pumps A to D with index 0 to 4, and
        /// finally the rinse sequence converter: 29 candidates, each kept only if its targets are
        /// all present.
        /// </summary>
        private void AddSamplerConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            for (int i = 0; i < 8; i++)
            {
                AddConverterIfCorresponding(
                    new DDKtoUC_SamplerNeedleStroke(deviceUID,false,"",i),
                    idsForSymbolStep,
                    converters);
            }
            foreach (var pumpName in new string[]{"A","B","C","D"})
            {
                for (int i = 0; i < 5; i++)
                {
                    AddConverterIfCorresponding(
                        new DDKtoUC_SamplerNeedleStroke(deviceUID, true,pumpName, i),
                        idsForSymbolStep,
                        converters);
                }
            }

            AddConverterIfCorresponding(
                new DDKtoUC_SamplerRinseSequence(deviceUID),
                idsForSymbolStep,
                converters);
        }

        /// <summary>
        /// These three converters are added directly without AddConverterIfCorresponding, so they
        /// are present whatever idsForSymbolStep contains; the parameter is not read here.
        /// </summary>
        private void AddPDAConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters)
        {
            converters.Add(
                new DDKtoUC_PDAAcquisition(deviceSettings));
            converters.Add(
                new DDKtoUC_PDAStep(deviceSettings));
            converters.Add(
                new DDKtoUC_PDAResponse(deviceSettings));
        }

        /// <summary>
        /// Port "A" selects the UVA polarity path; any other value, including the "" returned when
        /// the port cannot be read, selects UVB.
        /// </summary>
        private void AddUVConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters,string port)
        {
            if (port == "A")
            {
                AddConverterIfCorresponding(
                    new DDKtoUC_DetPolarityTime(
                        deviceSettings,
                        "@UCTime.TimeProgram.TimeProgramData.UVA_Command.Polarity"),
                    idsForSymbolStep,
                    converters);
            }
            else
            {
                AddConverterIfCorresponding(
                    new DDKtoUC_DetPolarityTime(
                        deviceSettings,
                        "@UCTime.TimeProgram.TimeProgramData.UVB_Command.Polarity"),
                    idsForSymbolStep,
                    converters);
            }
        }

        /// <summary>
        /// The recycle threshold converter is tried first, then the RIDA or RIDB polarity
        /// converter, chosen by port as in the UV case.
        /// </summary>
        private void AddRIDConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters, string port)
        {
            AddConverterIfCorresponding(
                new DDKtoUC_RIDRecycleThresholdLevel(
                    deviceSettings), 
                    idsForSymbolStep,
                    converters);
            if (port == "A")
            {
                AddConverterIfCorresponding(
                    new DDKtoUC_DetPolarityTime(
                        deviceSettings,
                        "@UCTime.TimeProgram.TimeProgramData.RIDA_Command.Polarity"),
                    idsForSymbolStep,
                    converters);
            }
            else
            {
                AddConverterIfCorresponding(
                    new DDKtoUC_DetPolarityTime(
                        deviceSettings,
                        "@UCTime.TimeProgram.TimeProgramData.RIDB_Command.Polarity"),
                    idsForSymbolStep,
                    converters);
            }
        }

        /// <summary>
        /// Formats the command ID for the given port and for ports A to D, then removes every
        /// ChangeIDConverter whose ResultID contains the ID of any other port. Converters of other
        /// types are left in place. For example, format "TimeProgram.TimeProgramData.UV{0}_Command"
        /// with port "B" removes those matching UVA_Command, UVC_Command and UVD_Command.
        /// </summary>
        private void RemoveDifferentPortConverters(
            List<IPropertyConverter> converters,
            string port,
            string format)
        {
            // A null or empty port means the port is unknown, so nothing is removed and every
            // port's converters stay.
            if(string.IsNullOrEmpty(port))
            {
                return;
            }

            var target = string.Format(format, port);

            var all = new List<string>
                          {
                              string.Format(format,"A"),
                              string.Format(format,"B"),
                              string.Format(format,"C"),
                              string.Format(format,"D"),
                          };

            // If port is not A to D, nothing is removed from all, so the converters for all four
            // ports are pruned.
            all.Remove(target);

            foreach (var remove in all)
            {
                // The match is a substring Contains, so any ResultID that embeds the other port's
                // command ID is removed.
                converters.RemoveAll(
                    x =>
                    x is ChangeIDConverter &&
                    ((ChangeIDConverter)x).ResultID.Contains(remove));
            }

        }

        /// <summary>
        /// Returns the ModulePort config value, or "" when the config interface, the resources or a
        /// string value is unavailable. It uses an as cast, so a non-string value also gives ""
        /// rather than throwing.
        /// </summary>
        private string GetPortString(IDeviceSettings deviceSettings)
        {
            IUCConfigIFBase configIF =
                new UCCreator(_packageKey).CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            if (configIF == null) return "";

            configIF.SetConfigSettings(deviceSettings.CBMConfiguration);

            var provider = configIF as IUCResourcesProvider;
            if (provider == null) return "";

            IUCResources resources;
            provider.GetResourceInterface("config", out resources);
            if (resources == null) return "";

            IUCKeyValue val;
            resources.GetResourceProperty(
                "ModulePort",
                out val);
            var modulePortString = val as IUCKeyValueString;
            if (modulePortString == null) return "";

            return modulePortString.Value;
        }

        /// <summary>
        /// A SUBCONB module gets no solenoid valve converters. For other modules the valve model
        /// may be null when unreadable, and it is still passed to both converters.
        /// </summary>
        private void AddSubconConverterDDKtoUC(
            IDeviceSettings deviceSettings,
            List<string> idsForSymbolStep,
            List<IPropertyConverter> converters)
        {
            if (deviceSettings.ModuleID.ToEnum(ModuleID.Unknown) == ModuleID.SUBCONB)
                return;

            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            var subconValveType = GetSubconValveType(deviceSettings);
            AddConverterIfCorresponding(
                new DDKtoUC_SubconSolenoidValve(deviceUID, subconValveType, false),
                idsForSymbolStep,
                converters);

            AddConverterIfCorresponding(
                new DDKtoUC_SubconSolenoidValve(deviceUID, subconValveType, true),
                idsForSymbolStep,
                converters);
        }

        /// <summary>
        /// Follows the same lookup chain as GetValveType but reads "SolenoidValve_Model"; it
        /// returns null at whichever step fails.
        /// </summary>
        private string GetSubconValveType(IDeviceSettings deviceSettings)
        {
            IUCConfigIFBase configIF =
                new UCCreator(_packageKey).CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            if (configIF == null) return null;

            configIF.SetConfigSettings(deviceSettings.CBMConfiguration);

            var provider = configIF as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resources;
            provider.GetResourceInterface("config", out resources);
            if (resources == null) return null;

            var keyName = "SolenoidValve_Model";

            IUCKeyValue val;
            resources.GetResourceProperty(keyName, out val);
            if (val == null) return null;

            var valveType = ((IUCKeyValueString)val).Value;

            return valveType;
        }

        /// <summary>
        /// For a SUBCON module, only ChangeIDConverters whose ResultID contains "SubconB_Command"
        /// are removed. Every other module ID, including Unknown, falls through to the two removals
        /// below. The DegassingUnit.Mode removal matches on ConverterID for converters of any type,
        /// while the SubconA_Command removal applies only to ChangeIDConverters.
        /// </summary>
        private void RemoveSubconConverter(IDeviceSettings deviceSettings, List<IPropertyConverter> converters)
        {
            var moduleID = deviceSettings.ModuleID.ToEnum(ModuleID.Unknown);
            if (moduleID == ModuleID.SUBCON)
            {
                //remove SubconB(SubconC) command
                converters.RemoveAll(
                    x =>
                    x is ChangeIDConverter &&
                    ((ChangeIDConverter)x).ResultID.Contains("SubconB_Command"));
                // The early return keeps the degassing unit converters and the SubconA commands
                // for the SUBCON module.
                return;
            }

            //remove degasing unit(use SubconA degasing unit)
            converters.RemoveAll(x =>
                                 x.ConverterID.Contains("DegassingUnit.Mode"));

            //remove SubconA command
            converters.RemoveAll(
                    x =>
                    x is ChangeIDConverter &&
                    ((ChangeIDConverter)x).ResultID.Contains("SubconA_Command"));

        }

        /// <summary>
        /// Produces the converters for the UC-to-DDK direction, taking the unit from
        /// deviceSettings.UnitID directly. This direction does no port-based or subcon pruning, so
        /// UV and RID keep both their A and B polarity converters when the IDs match. AD has a case
        /// here, while OVEN and unlisted units get only the map-built converters.
        /// </summary>
        public ConverterCollection CreateUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            IUCProcessIFBase processIF)
        {
            // As in CreateDDKtoUC, the unit-specific converters are appended to the map-built
            // list.
            List<IPropertyConverter> converter =
                _mapConverterFactory.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, processIF);

            var unitID = deviceSettings.UnitID.ToEnum(UnitID.Unknown);
            switch (unitID)
            {
                case UnitID.SYSCON:
                    AddSysconConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.PUMP:
                    AddPumpConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.SAMPLER:
                    AddSamplerConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.PDA:
                    AddPDAConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.UVD:
                    AddUVConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.FLD:
                    AddFLDConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.RID:
                    AddRIConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.AD:
                    AddADConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;

                case UnitID.SUBCON:
                    AddSubconConvertersUCtoDDK(deviceSettings, idsForKeyValue, converter);
                    break;
            }

            return new ConverterCollection(converter);
        }

        /// <summary>
        /// Mirrors AddSysconConvertersDDKtoUC, filtered against the key-value IDs.
        /// </summary>
        private void AddSysconConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            AddConverterIfCorresponding(
                new UCtoDDK_SysconTimeProgramStop(deviceUID),
                idsForKeyValue,
                converters);
        }

        /// <summary>
        /// Tries the same candidate set as AddPumpConvertersDDKtoUC with the name pairs reversed,
        /// so UC "Flow" maps to DDK "Flow.Nominal".
        /// </summary>
        private void AddPumpConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpFlowInitial(
                    "Flow",
                    deviceUID,
                    "Flow",
                    "Flow.Nominal"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpFlowInitial(
                    "PercentB",
                    deviceUID,
                    "PercentB",
                    "%B.Value"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpFlowInitial(
                    "PercentC",
                    deviceUID,
                    "PercentC",
                    "%C.Value"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpFlowInitial(
                    "PercentD",
                    deviceUID,
                    "PercentD",
                    "%D.Value"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpFlowProgramStop(deviceUID),
                idsForKeyValue,
                converters);

            // The same 3 × 4 grid of compress converters as the DDK-to-UC direction.
            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "A","A"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "A", "B"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "A", "C"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "A", "D"),
                idsForKeyValue,
                converters);


            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "B", "A"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "B", "B"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "B", "C"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "B", "D"),
                idsForKeyValue,
                converters);


            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "C", "A"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "C", "B"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "C", "C"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_PumpCompress(deviceUID, "C", "D"),
                idsForKeyValue,
                converters);

            // Runs the same config-driven valve lookup as the DDK-to-UC direction, so LPGE mode or
            // missing values add no solvent converters.
            CreateValveConverterUCtoDDK(deviceSettings, idsForKeyValue, converters);
        }

        /// <summary>
        /// Mirrors CreateValveConverterDDKtoUC, with two UC-to-DDK solvent converters per map entry
        /// and the order letter from NumToAlpha(index + 1).
        /// </summary>
        private void CreateValveConverterUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            Dictionary<string, string> valveTypeMap = GetValveTypeMap(deviceSettings);

            if (valveTypeMap == null) return;

            for (int index = 0; index < valveTypeMap.Count ; index++)
            {
                var order = AlphaNumConverter.NumToAlpha(index + 1);
                AddConverterIfCorresponding(
                    new UCtoDDK_PumpSolvent(
                        deviceUID,
                        order,
                        valveTypeMap.ElementAt(index).Key,
                        valveTypeMap.ElementAt(index).Value,
                        false),
                    idsForKeyValue,
                    converters);

                AddConverterIfCorresponding(
                    new UCtoDDK_PumpSolvent(
                        deviceUID,
                        order,
                        valveTypeMap.ElementAt(index).Key,
                        valveTypeMap.ElementAt(index).Value,
                        true),
                    idsForKeyValue,
                    converters);
            }
        }

        /// <summary>
        /// Tries the inject converter first, then the same 8 + 20 needle stroke candidates and the
        /// rinse sequence converter as the DDK-to-UC direction.
        /// </summary>
        private void AddSamplerConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            AddConverterIfCorresponding(
                new UCtoDDK_SamplerInject(deviceUID),
                idsForKeyValue,
                converters);

            for (int i = 0; i < 8; i++)
            {
                AddConverterIfCorresponding(
                    new UCtoDDK_SamplerNeedleStroke(deviceUID, false, "", i),
                    idsForKeyValue,
                    converters);
            }
            foreach (var pumpName in new string[] { "A", "B", "C", "D" })
            {
                for (int i = 0; i < 5; i++)
                {
                    AddConverterIfCorresponding(
                        new UCtoDDK_SamplerNeedleStroke(deviceUID, true, pumpName, i),
                        idsForKeyValue,
                        converters);
                }
            }

            AddConverterIfCorresponding(
                new UCtoDDK_SamplerRinseSequence(deviceUID),
                idsForKeyValue,
                converters);
        }

        /// <summary>
        /// Unlike the DDK-to-UC direction, the PDA converters here are filtered through
        /// AddConverterIfCorresponding; the acquisition converter is built with the flag false.
        /// </summary>
        private void AddPDAConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            AddConverterIfCorresponding(
                new UCtoDDK_PDAAcquisition(deviceSettings,false),
                idsForKeyValue,
                converters);
            AddConverterIfCorresponding(
                new UCtoDDK_PDAStep(deviceSettings),
                idsForKeyValue,
                converters);
            AddConverterIfCorresponding(
                new UCtoDDK_PDAResponse(deviceSettings),
                idsForKeyValue,
                converters);
        }

        /// <summary>
        /// Tries the acquisition converter with 2 and "Signal{0}", then both polarity converters.
        /// The port is not read, so UVA and UVB are both kept when their targets are present.
        /// </summary>
        private void AddUVConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            AddConverterIfCorresponding(
                new UCtoDDK_DetAcquisition(
                    deviceSettings,
                    2,
                    "Signal{0}"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_DetPolarityTime(
                    deviceSettings,
                    "@UCTime.TimeProgram.TimeProgramData.UVA_Command.Polarity"),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_DetPolarityTime(
                    deviceSettings,
                    "@UCTime.TimeProgram.TimeProgramData.UVB_Command.Polarity"),
                idsForKeyValue,
                converters);
        }

        /// <summary>
        /// Only the acquisition converter is tried for FLD, with 4 and "Signal{0}"; FLD has no
        /// polarity converter in either direction.
        /// </summary>
        private void AddFLDConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            AddConverterIfCorresponding(
                new UCtoDDK_DetAcquisition(
                    deviceSettings,
                    4,
                    "Signal{0}"), 
                        idsForKeyValue,
                        converters);

        }

        /// <summary>
        /// Tries the acquisition converter with 1 and "Signal{0}", the recycle threshold converter,
        /// and both RIDA and RIDB polarity converters without regard to port.
        /// </summary>
        private void AddRIConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            AddConverterIfCorresponding(
                new UCtoDDK_DetAcquisition(
                    deviceSettings,
                    1,
                    "Signal{0}"),
                    idsForKeyValue,
                    converters);

            AddConverterIfCorresponding(
                new UCtoDDK_RIDRecycleThresholdLevel(
                    deviceSettings), 
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_DetPolarityTime(
                    deviceSettings,
                    "@UCTime.TimeProgram.TimeProgramData.RIDA_Command.Polarity"),
                    idsForKeyValue,
                    converters);
            AddConverterIfCorresponding(
                new UCtoDDK_DetPolarityTime(
                    deviceSettings,
                    "@UCTime.TimeProgram.TimeProgramData.RIDB_Command.Polarity"),
                    idsForKeyValue,
                    converters);
        }

        /// <summary>
        /// The only acquisition call whose name has no {0} placeholder: "Signal".
        /// </summary>
        private void AddADConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            AddConverterIfCorresponding(
                new UCtoDDK_DetAcquisition(
                    deviceSettings,
                    1,
                    "Signal"),
                    idsForKeyValue,
                    converters);
        }

        /// <summary>
        /// Mirrors AddSubconConverterDDKtoUC: a SUBCONB module gets nothing. Otherwise the two
        /// solenoid valve converters are tried with the model read from the config, which may be
        /// null.
        /// </summary>
        private void AddSubconConvertersUCtoDDK(
            IDeviceSettings deviceSettings,
            List<string> idsForKeyValue,
            List<IPropertyConverter> converters)
        {
            if (deviceSettings.ModuleID.ToEnum(ModuleID.Unknown) == ModuleID.SUBCONB)
                return;

            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            var subconValveType = GetSubconValveType(deviceSettings);

            AddConverterIfCorresponding(
                new UCtoDDK_SubconSolenoidValve(deviceUID, subconValveType, false),
                idsForKeyValue,
                converters);

            AddConverterIfCorresponding(
                new UCtoDDK_SubconSolenoidValve(deviceUID, subconValveType, true),
                idsForKeyValue,
                converters);
        }
    }
}
