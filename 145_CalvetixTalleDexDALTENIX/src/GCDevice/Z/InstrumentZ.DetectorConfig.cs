/*
 * Assembles four detector configuration objects for InstrumentZ from file data that has already
 * been read, one per detector port. GetDetectorsFromInstrument looks up command IDs through
 * CommandParameterIDProvider and reads per-detector values into parallel lists, where index i
 * belongs to detector i+1. Monitor values come from the instrument file, and settings come from
 * the config, file0 and dset files. It also builds maps keyed by detector APC port for flow unit
 * type and makeup gas, plus a map of the two helium purifier settings. A final loop merges all of
 * these with the caller's heater configurations, which must be ordered by heater port starting at
 * INJ1, and with the slot-to-flow-unit map.
 */
#region using

using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;

#endregion using

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    internal partial class InstrumentZ
    {
        /**********************************************************************
        'Function Type      : Function
        'Function Name      : GetDetectorsFromInstrument
        'Parameter         : None
        'Return Value       : None
        'Update Date        : NCBM-120109-01
        ***********************************************************************/
        #region 装置構成取得
        // GC-2014機械構成を取得
        private List<GCZDetectorConfig> GetDetectorsFromInstrument(FileWithHeaderReadData instFile, FileWithHeaderReadData confgFile, FileWithHeaderReadData file0File, FileWithHeaderReadData dsetFile,
            List<GCZHeaterConfig> heaters, Dictionary<FlowIFSlotNoInternal, FlowUnitType> dictFlowSlotToType)
        {
            // Every list below holds this many entries, and the final loop indexes them all by the
            // same i. Changing the count therefore also means changing each four-item command
            // list.
            int MAXDETECTOR = 4;

            // デテクターの数だけ設定変数を用意する
            List<GCZDetectorConfig> detectors = new List<GCZDetectorConfig>();
            for (int i = 0; i < MAXDETECTOR; i++)
            {
                GCZDetectorConfig det = new GCZDetectorConfig();
                // Port numbers start at one, so the object at index 0 gets the DetNo with numeric
                // value 1 and the one at index 3 gets 4.
                det.Port = (DetNo)Enum.ToObject(typeof(DetNo), i + 1);
                detectors.Add(det);
            }

            List<DetNo> detnoList = new List<DetNo>() { DetNo.Det1, DetNo.Det2, DetNo.Det3, DetNo.Det4 };                // デテクタNo.

            // デバイス回線状態の取得
            // (instrumentfile[0]:検出器)
            List<Det_ID> detType = new List<Det_ID>();
            // Command names are read in order, so detType[0] belongs to DET1 and is later copied
            // to detectors[0].
            List<string> detCommands = new List<string> { "DET1", "DET2", "DET3", "DET4" };
            foreach (string detCommand in detCommands)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(detCommand, ECommandType.Monit);
                detType.Add(instFile.GetValue<Det_ID>(commandID));
            }

            // 有効ポートのリスト取得
            // (instrumentfile[0]:検出器)
            List<bool> binvalidPortList = new List<bool>();
            ushort pconCommandID = CommandParameterIDProvider.CommandToID("PCON", ECommandType.Monit);
            ushort pconValue = instFile.GetValue<ushort>(pconCommandID);
            ushort portBit = 1;
            for (int i = 0; i < MAXDETECTOR; i++)
            {
                bool bValid = false;
                // Shift binds tighter than bitwise AND, so this tests bit i of PCON. For example,
                // a value of 5 (binary 0101) marks the first and third ports valid and the second
                // and fourth invalid.
                if ((pconValue & portBit << i) != 0)
                {
                    bValid = true;
                }
                binvalidPortList.Add(bValid);
            }

            // DEPxValue(ｺﾝﾊﾟﾚｰﾀヒーター実態)の取得
            // (instrumentfile[0]:検出器)
            List<HeaterPortFlgs> DEPxValues = GetDEPxValuesFromGC(instFile);

            // FID,FTDレンジリストの取得
            // (instrumentfile[0]:検出器)
            List<DetAPCNo> fidRangePort = new List<DetAPCNo>();
            // Each entry is the detector APC port assigned to that detector, or None when it has
            // none. The final loop uses it as the key into the port-keyed maps.
            List<string> fidPortCommands = new List<string> { "P1DD", "P2DD", "P3DD", "P4DD" };
            foreach (string fidPortCommand in fidPortCommands)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(fidPortCommand, ECommandType.Monit);
                fidRangePort.Add(instFile.GetValue<DetAPCNo>(commandID));
            }

            // FIDレンジスロットリストの取得
            // (instrumentfile[0]:検出器)
            List<FlowIFSlotNoInternal> fidRangeSlot = new List<FlowIFSlotNoInternal>();
            // Unlike the previous list, this one is indexed by APC port rather than by detector:
            // entry 0 is the flow interface slot of the first APC port.
            List<string> fidSlotCommands = new List<string> { "CND1", "CND2", "CND3", "CND4" };
            foreach (string fidSlotCommand in fidSlotCommands)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(fidSlotCommand, ECommandType.Monit);
                fidRangeSlot.Add(instFile.GetValue<FlowIFSlotNoInternal>(commandID));
            }
            // [fidRangePortA[i], fidRangeSlot[i]]をペアに変換

            // GC-2014拡張フロー装置のタイプを格納する辞書 Key=FIDレンジポート, Value=拡張フロー装置のタイプ
            Dictionary<DetAPCNo, FlowUnitType> dicPortRngBrd = new Dictionary<DetAPCNo, FlowUnitType>() { };
            for (int i = 0; i < fidRangeSlot.Count; i++)
            {
                // The key is the APC port with numeric value i+1, which pairs port 1 with
                // fidRangeSlot[0], port 2 with fidRangeSlot[1], and so on.
                DetAPCNo stPortRanPort = (DetAPCNo)Enum.ToObject(typeof(DetAPCNo), i + 1);
                FlowIFSlotNoInternal stIndex = fidRangeSlot[i];
                // Falls back to the zero value of FlowUnitType when the slot is None or is missing
                // from the caller's map, so every one of the four ports still gets an entry.
                FlowUnitType stType = 0;
                if (stIndex != FlowIFSlotNoInternal.None && dictFlowSlotToType.ContainsKey(stIndex))
                {
                    stType = dictFlowSlotToType[stIndex];
                }
                dicPortRngBrd.Add(stPortRanPort, stType);
            }

            //NCBM-120109-01  ●↓↓↓ 4つのデテクタごとに以下のループ処理を行なう↓↓↓
            List<string> FpdFilterCommand = new List<string>();
            List<string> FilterTimeConst = new List<string>();
            List<string> PreampInputRange = new List<string>();
            List<string> ECDFrequency = new List<string>();
            // Command names are built from the detector number, which keeps these four name lists
            // in the same detector order as detectors.
            for (int i = 0; i < detnoList.Count; i++)
            {
                DetNo detNo = detnoList[i];
                FpdFilterCommand.Add(GetFwCmd.GetDetFPDFilterCommand(detNo));                              // FPD　フィルタ
                FilterTimeConst.Add(GetFwCmd.GetDetFilterTimeConstCommand(detNo));                         // 時定数
                PreampInputRange.Add(GetFwCmd.GetDetPreampInputRangeCommand(detNo));                       // 入力範囲
                ECDFrequency.Add(GetFwCmd.GetDetECDFrequencyCommand(detNo));                               // 交流周波数
            }

            //'(file0 : GLPBNP,GLPECD)
            List<float> BaseRate = new List<float>();  // ベース幅値
            // 4つのデテクタのCommandID取得、SDN1～SDN4で格納
            string[] delSDN = new string[] { "SDN1", "SDN2", "SDN3", "SDN4" };
            foreach (string sdn in delSDN)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(sdn, ECommandType.GetSet);
                short iTemp = file0File.GetValue<short>(commandID);
                // The raw short from file0 is cast to SDNValue. None means no chromatogram channel
                // is linked, so the default below is kept.
                SDNValue delSDNVal = (SDNValue)Enum.ToObject(typeof(SDNValue), iTemp);

                float fTemp = 40.0f; // デフォルトのベース幅
                
                if (delSDNVal != SDNValue.None)
                {
                    // GLPECD,GLPBNPのクロマチャンネルに変換
                    EChromDataChannel chromCh = DetNoChromChannelConversionTable.GetChromDataChannelFromSDNValue(delSDNVal);

                    // GetFwCmd.GetDetBaseRateCommand
                    string baserateCommand = GetFwCmd.GetDetBaseRateCommand(chromCh);
                    // commandID is reused here to read the linked channel's base rate rather than
                    // the SDN value itself.
                    commandID = CommandParameterIDProvider.CommandToID(baserateCommand, ECommandType.GetSet);

                    fTemp = file0File.GetValue<float>(commandID);
                }
                // ベース幅値リストに格納
                BaseRate.Add(fTemp);
            }

            // 時定数（コンフイグ）
            List<CutOffFreq> FilterTimeConstVal = new List<CutOffFreq>();
            foreach (string ftc in FilterTimeConst)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(ftc, ECommandType.GetSet);// 時定数
                FilterTimeConstVal.Add(confgFile.GetValue<CutOffFreq>(commandID));
            }

            // FPDフィルタ
            List<InterferenceFilter> FpdFilterCommandVal = new List<InterferenceFilter>();
            foreach (string fpdfilter in FpdFilterCommand)
            {
                // FPD　フィルタ
                ushort commandID = CommandParameterIDProvider.CommandToID(fpdfilter, ECommandType.GetSet);
                // The FPD filter, time constant, base width and ECD frequency come from these
                // files: confg, confg, file0 and dset.
                short commandVal = confgFile.GetValue<short>(commandID);

                // 干渉フィルタ enumConvert
                FpdFilterCommandVal.Add((InterferenceFilter)Enum.ToObject(typeof(InterferenceFilter), commandVal));
            }

            // 入力範囲
            List<PreampX> PreampInputRangeVal = new List<PreampX>(); //プリアンプ（分離した入力範囲）
            List<InputRangeUnit> iPRange = new List<InputRangeUnit>();
            foreach (string ipr in PreampInputRange)
            {
                // 入力範囲　プリアンプ
                ushort commandID = CommandParameterIDProvider.CommandToID(ipr, ECommandType.GetSet);	
                // One raw value feeds two lists: it is converted to both a PreampX and an
                // InputRangeUnit, so both fields of a detector come from the same setting.
                short commandVal = confgFile.GetValue<short>(commandID);

                //プリアンプ（分離した入力範囲）　enumConvert
                PreampInputRangeVal.Add((PreampX)Enum.ToObject(typeof(PreampX),commandVal));

                //入力範囲　enumConvert
                iPRange.Add((InputRangeUnit)Enum.ToObject(typeof(InputRangeUnit),commandVal));
            }

            // HPCコマンド取得
            List<HPC> hpcList = new List<HPC>();
            // Only two purifier settings are read: hpcList[0] belongs to purifier port HP_1 and
            // hpcList[1] to HP_2.
            List<string> hpcm = new List<string> { "HPC1", "HPC2" };
            foreach (string temp in hpcm)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(temp, ECommandType.GetSet);
                hpcList.Add(confgFile.GetValue<HPC>(commandID));
            }

            Dictionary<HPPort, HPC> dicHePurifier = new Dictionary<HPPort, HPC>() { };
            dicHePurifier.Add(HPPort.HP_1, hpcList[0]);
            dicHePurifier.Add(HPPort.HP_2, hpcList[1]);

            // ECD交流周波数取得
            List<float> ECDFrequencyVal = new List<float>(); // ECD交流周波数（クロマチャンネル値）
            foreach (string ecdf in ECDFrequency)
            {
                ushort commandID = CommandParameterIDProvider.CommandToID(ecdf, ECommandType.GetSet);     // ECD交流周波数
                ECDFrequencyVal.Add(dsetFile.GetValue<float>(commandID));
            }

            // メイクアップガス種
            Dictionary<DetAPCNo, CarGasType> dicMekeupType = new Dictionary<DetAPCNo, CarGasType> { };
            List<string> mugs = new List<string> { "MUG1", "MUG2", "MUG3", "MUG4" };
            // Makeup gas is keyed by APC port rather than by detector, so each detector later
            // finds its gas through the APC port it uses.
            for (int i = 0; i < mugs.Count; i++)
            {
                DetAPCNo stPort = (DetAPCNo)Enum.ToObject(typeof(DetAPCNo), i + 1);
                ushort commandID = CommandParameterIDProvider.CommandToID(mugs[i], ECommandType.GetSet);
                dicMekeupType.Add(stPort, file0File.GetValue<CarGasType>(commandID));
            }

            // デテクタ数でループ
            for (int i = 0; i < MAXDETECTOR; i++)
            {
                detectors[i].DetType = detType[i];
                HeaterPortFlgs bits = DEPxValues[i];
                // The heater port flags for detector i are expanded into the ports that are set.
                // Their count chooses one of three cases: no heater, a single heater, or two
                // heaters.
                HeaterPort[] hps = NCBMTools.HeaterPortFlgsToHeaterPorts(bits);
                //***********************************************
                if (hps.Length == 0)
                {
                    detectors[i].HeaterUnitType = HeaterType.None;
                }
                else if (hps.Length == 1)
                {
                    // 0だったらDET1やDET2のように直付けなので、装置名を返す
                    HeaterPort hp = hps[0];
                    detectors[i].HeaterPort = hp;
                    if (hp != HeaterPort.None)
                    {
                        // Heater configs are looked up by offset from INJ1, so heaters must be
                        // ordered by port starting at INJ1. For a port two steps after INJ1, the
                        // index is 2.
                        GCZHeaterConfig heater = heaters[(int)hp - (int)HeaterPort.INJ1];
                        detectors[i].HeaterUnitType = heater.UnitType;
                        detectors[i].HeaterMaxTemp = heater.MaxTemp;
                        detectors[i].Position = heater.Position;
                        detectors[i].Name = heater.Name;
                    }
                    else
                    {
                        // When the single port is None there is no heater config to copy, so only
                        // a generated name is set, such as DET#3 for index 2.
                        detectors[i].Name = string.Format("DET#{0}", i + 1);
                    }
                }
                else
                {
                    // 2個只選択出来るパターンは Oven + 予熱器しかない
                    GCZHeaterConfig ovenHeater = null;
                    GCZHeaterConfig preHeater = null;
                    // A heater of type PRE_TCD is taken as the preheater and any other type as the
                    // main heater. If hps holds more than one of either kind, the last one wins.
                    foreach (HeaterPort hp in hps)
                    {
                        GCZHeaterConfig heater = heaters[(int)hp - (int)HeaterPort.INJ1];
                        if (heater.UnitType == HeaterType.PRE_TCD)
                        {
                            preHeater = heater;
                        }
                        else
                        {
                            ovenHeater = heater;
                        }
                    }
                    // Name and Position come only from the main heater, so when only a preheater
                    // is found they are not assigned in this method.
                    if (ovenHeater != null)
                    {
                        detectors[i].HeaterPort = ovenHeater.Port;
                        detectors[i].HeaterUnitType = ovenHeater.UnitType;
                        detectors[i].HeaterMaxTemp = ovenHeater.MaxTemp;
                        detectors[i].Name = ovenHeater.Name;
                        detectors[i].Position = ovenHeater.Position;
                    }
                    if (preHeater != null)
                    {
                        detectors[i].PreheaterPort = preHeater.Port;
                        detectors[i].PreheaterUnitType = preHeater.UnitType;
                        detectors[i].PreheaterMaxTemp = preHeater.MaxTemp;
                        detectors[i].PreheaterName = preHeater.Name;
                    }
                }
                //***********************************************

                DetAPCNo fidrange = fidRangePort[i];
                detectors[i].DetAPCPort = fidrange;
                // Detectors without an APC port skip this block, so their APC type, slot and
                // makeup gas are not assigned in this method.
                if (fidrange != DetAPCNo.None)                // FIDレンジポートの検索
                {
                    // Key=FIDレンジポート, Value=拡張フロー装置のタイプ
                    if (dicPortRngBrd.ContainsKey(fidrange))
                    {
                        detectors[i].DetAPCType = dicPortRngBrd[fidrange];
                    }
                    // The APC port is turned into an index into fidRangeSlot, so DetAPC1 reads
                    // entry 0. The slot is then converted to its external numbering.
                    FlowIFSlotNoInternal slotFidrange = fidRangeSlot[(int)fidrange - (int)DetAPCNo.DetAPC1];
                    detectors[i].DetAPCSlot = NCBMTools.FlowIFSlotNoInternalToFlowIFSlotNoExternal(slotFidrange);
                    // The indexer throws KeyNotFoundException if fidrange is not one of the four
                    // ports added to dicMekeupType above.
                    detectors[i].MakeupGasType = dicMekeupType[fidrange];
                }

                // These lists are all in detector order, so entry i is copied straight to detector
                // i without any port lookup.
                detectors[i].BaseRate = BaseRate[i];
                detectors[i].FilterTimeConst = FilterTimeConstVal[i];
                detectors[i].InterferenceFilter = FpdFilterCommandVal[i];
                detectors[i].Preamprifier = PreampInputRangeVal[i];
                detectors[i].InputRange = iPRange[i];

                // HePurifierの取得
                if (fidrange == DetAPCNo.None)   // SCFなし
                {
                    detectors[i].HePurifier = HPPort.None;
                }
                else
                {
                    HPC id = HPC.NoUse;
                    // Each APC port has a matching HPC value. A port outside these four leaves id
                    // at NoUse, which then matches any purifier whose setting is NoUse.
                    switch (fidrange)
                    {
                        case DetAPCNo.DetAPC1:
                            id = HPC.DETAPC1;
                            break;
                        case DetAPCNo.DetAPC2:
                            id = HPC.DETAPC2;
                            break;
                        case DetAPCNo.DetAPC3:
                            id = HPC.DETAPC3;
                            break;
                        case DetAPCNo.DetAPC4:
                            id = HPC.DETAPC4;
                            break;
                    }

                    // The purifier whose setting names this detector's APC port is assigned, and
                    // the loop stops at the first match. If neither setting matches, HePurifier is
                    // not assigned in this method.
                    foreach (KeyValuePair<HPPort, HPC> c in dicHePurifier)
                    {
                        if (c.Value == id)
                        {
                            detectors[i].HePurifier = c.Key;
                            break;
                        }
                    }
                }

                detectors[i].ECDFrequency = ECDFrequencyVal[i];
            }
            // The list always holds four entries in detector order, whether or not each port is in
            // use.
            return detectors;
        }

        #endregion 装置構成取得
    }
}
