/*
 * Builds the four injection port configurations of the Z instrument from values read out of the
 * parsed instrument, config, file0 and dataset files. Each value is fetched by turning a
 * four-letter command string into an ID with CommandParameterIDProvider and asking the right file
 * for it. All per-port lists are indexed 0 to 3 in port order, so position x in every list belongs
 * to the same port. The heater port and the flow type of each port together choose the injector
 * type. A final pass uses DAFCDualModeCommandProvider on the filled list to read a dual mode for
 * the ports it accepts.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    partial class InstrumentZ: IDirectCommand,IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck, IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        #region POST_PARSE_METHODS

        /// <summary>
        /// Returns a list of exactly four entries, in InjNo order. heaters must cover every heater
        /// index reached below, and GetAIJxValuesFromGC must return at least four entries, or
        /// indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private List<GCZInjectionPortConfig> GetInjectionPortsFromInstrument(FileWithHeaderReadData instFile,
            FileWithHeaderReadData confgFile, FileWithHeaderReadData file0File, FileWithHeaderReadData dsetFile, List<GCZHeaterConfig> heaters, Dictionary<FlowIFSlotNoInternal,FlowUnitType> dictFlowSlotToType)
        {
            // Reused for every lookup; each loop overwrites it before use.
            ushort command_id = 0; 

            // Fixes the port count; every command array below has four entries to match, except
            // the two helium purifiers.
            int maxInj = 4;

            List<GCZInjectionPortConfig> inj_port_configs = new List<GCZInjectionPortConfig>();

            for (int i = 0; i < maxInj; i++)
            {
                GCZInjectionPortConfig port = new GCZInjectionPortConfig();
                // Enum.ToObject maps position 0 to the InjNo with underlying value 1, and so on;
                // no check is made that the value is defined.
                port.InjNo = (InjNo)Enum.ToObject(typeof(InjNo), i + 1);
                inj_port_configs.Add(port);
            }

            #region GET ALL CONFIGURATION VLAUES FROM INSTRUMENT FILE

            List<FlowIFSlotNoInternal> flow_slots = new List<FlowIFSlotNoInternal>();

            String[] flow_commands = {
                "CNC1",
                "CNC2",
                "CNC3",
                "CNC4",
            };
            List<String> list_flow_commands = new List<String>(flow_commands);

            foreach (String flow_command in list_flow_commands)
            {
                // Flow slots are read from the instrument file with the Monit command type, while
                // every other value uses GetSet.
                command_id = CommandParameterIDProvider.CommandToID(flow_command, ECommandType.Monit);
                flow_slots.Add(
                    instFile.GetValue<FlowIFSlotNoInternal>(command_id));
            }


            // One heater port flag per injector, read at positions 0 to 3 in the assignment loop.
            List<HeaterPortFlgs> heater_port_flgs =
              this.GetAIJxValuesFromGC(instFile);

            #endregion


            #region GET ALL CONFIGURATION VLAUES FROM CONFIG FILE

            // Carrier gases come from file0File, not the config file.
            List<CarGasType> carrier_gases = new List<CarGasType>();
            String[] carrier_commands = {
                                        "CAG1",
                                        "CAG2",
                                        "CAG3",
                                        "CAG4"};
            List<String> list_car_commands = new List<string>(carrier_commands);

            foreach (String car_command in list_car_commands)
            {
                command_id = CommandParameterIDProvider.CommandToID(car_command, ECommandType.GetSet);
                carrier_gases.Add(
                    file0File.GetValue<CarGasType>(command_id));
            }


            // Primary pressure per port from the config file.
            List<PrimaryPressure> pcs = new List<PrimaryPressure>();
            String[] pcs_commands = {
                                        "PRPR",
                                        "PRP2",
                                        "PRP3",
                                        "PRP4"};
            List<String> list_pcs_commands = new List<String>(pcs_commands);
            foreach (String pcs_command in list_pcs_commands)
            {
                command_id = CommandParameterIDProvider.CommandToID(pcs_command, ECommandType.GetSet);
                pcs.Add(
                    confgFile.GetValue<PrimaryPressure>(command_id));
            }


            // Backflush time per port, kept as float and copied unchanged to BackFlushTime.
            List<float> backFlushes = new List<float>();
            String[] backflush_commands = {
                                        "PRA1",
                                        "PRA2",
                                        "PRA3",
                                        "PRA4"};
            List<String> list_backflush_commands = new List<string>(backflush_commands);
            foreach (String backflush_command in list_backflush_commands)
            {
                command_id = CommandParameterIDProvider.CommandToID(backflush_command, ECommandType.GetSet);
                backFlushes.Add(
                    confgFile.GetValue<float>(command_id));
            }

            // Only two purifiers exist; each holds an HPC value naming the injector it serves.
            List<HPC> hepurfiiers = new List<HPC>();
            String[] hepurfiier_commands = {
                                        "HPC1",
                                        "HPC2"};
            List<String> list_hepurfiier_commands = new List<string>(hepurfiier_commands);
            foreach (String hepurfiier_command in list_hepurfiier_commands)
            {
                command_id = CommandParameterIDProvider.CommandToID(hepurfiier_command, ECommandType.GetSet);
                hepurfiiers.Add(
                    confgFile.GetValue<HPC>(command_id));
            }

            // Keys are fixed and distinct, so Add cannot throw here.
            Dictionary<HPPort, HPC> dicHePurfiierss = new Dictionary<HPPort, HPC>();
            dicHePurfiierss.Add(HPPort.HP_1, hepurfiiers[0]);
            dicHePurfiierss.Add(HPPort.HP_2, hepurfiiers[1]);

            #endregion

            #region GET ALL CONFIGURATION VLAUES FROM DATASET FILE

            // Septum and insert usage counts both come from the dataset file.
            List<short> septum_counts = new List<short>();
            String[] septum_cmds = {
                                        "ANLT",
                                        "ALT2",
                                        "ALT3",
                                        "ALT4"};
            List<String> list_septum_cmds = new List<string>(septum_cmds);
            foreach (String septum_cmd in list_septum_cmds)
            {
                command_id = CommandParameterIDProvider.CommandToID(septum_cmd, ECommandType.GetSet);
                septum_counts.Add(
                    dsetFile.GetValue<short>(command_id));
            }


            List<short> insert_counts = new List<short>();
            String[] insert_cmds = {
                                        "ALL1",
                                        "ALL2",
                                        "ALL3",
                                        "ALL4"};
            List<String> list_insert_cmds = new List<string>(insert_cmds);
            foreach (String insert_cmd in list_insert_cmds)
            {
                command_id = CommandParameterIDProvider.CommandToID(insert_cmd, ECommandType.GetSet);
                insert_counts.Add(
                    dsetFile.GetValue<short>(command_id));
            }


            #region GET INJECTOR NAMES

            // These names are used only for ports with no dedicated heater; otherwise the heater's
            // own name wins.
            List<String> names = new List<String>();
            String[] name_commands = {
                                        "CA1$",
                                        "CA2$",
                                        "CA3$",
                                        "CA4$"};
            List<String> list_name_commands = new List<string>(name_commands);
            foreach (String name_command in list_name_commands)
            {
                command_id = CommandParameterIDProvider.CommandToID(name_command, ECommandType.GetSet);
                names.Add(
                    confgFile.GetStringValue(command_id));
            }

            #endregion

            #endregion

            #region SET ALL VALUES TO DATAOBJECT


            for (int x = 0; x < maxInj; x++)
            {

                HeaterPortFlgs aijx_port_direction = heater_port_flgs[x];
                // Converts the flag value into the HeaterPort that decides below whether heater
                // data applies.
                HeaterPort port = NCBMTools.HeaterPortFlgsToHeaterPort(aijx_port_direction);
                inj_port_configs[x].HeaterPort = port;

                // No heater or the oven means the port has no heater of its own, so heater fields
                // get zero or None defaults.
                if ((port == HeaterPort.None) || (port == HeaterPort.Oven))
                {
                    inj_port_configs[x].HeaterUnitType = HeaterType.None;
                    inj_port_configs[x].HeaterMaxTemp = 0;
                    inj_port_configs[x].Position = 0;
                    inj_port_configs[x].Name = names[x];
                }
                else
                {
                    // Offsets from INJ1 to index the heaters list. For example, a port two values
                    // above INJ1 reads heaters[2].
                    int heaterindex = (int)port - (int)HeaterPort.INJ1;

                    inj_port_configs[x].HeaterUnitType = heaters[heaterindex].UnitType;
                    inj_port_configs[x].HeaterMaxTemp = heaters[heaterindex].MaxTemp;
                    inj_port_configs[x].Position = heaters[heaterindex].Position;
                    inj_port_configs[x].Name = heaters[heaterindex].Name;
                }

                FlowIFSlotNoInternal flow_slot = flow_slots[x];
                FlowUnitType flowType = FlowUnitType.None;
                // A slot missing from the dictionary leaves FlowUnitType.None, so the port is
                // treated as having no flow unit.
                if (dictFlowSlotToType.ContainsKey(flow_slot))
                {
                    flowType = dictFlowSlotToType[flow_slot];
                }

                inj_port_configs[x].FlowType = flowType;
                // FlowSlot is stored in external numbering even when no flow unit is found.
                inj_port_configs[x].FlowSlot = NCBMTools.FlowIFSlotNoInternalToFlowIFSlotNoExternal(flow_slot);

                if (flowType != FlowUnitType.None)
                {
                    // FlowPort is set only when a flow unit exists, as the CARPort with value x+1;
                    // otherwise it keeps its default.
                    inj_port_configs[x].FlowPort = (CARPort)Enum.ToObject(typeof(CARPort), x + 1);

                }

                //item.InjType
                if ((inj_port_configs[x].FlowType == FlowUnitType.None) && (inj_port_configs[x].HeaterUnitType == HeaterType.None))
                {
                    // Neither flow unit nor heater gives OTHER.
                    inj_port_configs[x].InjType = Inj_ID.OTHER;
                }
                else if ((inj_port_configs[x].FlowType != FlowUnitType.None) && (inj_port_configs[x].HeaterUnitType == HeaterType.None))
                {
                    inj_port_configs[x].InjType = Inj_ID.FLCN_ONLY;

                    // A DAFC port directly after another DAFC port becomes OTHER. The earlier port
                    // is already final because the loop runs upward. For example, if ports 1, 2
                    // and 3 are all heaterless DAFC, port 1 stays FLCN_ONLY and ports 2 and 3
                    // become OTHER.
                    if ((inj_port_configs[x].FlowType == FlowUnitType.DAFC)
                        && (1 <= x) && (x <= 3)
                        && (inj_port_configs[x - 1].FlowType == FlowUnitType.DAFC))
                    {
                        inj_port_configs[x].InjType = Inj_ID.OTHER;
                    }
                }
                else
                {
                    // Reached whenever a heater type is set, with or without a flow unit; heater
                    // types not listed fall back to OTHER.
                    Inj_ID inj_id = Inj_ID.OTHER;
                    switch (inj_port_configs[x].HeaterUnitType)
                    {
                        case HeaterType.SPL: inj_id = Inj_ID.SPL; break;
                        case HeaterType.PREINJ_TOP: inj_id = Inj_ID.PCUTINJ; break;
                        case HeaterType.OCI: inj_id = Inj_ID.OCI; break;
                        case HeaterType.SINJ: inj_id = Inj_ID.SINJ; break;
                        case HeaterType.WBI: inj_id = Inj_ID.WBI; break;
                        case HeaterType.DINJ: inj_id = Inj_ID.DINJ; break;
                        case HeaterType.PTV: inj_id = Inj_ID.PTV; break;
                        default: inj_id = Inj_ID.OTHER; break;
                    }

                    inj_port_configs[x].InjType = inj_id;
                }
                ////END of item.InjType

                inj_port_configs[x].CarrierGasType = carrier_gases[x];

                // A DAFC port at positions 0 to 2 takes its reference gas from the next port's
                // carrier gas. The last port has no next port, so its CarrierGasTypeR and
                // RefGasType keep their defaults.
                if ((inj_port_configs[x].FlowType == FlowUnitType.DAFC) && (0 <= x) && (x < 3))
                {
                    inj_port_configs[x].CarrierGasTypeR = carrier_gases[x + 1];
                    inj_port_configs[x].RefGasType = carrier_gases[x+1];
                }

                inj_port_configs[x].PrimPress =  pcs[x];

                inj_port_configs[x].BackFlushTime = backFlushes[x];

                // Matches the purifier whose HPC value is x+1, meaning the purifier assigned to
                // this injector. If both name the same injector, the first one enumerated is kept.
                // If none matches, HePurifier is left unset.
                foreach (KeyValuePair<HPPort,HPC> pair in dicHePurfiierss)
                {
                    if( pair.Value == (HPC)Enum.ToObject(typeof(HPC), x+1))
                    {
                        inj_port_configs[x].HePurifier = pair.Key;
                        break;
                    }

                }

                // Counts are copied as read, with no range check.
                inj_port_configs[x].SeptumUsedCounts = septum_counts[x];
                inj_port_configs[x].InsertUsedCounts = insert_counts[x];
            }

            // The provider receives the fully populated list, so any field it reads already holds
            // its final value.
            DAFCDualModeCommandProvider provider = new DAFCDualModeCommandProvider(inj_port_configs);
            for (int i = 0; i < inj_port_configs.Count; i++)
            {
                // Ports the provider rejects keep the default Mode.
                if (provider.IsValid(inj_port_configs[i].InjNo))
                {
                    {
                        String strcmd = provider.GetDualModeCommand(inj_port_configs[i].InjNo);
                        command_id = CommandParameterIDProvider.CommandToID(strcmd, ECommandType.GetSet);
                        // The dual mode command string depends on the port, and its value is read
                        // from file0File like the carrier gases.
                        inj_port_configs[i].Mode = file0File.GetValue<DualMode>(command_id);
                    }
                }
            }



            #endregion

            // Ports are returned in the order they were created, so list index x is InjNo x+1.
            return inj_port_configs;
        }
        #endregion
    }
}
