/*
 * Turns parameter files read from the instrument into configuration objects for the auxiliary
 * pressure and flow controllers, the AFT units and each analysis line. Every value is fetched by
 * turning a command string into a parameter ID with CommandParameterIDProvider and reading it from
 * one of the given files. Names come from the config file, slot and AAN assignments from the
 * instrument monitor file, and gas types and bit flags from file0. The lists are filled in a fixed
 * port order, so index i in every list refers to the same unit, and a final loop combines them.
 * Line items pack each unit as a UInt32 with its type in the upper 16 bits and its number in the
 * lower bits.
 */
using System;
using System.Collections.Generic;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    partial class InstrumentZ
    {
        #region 
        /// <summary>
        /// Returns 18 configs, one per auxiliary port. A port named by any of AAN1 to AAN4 is
        /// marked for AFT use and forced to Press, whatever its OPF bit says. UnitType is set only
        /// when the port has a slot and that slot's internal number is in dictFlowSlotToType;
        /// otherwise it keeps its default.
        /// </summary>
        private List<GCZAPCConfig> GetAuxAPCFlowsFromInstrument(FileWithHeaderReadData instFile, FileWithHeaderReadData confgFile, FileWithHeaderReadData file0File, Dictionary<FlowIFSlotNoInternal, FlowUnitType> dictFlowSlotToType)
        {
            ushort cmdID = 0;
            // Every per-port command list below has 18 entries, and the final loop indexes them
            // all with this count.
            int flowAuxMax = 18;

            List<GCZAPCConfig> retConfigList = new List<GCZAPCConfig>();

            for (int i = 0; i < flowAuxMax; i++)
            {
                GCZAPCConfig newConfig = new GCZAPCConfig();
                // Index i maps to enum value i + 1, so index 0 is port 1 and index 17 is port 18.
                newConfig.Port = (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), i + 1);
                retConfigList.Add(newConfig);
            }

            // Suffixes run 1 to 9 and then A to I, giving the same port order as the slot and gas
            // lists.
            List<string> nameCommandList = new List<string>()
            {"AP1$", "AP2$", "AP3$", "AP4$", "AP5$",
             "AP6$", "AP7$", "AP8$", "AP9$", "APA$",
             "APB$", "APC$", "APD$", "APE$", "APF$",
             "APG$", "APH$", "API$" };

            List<string> confgNameList = new List<string>();
            foreach (string nameCommand in nameCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(nameCommand, ECommandType.GetSet);
                confgNameList.Add(confgFile.GetStringValue(cmdID));
            }

            List<string> slotCommandList = new List<string>()
            { "CNA1", "CNA2", "CNA3", "CNA4", "CNA5",
              "CNA6", "CNA7", "CNA8", "CNA9", "CNAA",
              "CNAB", "CNAC", "CNAD", "CNAE", "CNAF",
              "CNAG", "CNAH", "CNAI" };
            List<FlowIFVirtualPort> slotList = new List<FlowIFVirtualPort>();
            foreach (string slotCommand in slotCommandList)
            {
                // Slot assignments are read as monitor values from the instrument file, not as
                // settings.
                cmdID = CommandParameterIDProvider.CommandToID(slotCommand, ECommandType.Monit);
                slotList.Add(instFile.GetValue<FlowIFVirtualPort>(cmdID));
            }
            List<string> gasTypeCommandList = new List<string>()
            { "APG1", "APG2", "APG3", "APG4", "APG5",
              "APG6", "APG7", "APG8", "APG9", "APGA",
              "APGB", "APGC", "APGD", "APGE", "APGF",
              "APGG", "APGH", "APGI" };
            List<CarGasType> gasList = new List<CarGasType>();
            foreach (string gasTypeCommand in gasTypeCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(gasTypeCommand, ECommandType.GetSet);
                gasList.Add(file0File.GetValue<CarGasType>(cmdID));
            }

            List<AuxAPCControlMode> controlModeList = new List<AuxAPCControlMode>();

            // OPF1 has one bit per port for ports 1 to 16: a set bit i makes port i + 1 Flow and a
            // clear bit makes it Press. For example, value 5 (bits 0 and 2) makes ports 1 and 3
            // Flow.
            cmdID = CommandParameterIDProvider.CommandToID("OPF1", ECommandType.GetSet);
            int tmpValue = file0File.GetValue<int>(cmdID);
            int flagBit = 1;
            for (int i = 0; i < 16; i++)
            {
                AuxAPCControlMode tmpApcType = AuxAPCControlMode.Press;
                flagBit = 1;
                flagBit <<= i;
                if ((tmpValue & flagBit) != 0)
                {
                    tmpApcType = AuxAPCControlMode.Flow;
                }
                controlModeList.Add(tmpApcType);
            }

            // OPF2 covers ports 17 and 18 in bits 0 and 1. They are appended after the 16 entries
            // from OPF1, so controlModeList reaches 18 entries in port order.
            cmdID = CommandParameterIDProvider.CommandToID("OPF2", ECommandType.GetSet);
            tmpValue = file0File.GetValue<int>(cmdID);
            for (int i = 0; i < 2; i++)
            {
                AuxAPCControlMode tmpApcType = AuxAPCControlMode.Press;
                flagBit = 1;
                flagBit <<= i;
                if ((tmpValue & flagBit) != 0)
                {
                    tmpApcType = AuxAPCControlMode.Flow;
                }
                controlModeList.Add(tmpApcType);
            }

            // Used only as a set of the ports named by AAN1 to AAN4.
            Dictionary<FlowPort_General, FlowPort_General> dictAPC = new Dictionary<FlowPort_General, FlowPort_General>();

            List<string> apcCommandList = new List<string>()
            { "AAN1", "AAN2", "AAN3", "AAN4" };
            foreach (string apcCommand in apcCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(apcCommand, ECommandType.Monit);
                FlowPort_General apcPort = instFile.GetValue<FlowPort_General>(cmdID);
                // Several AAN values can name the same port, and Dictionary.Add would throw on a
                // repeated key.
                if (!dictAPC.ContainsKey(apcPort))
                {
                    dictAPC.Add(apcPort, apcPort);
                }
            }

            for (int i = 0; i < flowAuxMax; i++)
            {
                retConfigList[i].Name = confgNameList[i];

                FlowIFVirtualPort tmpSlot = slotList[i];
                retConfigList[i].Slot = tmpSlot;
                // For a None slot the UnitType is skipped. Other slots are converted to the
                // internal slot number that the dictionary uses as its key.
                if (tmpSlot != FlowIFVirtualPort.None)
                {
                    FlowIFSlotNoInternal slotNo = NCBMTools.VirtualSlotToInternalSlotNo(tmpSlot);
                    if (dictFlowSlotToType.ContainsKey(slotNo))
                    {
                        retConfigList[i].UnitType = dictFlowSlotToType[slotNo];
                    }
                }

                retConfigList[i].GasType = gasList[i];
                retConfigList[i].ControlMode = controlModeList[i];

                // This check runs after ControlMode is copied, so the AFT marking overrides the
                // OPF bit.
                if (dictAPC.ContainsKey(retConfigList[i].Port))
                {
                    retConfigList[i].ForUse = AddFlowUseType.AFT;
                    retConfigList[i].ControlMode = AuxAPCControlMode.Press;
                }
            }


            return retConfigList;
        }

        /// <summary>
        /// Returns four AFT configs. Entry i takes its name from AF{i+1}$ in the config file, and
        /// its type from AF{i+1}T and its APC port from AAN{i+1}, both in the instrument file. The
        /// AAN values are the same ones the auxiliary port method reads, but here each is kept with
        /// its own AFT.
        /// </summary>
        private List<GCZAFTConfig> GetAFTsFromInstrument(FileWithHeaderReadData instFile, FileWithHeaderReadData confgFile, FileWithHeaderReadData file0File)
        {
            int aftCount = 4;
            List<GCZAFTConfig> ret = new List<GCZAFTConfig>();

            for (int i = 0; i < aftCount; i++)
            {
                GCZAFTConfig tmpConfig = new GCZAFTConfig();
                ret.Add(tmpConfig);
            }

            ushort cmdID = 0;
            List<string> afNameCommandList = new List<string>
            {"AF1$", "AF2$", "AF3$", "AF4$"};
            List<string> afNameList = new List<string>();
            foreach (string aoc1FT in afNameCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(aoc1FT, ECommandType.GetSet);
                afNameList.Add(confgFile.GetStringValue(cmdID));
            }

            List<string> afCommandList = new List<string>
            { "AF1T", "AF2T", "AF3T", "AF4T" };
            List<AFTType> aftTypeList = new List<AFTType>();
            foreach (string aoc1FT in afCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(aoc1FT, ECommandType.Monit);
                aftTypeList.Add(instFile.GetValue<AFTType>(cmdID));
            }
            List<string> monitCommandList = new List<string>() { "AAN1", "AAN2", "AAN3", "AAN4" };
            List<FlowPort_General> apcPortList = new List<FlowPort_General>();
            foreach (string command in monitCommandList)
            {
                cmdID = CommandParameterIDProvider.CommandToID(command, ECommandType.Monit);
                apcPortList.Add(instFile.GetValue<FlowPort_General>(cmdID));
            }

            for (int i = 0; i < aftCount; i++)
            {
                ret[i].Name = afNameList[i];
                ret[i].AFTType = aftTypeList[i];
                ret[i].APCPort = apcPortList[i];
            }
            return ret;
        }

        /// <summary>
        /// Builds the item for lineNo from file0 values LHA, LNC, LND and LAF with the line number
        /// appended. The injs, dets and afts lists are indexed 0 to 3 for units 1 to 4. LineExist
        /// is true only when a typed injection port or a nonzero packed detector was found; the
        /// sampler and AFT values do not affect it.
        /// </summary>
        private GCZLineItem GetLineItemFromInstrument(int lineNo, 
                                                      FileWithHeaderReadData instFile, FileWithHeaderReadData file0File, FileWithHeaderReadData aoc1CfgFile,
                                                      List<GCZInjectionPortConfig> injs, List<GCZDetectorConfig> dets, List<GCZAFTConfig> afts)
        {
            ushort cmdID = 0;
            GCZLineItem retLine = new GCZLineItem();
            string formatName = string.Empty;
            bool lineExist = false;

            formatName = string.Format("LHA{0}", lineNo);
            cmdID = CommandParameterIDProvider.CommandToID(formatName, ECommandType.GetSet);
            int autoSamplerFlag = file0File.GetValue<int>(cmdID);
            bool useCTCauto = false;
            bool useCTCliq = false;
            // Bit 0 wins: if bits 0 and 1 are both set, only the useCTCauto path runs.
            if ((autoSamplerFlag & 0x1) != 0)
            {
                useCTCauto = true;
            }
            else if ((autoSamplerFlag & 0x2) != 0)
            {
                useCTCliq = true;
            }
            UInt32 auto_v = 0;
            if (useCTCauto)
            {
                GC2Def.Unit_ID ctc_type = GC2Def.Unit_ID.AOC20i;
                cmdID = CommandParameterIDProvider.CommandToID("SAMU", ECommandType.GetSet);
                int usingAutoMultiInjection = aoc1CfgFile.GetValue<int>(cmdID);
                cmdID = CommandParameterIDProvider.CommandToID("SUBU", ECommandType.GetSet);
                int usingSolventElimination = aoc1CfgFile.GetValue<int>(cmdID);
                // SUBU = 1 takes priority over SAMU = 1, and with neither set the type stays
                // AOC20i.
                if (usingSolventElimination == 1)
                {
                    ctc_type = GC2Def.Unit_ID.AOC20s;
                }
                else if (usingAutoMultiInjection == 1)
                {
                    ctc_type = GC2Def.Unit_ID.AOC20is;
                }
                else
                {
                    ctc_type = GC2Def.Unit_ID.AOC20i;
                }

                // The sampler type goes in the upper 16 bits, and the switch then ORs a unit
                // number into the lower bits for each type.
                auto_v = (UInt32)ctc_type << 16;

                switch (ctc_type)
                {
                    case GC2Def.Unit_ID.AOC20i:
                        auto_v |= (UInt32)Unit_No.GC_UNIT_MULTI;
                        break;
                    case GC2Def.Unit_ID.AOC20is:
                        auto_v |= (UInt32)Unit_No.GC_UNIT_ULTRA;
                        break;
                    case GC2Def.Unit_ID.AOC20s:
                        auto_v |= (UInt32)Unit_No.GC_UNIT_SAIS;
                        break;
                    default:
                        break;
                }
            }
            else if (useCTCliq)
            {
                // This fixed value is stored as it is, without reading the sampler config file.
                auto_v = 0x10240004;
            }

            retLine.AutoSampler = auto_v;

            UInt32 inj_v = 0;

            formatName = string.Format("LNC{0}", lineNo);
            cmdID = CommandParameterIDProvider.CommandToID(formatName, ECommandType.GetSet);
            // Bit i of LNC selects injection port i + 1. Each matching port overwrites inj_v, so
            // the highest selected port with a type wins. If bits 0 and 2 are set and both ports
            // are typed, port 3 is kept. For port 2 with type T the value is 2 | (T << 16).
            ushort useInject = file0File.GetValue<ushort>(cmdID);
            ushort flagBit4 = 1;
            for (int i = 0; i < 4; i++)
            {
                if ((useInject & (flagBit4 << i)) != 0)
                {
                    int injIndex = i;
                    int injNo = i + 1;
                    GC2Def.Inj_ID injType = injs[injIndex].InjType;
                    if (injType != GC2Def.Inj_ID.None)
                    {
                        inj_v = (UInt32)injNo | ((UInt32)injType << 16);
                    }
                }
            }
            retLine.Inj = inj_v;
            if (inj_v != 0)
            {
                lineExist = true;
            }

            // Bits 0x1 to 0x8 select detectors 1 to 4, and only detectors whose type is not None
            // are collected, in ascending order.
            List<KeyValuePair<DetNo, Det_ID>> det_v = new List<KeyValuePair<DetNo, Det_ID>>();
            
            formatName = string.Format("LND{0}", lineNo);
            cmdID = CommandParameterIDProvider.CommandToID(formatName, ECommandType.GetSet);
            ushort useDetector = file0File.GetValue<ushort>(cmdID);
            if ((useDetector & 0x1) != 0)
            {
                Det_ID type1 = dets[0].DetType;
                if (type1 != Det_ID.None)
                {
                    det_v.Add(new KeyValuePair<DetNo,Det_ID>(DetNo.Det1, type1));
                }
            }

            if ((useDetector & 0x2) != 0)
            {
                Det_ID type2 = dets[1].DetType;
                if (type2 != Det_ID.None)
                {
                    det_v.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det2, type2));
                }
            }

            if ((useDetector & 0x4) != 0)
            {
                Det_ID type3 = dets[2].DetType;
                if (type3 != Det_ID.None)
                {
                    det_v.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det3, type3));
                }
            }

            if ((useDetector & 0x8) != 0)
            {
                Det_ID type4 = dets[3].DetType;
                if (type4 != Det_ID.None)
                {
                    det_v.Add(new KeyValuePair<DetNo, Det_ID>(DetNo.Det4, type4));
                }
            }

            // Entries are packed from index 0 without gaps, so the slot does not equal the
            // detector number and unused slots stay 0. With bits 0x2 and 0x8 set, detV[0] holds
            // Det2 and detV[1] holds Det4.
            UInt32[] detV = new uint[4] {0, 0, 0, 0};
            for (int i = 0; i < det_v.Count; ++i)
            {
                DetNo dNo = det_v[i].Key;
                Det_ID dtype = det_v[i].Value;
                // Shift binds tighter than OR, so this is the number ORed with the type shifted
                // into the upper 16 bits.
                detV[i] = (UInt32)dNo | (UInt32)dtype << 16;
                if (detV[i] != 0)
                {
                    lineExist = true;
                }
            }
            retLine.Det = detV;

            formatName = string.Format("LAF{0}", lineNo);
            cmdID = CommandParameterIDProvider.CommandToID(formatName, ECommandType.GetSet);
            // LAF holds the AFT number, with 0 for none. Value 2 reads afts[1] and packs 2 | (type
            // << 16), and a value beyond the list's length throws from the list indexer.
            uint useAFT = file0File.GetValue<uint>(cmdID);
            uint aft_v = 0;
            AFTType aftType = AFTType.None;
            if (useAFT != 0)
            {
                aftType = afts[(int)useAFT - 1].AFTType;
                aft_v = useAFT | ((uint)aftType << 16);
            }
            retLine.AFT = aft_v;
            retLine.LineExist = lineExist;
            return retLine;
        }
        #endregion

        /// <summary>
        /// Only the two listed GC types have a unit ID, and any other type throws
        /// ArgumentException.
        /// </summary>
        private GC2Def.Unit_ID UnitIDFormGCType(GCtype gctype)
        {
            switch (gctype)
            {
                case GCtype.GC2030:
                    return Unit_ID.GCZ;
                case GCtype.CAGC2030:
                    return Unit_ID.CAGC2030;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// When A, B and C are all set, A with B takes priority. Any other combination, including A
        /// alone, gives None.
        /// </summary>
        private PRGInst Inst_RelayFlgsToPRGInst(Inst_RelayFlgs flags)
        {
            PRGInst instPrgType = PRGInst.None;

            if ((flags & Inst_RelayFlgs.PRG_A) == Inst_RelayFlgs.PRG_A
                 && (flags & Inst_RelayFlgs.PRG_B) == Inst_RelayFlgs.PRG_B)
            {
                instPrgType = PRGInst.PRG_AandB;
            }
            else if ((flags & Inst_RelayFlgs.PRG_A) == Inst_RelayFlgs.PRG_A
                && (flags & Inst_RelayFlgs.PRG_C) == Inst_RelayFlgs.PRG_C)
            {
                instPrgType = PRGInst.PRG_AandC;
            }

            return instPrgType;
        }
    }
}
