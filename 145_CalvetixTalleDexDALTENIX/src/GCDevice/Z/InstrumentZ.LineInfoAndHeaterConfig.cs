using System;
using System.Collections.Generic;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// 装置コンフィグをファイル転送で取得する機能
    /// </summary>
    partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck
        , IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        /// <summary>
        /// GetLineInfoFromInstrument
        /// </summary>
        /// <param name="instFile"></param>
        /// <param name="file0File"></param>
        /// <param name="aoc1CfgFile"></param>
        /// <param name="injs"></param>
        /// <param name="dets"></param>
        /// <param name="heaters"></param>
        /// <param name="apcs"></param>
        /// <param name="afts"></param>
        /// <returns></returns>
        private GCZLineInfo GetLineInfoFromInstrument(FileWithHeaderReadData instFile, FileWithHeaderReadData file0File
            , FileWithHeaderReadData aoc1CfgFile, List<GCZInjectionPortConfig> injs, List<GCZDetectorConfig> dets
            , List<GCZHeaterConfig> heaters, List<GCZAPCConfig> apcs, List<GCZAFTConfig> afts)
        {
            // Reused as the parameter ID for every lookup below; each command name is converted to
            // its ID before the value is read.
            ushort id = 0;
            GCZLineInfo retval = new GCZLineInfo();

            // 1ライン目はこの機種では必ずある
            retval.Line1Item = this.GetLineItemFromInstrument(1, instFile, file0File, aoc1CfgFile, injs, dets, afts);
            retval.Line1Item.LineExist = true;

            // 2ライン目は装置から戻りを確認
            retval.Line2Item = this.GetLineItemFromInstrument(2, instFile, file0File, aoc1CfgFile, injs, dets, afts);

            // AddHeater
            uint[] addHeater = new uint[8];
            {

                // addHeaterに装置側から取得したものをセットしていく
                id = CommandParameterIDProvider.CommandToID("ITMP",
                    ECommandType.GetSet);
                // The ITMP setting is treated as a bit mask of HeaterPortFlgs, one bit per heater
                // port configured on the instrument.
                ushort headerPortFlags = file0File.GetValue<ushort>(id);

                // 装置構成に合わせてデータ作成
                int heaterPos = 0;
                // Walks every HeaterPortFlgs value in declaration order; None and Oven are never
                // packed.
                var itemNames = Enum.GetValues(typeof(HeaterPortFlgs));
                foreach (var elm in itemNames)
                {
                    HeaterPortFlgs portFlg = (HeaterPortFlgs)elm;
                    if (portFlg == HeaterPortFlgs.None) continue;
                    if (portFlg == HeaterPortFlgs.Oven) continue;

                    ushort uportFlg = (ushort)portFlg;
                    if ((headerPortFlags & uportFlg) == 0) continue;

                    HeaterPort hport = NCBMTools.HeaterPortFlgsToHeaterPort(portFlg);
                    // The heater list is indexed by the port's offset from INJ1 in HeaterPort, so
                    // the order of the list from GetHeatersFromInstrument must line up with that
                    // numbering.
                    int idx = ((int)hport) - (int)(HeaterPort.INJ1);
                    GCZHeaterConfig heaterCfg = heaters[idx];
                    if (heaterCfg.UnitType == HeaterType.None) continue;
                    // Only heaters whose role is AddHeater are packed; heaters assigned as
                    // injection or detector heaters are skipped.
                    if (heaterCfg.ForUse != HeaterUseType.AddHeater) continue;
                    // Packs the port into the low 16 bits and the unit type above them; for
                    // example port 3 with unit type 2 gives 0x00020003.
                    uint flgValue = (uint)hport | ((uint)heaterCfg.UnitType) << 16;
                    // Entries are stored contiguously from slot 0, and unused slots of the eight
                    // stay 0.
                    addHeater[heaterPos] = flgValue;
                    heaterPos++;
                }
            }

            retval.AddHeater = addHeater;

            //AddFlow
            uint[] addFlow = new uint[18];
            {

                // addFlowに装置側から取得したものをセットしていく
                string aftCommandString;
                // AUX-AFT接続済みAPCチェック
                uint apcCheck = 0;
                {
                    // First collects, in apcCheck, the APC ports already occupied by a fitted AFT,
                    // so that they are left out of the additional flows.
                    var aftNos = Enum.GetValues(typeof(AFTNo));
                    foreach (var elm in aftNos)
                    {
                        AFTNo aftNo = (AFTNo)elm;
                        if (aftNo == AFTNo.None) continue;

                        aftCommandString = GetFwCmd.GetAFTTypeCommand(aftNo);
                        id = CommandParameterIDProvider.CommandToID(aftCommandString, ECommandType.Monit);
                        AFTType aftType = instFile.GetValue<AFTType>(id);
                        // An AFT reported as None is not fitted, and its APC port is not read.
                        if (aftType == AFTType.None) continue;
                        aftCommandString = GetFwCmd.GetAFTAPCPortCommand(aftNo);
                        id = CommandParameterIDProvider.CommandToID(aftCommandString, ECommandType.Monit);
                        FlowPort_General apcPort = instFile.GetValue<FlowPort_General>(id);
                        switch (apcPort)
                        {
                            case FlowPort_General.None: continue;
                            // AUX_APC17 and AUX_APC18 have their flag shifted into the upper 16
                            // bits, where IAP2 is placed in the combined mask below; every other
                            // port flag goes into the lower 16 bits.
                            case FlowPort_General.AUX_APC17:
                            case FlowPort_General.AUX_APC18:
                                uint setvalue1 = NCBMTools.GetAuxAPCFlagValue(apcPort);
                                apcCheck = apcCheck | (setvalue1 << 16);
                                break;
                            default:
                                uint setvalue2 = NCBMTools.GetAuxAPCFlagValue(apcPort);
                                apcCheck = apcCheck | setvalue2;
                                break;
                        }
                    }
                    id = CommandParameterIDProvider.CommandToID("IAP1",
                        ECommandType.GetSet);
                    // IAP1 and IAP2 are per-port bit masks of the configured APCs.
                    uint iap1Setting = file0File.GetValue<uint>(id);//全ポートのValue
                    id = CommandParameterIDProvider.CommandToID("IAP2",
                        ECommandType.GetSet);
                    uint iap2Setting = file0File.GetValue<uint>(id);//全ポートのValue

                    // Combines the two masks into one, with IAP2 in the upper half; the ports
                    // taken by AFTs are then cleared from it.
                    uint iapSetting = (iap1Setting | (iap2Setting << 16));
                    //使用済みのポートを除外する
                    iapSetting &= ~apcCheck;

                    // 装置構成に合わせてデータ作成
                    int flowPos = 0;

                    // Only bits 0 to 17 are examined, and bit i selects apcs[i], so the APC list
                    // needs at least 18 entries; bits 16 and 17 come from the low two bits of
                    // IAP2.
                    for (int i = 0; i < 18; i++)
                    {
                        uint flgValue = 0;
                        uint bitSrc = (1U << i);
                        if ((iapSetting & bitSrc) != 0)
                        {
                            GCZAPCConfig apcCfg = apcs[i];
                            // A configured port with no unit attached is skipped without taking an
                            // array slot.
                            if (apcCfg.UnitType == FlowUnitType.None) continue;
                            // Uses the same packing as the heaters: port in the low 16 bits and
                            // unit type in the high bits.
                            flgValue = (uint)apcCfg.Port | ((uint)apcCfg.UnitType) << 16;
                            addFlow[flowPos] = flgValue;
                            flowPos++;
                        }
                    }
                }

                retval.AddFlow = addFlow;
                return retval;
            }
        }
        /// <summary>
        /// 接続している、　加熱ユニットの状態を取得します。
        /// </summary>
        /// <param name="instFile"></param>
        /// <param name="confgFile"></param>
        /// <returns></returns>
        private List<GCZHeaterConfig> GetHeatersFromInstrument(FileWithHeaderReadData instFile, FileWithHeaderReadData confgFile)
        {
            
            ushort id = 0;
            string commandName = string.Empty;

            // Fixed order of the eight heater positions; every parallel list below is indexed by
            // the same i, so all of them must keep this order and length.
            List<HeaterPort> pos = new List<HeaterPort>(new HeaterPort[] {
                HeaterPort.INJ1, HeaterPort.DET1, 
                HeaterPort.INJ2, HeaterPort.DET2, HeaterPort.AUX3,
                HeaterPort.AUX4, HeaterPort.AUX5, HeaterPort.SatelliteOven
            });

            int len = pos.Count;
            List<GCZHeaterConfig> retval = new List<GCZHeaterConfig>();
            for (int i = 0; i < len; i++)
            {
                GCZHeaterConfig gczHeaterCfg = new GCZHeaterConfig();
                gczHeaterCfg.Port = pos[i];
                retval.Add(gczHeaterCfg);
            }

            // ヒータ名称
            List<string> heatNames = new List<string>(new string[] {
                "INJ$", "DET$", 
                "AU1$", "AU2$",
                "AU3$", "AU4$", 
                "AU5$", "AU6$"
            });
            // Names are read from the config file first. If that lookup throws, the same command
            // is sent directly through _crcomm instead.
            for (int i = 0; i < len; i++)
            {
                commandName = heatNames[i];
                // 10.02.02装置に接続されていない場合に装置から取る必要がある。
                try
                {
                    id = CommandParameterIDProvider.CommandToID(commandName, ECommandType.GetSet);
                    retval[i].Name = confgFile.GetStringValue(id);
                }
                catch (Exception)
                {
                    // ファイル転送で取得したものだめなら、直取り！
                    string haddname = string.Empty;
                    this._crcomm.Get(commandName, out haddname);
                    retval[i].Name = haddname;
                }
            }

            // 接続されているヒーターユニット情報取得
            List<string> heaterConnections = new List<string>(new string[] {
                "IJ1Y",    "DT1Y",
                "IJ2Y",    "DT2Y",
                "AU3Y",    "AU4Y",
                "AU5Y",    "AU6Y",
            });

            for (int i = 0; i < len; i++)
            {
                // Any failure here is swallowed, leaving UnitType at its default for that port.
                try
                {
                    commandName = heaterConnections[i];
                    id = CommandParameterIDProvider.CommandToID(commandName, ECommandType.Monit);
                    retval[i].UnitType = instFile.GetValue<HeaterType>(id);
                }
                catch (Exception)
                {
                }
            }

            // ヒータ位置返送情報
            List<string> rtns = new List<string>(new string[] {
                "IJ1S",    "DT1S",
                "IJ2S",    "DT2S",
                "AU3S",    "AU4S",
                "AU5S",    "AU6S",
            });
            // Position and maximum-temperature reads have no handler, so a failed lookup
            // propagates to the caller.
            for (int i = 0; i < len; i++)
            {
                commandName = rtns[i];
                id = CommandParameterIDProvider.CommandToID(commandName, ECommandType.Monit);
                retval[i].Position = instFile.GetValue<short>(id);
            }

            // ヒータ最高温度
            List<string> maxs = new List<string>(new string[] {
                "IMAX", "DMAX", 
                "AMAX", "A2MX",
                "A3MX", "A4MX",
                "A5MX", "A6MX",
            });
            for (int i = 0; i < len; i++)
            {
                commandName = maxs[i];
                id = CommandParameterIDProvider.CommandToID(commandName, ECommandType.GetSet);
                retval[i].MaxTemp = confgFile.GetValue<float>(id);
            }

            // 機種依存は排除し、加熱になり得る場所をHeaterPortの中から探し出す

            HeaterPortFlgs[] possible = new HeaterPortFlgs[] {
                HeaterPortFlgs.INJ1,
                HeaterPortFlgs.DET1,
                HeaterPortFlgs.INJ2,
                HeaterPortFlgs.DET2,
                HeaterPortFlgs.AUX3,
                HeaterPortFlgs.AUX4,
                HeaterPortFlgs.AUX5,
                HeaterPortFlgs.SatelliteOven,
            };
            List<HeaterPortFlgs> hportList = new List<HeaterPortFlgs>(possible);
            // 強制ヒータの取得
            List<HeaterPortFlgs> forces = this.GetAIJxValuesFromGC(instFile);
            for (int i = 0; i < len; i++)
            {
                ushort hport = (ushort)(hportList[i]);
                foreach (var force in forces)
                {
                    ushort force_port = (ushort)force;
                    if ((force_port & hport) != 0)
                    {
                        retval[i].ForUse = HeaterUseType.Inj;
                    }
                }
            }
            // The detector pass runs after the injection pass, so a port that appears in both
            // lists ends up with Det.
            List<HeaterPortFlgs> deps = this.GetDEPxValuesFromGC(instFile);
            for (int i = 0; i < len; i++)
            {
                ushort hport = (ushort)(hportList[i]);
                foreach (var dep in deps)
                {
                    ushort dep_port = (ushort)dep;
                    if ((dep_port & hport) != 0)
                    {
                        retval[i].ForUse = HeaterUseType.Det;
                    }
                }
            }
            // Heaters matched by neither pass keep the ForUse value set when the config object was
            // created.
            return retval;
        }
    }
}
