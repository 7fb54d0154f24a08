/*
 * Turns parameter blocks already read from the instrument into configuration objects. It fills one
 * general configuration in place, builds four autoinjector entries, and maps detector numbers to
 * chromatogram channels. Most values are found by turning a command mnemonic and command type into
 * an ID with CommandParameterIDProvider.CommandToID, then reading that ID's typed value from one
 * of the FileWithHeaderReadData blocks. A few values (serial number, PMAX, FCLT) are instead
 * queried live through _crcomm, so a connection is needed. The general configuration also uses
 * injection-port, heater and flow-slot data that the caller must build first.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Calvetix.GCDriver;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;

using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;


#endregion

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// GCZの機器制御クラスです。
    /// </summary>
    internal partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck, IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        /// <summary>
        /// 機器から一般設定の状態を取得する。
        /// 機器から直接取得する状態以外はファイルから取ってきたものを設定する。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="instFile"></param>
        /// <param name="confgFile"></param>
        /// <param name="dsetFile"></param>
        private void GetGCGeneralConfigFromInstrument(ref GCZGeneralConfig target, FileWithHeaderReadData instFile, FileWithHeaderReadData confgFile, FileWithHeaderReadData file0File,
                                                      FileWithHeaderReadData dsetFile, List<GCZInjectionPortConfig> injs, List<GCZHeaterConfig> heaters, Dictionary<FlowIFSlotNoInternal, FlowUnitType> dictFlowSlotToType)
        {
            // Reused for every lookup below and reassigned right before each read.
            UInt16 parameterID = 0;
            string serialno = string.Empty;

            // The GC type comes from the monitor section of instFile and is converted to the unit
            // ID. MakeROMVersion builds the version text from instFile using the given keys.
            parameterID = CommandParameterIDProvider.CommandToID("GC", ECommandType.Monit);
            GCtype gctype = instFile.GetValue<GCtype>(parameterID);
            target.GCType.UnitID = UnitIDFormGCType(gctype);
            target.GCType.ROMVersion = MakeROMVersion(instFile, "VER", "F2", "GCCM");
            // The serial number is not in any of the files and is asked of the device directly.
            // Unlike PMAX and FCLT further down, this call is not wrapped in a try block, so any
            // exception it throws leaves the method.
            _crcomm.Monit<string>("MBY$", out serialno);
            target.GCType.SerialNo = serialno;

            parameterID = CommandParameterIDProvider.CommandToID("CRGS", ECommandType.Monit);
            target.CRG = instFile.GetValue<CRGInst>(parameterID);

            parameterID = CommandParameterIDProvider.CommandToID("PRGS", ECommandType.Monit);
            // The relay flags are read in their instrument form and converted to the PRG form that
            // target.Relay holds.
            Inst_RelayFlgs rel = instFile.GetValue<Inst_RelayFlgs>(parameterID);
            target.Relay = Inst_RelayFlgsToPRGInst(rel);

            // 出力1
            parameterID = CommandParameterIDProvider.CommandToID("ROT1", ECommandType.GetSet);
            // Each of the four relay outputs and two relay inputs has a type and a polarity. They
            // are read from confgFile under numbered GetSet commands: ROTn/ROPn for outputs and
            // RITn/RIPn for inputs.
            target.RelayOut1Type = confgFile.GetValue<RelayOutUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("ROP1", ECommandType.GetSet);
            target.RelayOut1Polarity = confgFile.GetValue<RelayPolarity>(parameterID);

            // 出力2
            parameterID = CommandParameterIDProvider.CommandToID("ROT2", ECommandType.GetSet);
            target.RelayOut2Type = confgFile.GetValue<RelayOutUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("ROP2", ECommandType.GetSet);
            target.RelayOut2Polarity = confgFile.GetValue<RelayPolarity>(parameterID);

            // 出力3
            parameterID = CommandParameterIDProvider.CommandToID("ROT3", ECommandType.GetSet);
            target.RelayOut3Type = confgFile.GetValue<RelayOutUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("ROP3", ECommandType.GetSet);
            target.RelayOut3Polarity = confgFile.GetValue<RelayPolarity>(parameterID);

            // 出力4
            parameterID = CommandParameterIDProvider.CommandToID("ROT4", ECommandType.GetSet);
            target.RelayOut4Type = confgFile.GetValue<RelayOutUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("ROP4", ECommandType.GetSet);
            target.RelayOut4Polarity = confgFile.GetValue<RelayPolarity>(parameterID);

            // 入力1
            parameterID = CommandParameterIDProvider.CommandToID("RIT1", ECommandType.GetSet);
            target.RelayIn1Type = confgFile.GetValue<RelayInUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("RIP1", ECommandType.GetSet);
            target.RelayIn1Polarity = confgFile.GetValue<RelayPolarity>(parameterID);
            // 入力2
            parameterID = CommandParameterIDProvider.CommandToID("RIT2", ECommandType.GetSet);
            target.RelayIn2Type = confgFile.GetValue<RelayInUseType>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("RIP2", ECommandType.GetSet);
            target.RelayIn2Polarity = confgFile.GetValue<RelayPolarity>(parameterID);

            // Fan becomes 1 as soon as one injection port is PTV or OCI, and break stops at that
            // first match. If injs is empty or has neither type, Fan stays 0.
            target.Fan = 0;
            foreach (GCZInjectionPortConfig inj in injs)
            {
                if (inj.InjType == Inj_ID.PTV || inj.InjType == Inj_ID.OCI)
                {
                    target.Fan = 1; // SSWSInjに対応
                    break;
                }
            }

            parameterID = CommandParameterIDProvider.CommandToID("PUNT", ECommandType.GetSet);
            target.GasPressUnit = confgFile.GetValue<PressUnit>(parameterID);

            // This is the only lookup that uses the CommandToID overload with no command type.
            parameterID = CommandParameterIDProvider.CommandToID("PDNM");
            target.PressUnitView = confgFile.GetValue<short>(parameterID);

            {
                // These times store 9999 to mean the feature is off. For example, STRT 9999 gives
                // StartTimeOn false and StartTime 0, while STRT 5.0 gives StartTimeOn true with
                // 5.0 kept. The exact float comparison works because 9999 is exactly
                // representable.
                GCZSystemTimeConfig st = new GCZSystemTimeConfig();
                parameterID = CommandParameterIDProvider.CommandToID("STRT", ECommandType.GetSet);
                st.StartTime = confgFile.GetValue<float>(parameterID);
                if (st.StartTime == 9999F)
                {
                    st.StartTimeOn = false;
                    st.StartTime = 0;
                }
                else
                {
                    st.StartTimeOn = true;
                }

                parameterID = CommandParameterIDProvider.CommandToID("STPT", ECommandType.GetSet);
                // Stop time has no off value here and is copied as read.
                st.StopTime = confgFile.GetValue<float>(parameterID);

                parameterID = CommandParameterIDProvider.CommandToID("SLPT", ECommandType.GetSet);
                st.SleepTime = confgFile.GetValue<float>(parameterID);
                // When sleep time is off, the stored value becomes 0.1 rather than the 0 used for
                // start and flow-off times.
                if (st.SleepTime == 9999F)
                {
                    st.SleepTimeOn = false;
                    st.SleepTime = 0.1F;
                }
                else
                {
                    st.SleepTimeOn = true;
                }

                parameterID = CommandParameterIDProvider.CommandToID("OFFT", ECommandType.GetSet);
                st.FlowOffTime = confgFile.GetValue<float>(parameterID);
                if (st.FlowOffTime == 9999F)
                {
                    st.FlowOffTimeOn = false;
                    st.FlowOffTime = 0;
                }
                else
                {
                    st.FlowOffTimeOn = true;
                }

                target.SystemTime = st;
            }

            target.EnableStatus = true; // InstrumentZでは無条件に有効にセット
            parameterID = CommandParameterIDProvider.CommandToID("SBCS", ECommandType.GetSet);
            // SBCS is read from confgFile as the sample period.
            target.SamplePeriod = confgFile.GetValue<float>(parameterID);

            // 雰囲気補正の値はここで取得
            parameterID = CommandParameterIDProvider.CommandToID("ACON", ECommandType.GetSet);

            // Enableがアトモスフェリックコンペンセーションありなら
            // Enableはアトモがついているかどうか。(GCに命令を投げないといけないときがあるので・・・)
            target.Atmosphere = (confgFile.GetValue<int>(parameterID) == 1 ? true : false);

            // power on シーケンス
            parameterID = CommandParameterIDProvider.CommandToID("PWOW", ECommandType.GetSet);
            // The power-on behaviour is cast straight from the stored value into PowerOnWay.
            target.WhenPowerOn = confgFile.GetValue<PowerOnWay>(parameterID);

            // gas saver AOC
            parameterID = CommandParameterIDProvider.CommandToID("GSAL", ECommandType.GetSet);
            target.GasSaverAOC = confgFile.GetValue<short>(parameterID);

            // LCD BackLight
            parameterID = CommandParameterIDProvider.CommandToID("SSVR", ECommandType.GetSet);
            target.LCDBackLightOffTime = confgFile.GetValue<float>(parameterID);

            // A stored off time of 0 is treated as backlight control disabled: LCDBackLight is set
            // to false and the time is replaced with 300. Any nonzero value is kept and the flag
            // is set to true.
            if (target.LCDBackLightOffTime == 0)
            {
                target.LCDBackLight = false;
                target.LCDBackLightOffTime = 300;
            }
            else
            {
                target.LCDBackLight = true;
            }

            // AutoPowerOff
            parameterID = CommandParameterIDProvider.CommandToID("PWOF", ECommandType.GetSet);
            // Only the value 1 counts as enabled; any other number gives false.
            target.AutoPowerOff = (confgFile.GetValue<int>(parameterID) == 1) ? true : false;

            // System On Way
            parameterID = CommandParameterIDProvider.CommandToID("STUW", ECommandType.GetSet);
            target.SystemOnWay = confgFile.GetValue<SysOnWay>(parameterID);

            // FlowModuleのROMバージョン
            target.FlowROMVersion1 = MakeROMVersion(instFile, "FLV1", "F2", "FCM1");
            target.FlowROMVersion2 = MakeROMVersion(instFile, "FLV2", "F2", "FCM2");
            target.FlowROMVersion3 = MakeROMVersion(instFile, "FLV3", "F2", "FCM3");
            target.FlowROMVersion4 = MakeROMVersion(instFile, "FLV4", "F2", "FCM4");
            target.FlowROMVersion5 = MakeROMVersion(instFile, "FLV5", "F2", "FCM5");
            target.FlowROMVersion6 = MakeROMVersion(instFile, "FLV6", "F2", "FCM6");

            // The first two entries are indexed directly, so the list must hold at least two items
            // or indexing throws ArgumentOutOfRangeException.
            List<HPC> hePorts = GetHePurConnectList();
            target.HePort1 = hePorts[0];
            target.HePort2 = hePorts[1];

            // CRG冷却時間
            parameterID = CommandParameterIDProvider.CommandToID("CCRG", ECommandType.GetSet);
            // The CRG coolant times come from dsetFile, not from confgFile.
            target.CRGCoolantTime_Oven = dsetFile.GetValue<float>(parameterID);
            parameterID = CommandParameterIDProvider.CommandToID("ACRG", ECommandType.GetSet);
            target.CRGCoolantTime_INJ2 = dsetFile.GetValue<float>(parameterID);

            // use DAFC?
            target.UseDAFC = false;

            // UseMS? I/F board設定で決まる
            target.UseMS = false;
            // UseMS becomes true if any heater unit is MS_A or MS_B. An empty heaters list leaves
            // it false.
            foreach (GCZHeaterConfig ht in heaters)
            {
                if (ht.UnitType == HeaterType.MS_A || ht.UnitType == HeaterType.MS_B)
                {
                    target.UseMS = true;
                    break;
                }
            }

            // ECD MAX Temperature
            parameterID = CommandParameterIDProvider.CommandToID("EMAX", ECommandType.GetSet);
            // The ECD maximum temperature setting is cast directly into ECDMaxTempSetting.
            target.ECDMaxTemp = confgFile.GetValue<ECDMaxTempSetting>(parameterID);

            {
                List<FlowUnitType> types = new List<FlowUnitType>();
                // Always yields six entries in slot order, so index 0 is always SLOT1. Slots
                // missing from dictFlowSlotToType become FlowUnitType.None instead of being
                // dropped, which keeps positions stable. For example, if only SLOT2 is mapped to
                // X, the result is [None, X, None, None, None, None].
                foreach (FlowIFSlotNoInternal slot in new FlowIFSlotNoInternal[] { FlowIFSlotNoInternal.SLOT1, FlowIFSlotNoInternal.SLOT2, FlowIFSlotNoInternal.SLOT3, FlowIFSlotNoInternal.SLOT4, FlowIFSlotNoInternal.SLOT5, FlowIFSlotNoInternal.SLOT6 })
                {
                    var type = FlowUnitType.None;
                    if (dictFlowSlotToType.ContainsKey(slot))
                    {
                        type = dictFlowSlotToType[slot];
                    }
                    types.Add(type);
                }
                target.SetFlowUnitTypes(types.ToArray());
            }

            // プレランウェイティングタイム値
            parameterID = CommandParameterIDProvider.CommandToID("PRTM", ECommandType.GetSet);
            target.PrepRunWaitingTime = confgFile.GetValue<float>(parameterID);

            // PMAX is read live. A zero reply and a failed read both end at 970 kPa, so
            // PressureMaxKPa is never left at zero. A failure is logged as a warning and not
            // rethrown.
            try
            {
                float val = 0.0f;
                _crcomm.Get<float>("PMAX", out val);
                if (val == 0.0f)
                {
                    val = (float)970.0f; // 万が一ゼロが入ってきても次の処理が妨げられないようにセットしておく
                }
                target.PressureMaxKPa = val;
            }
            catch(Exception e)
            {
                NCBMLogger.Logger.LogException(Calvetix.TalleDex.DALTENIX.ELogLevel.Warn,
                    "Failed to Get PMAX value",
                    e);
                //ないかもしれないのでexceptionは起こさない。
                target.PressureMaxKPa = 970.0f; // PMAX取れないのはおかしいが、万が一取れなかった場合は上限がないとするのが他の対応とそろっている。
            }

            // ガス流量計算方式
            try
            {
                short gasFlowCalcType = 0;
                // FCLT is read live as a short and passed to SetGasFlowCalcType. Any exception,
                // including one raised by the setter, falls back to GasFlowCalculationType.None
                // without logging.
                _crcomm.Get<short>("FCLT", out gasFlowCalcType);
                target.SetGasFlowCalcType(gasFlowCalcType);
            }
            catch(Exception)
            {
                target.SetGasFlowCalcType(GasFlowCalculationType.None);
            }
        }

        /// <summary>
        /// Builds four autoinjector entries in a fixed order: AOC20i, AOC20is, AOC20dMaster and
        /// AOC20dSlave, each with sampler unit AOC20s. Indexes 0–2 take AOC1 values (VAO1 version,
        /// syringe, vial, rack from aoc1CfgFile, threshold from dsetFile). Index 3 takes the
        /// matching AOC2 values. The sampler version goes to indexes 1–3, and the UseOptions bits
        /// come from the sampler and barcode flags in aoc1CfgFile. The index loops below depend on
        /// this order, so unitIds and those loops must change together.
        /// </summary>
        private List<GCZAutoInjectorConfig> GetAOCsFromInstrument(FileWithHeaderReadData instFile,
                                                                  FileWithHeaderReadData aoc1CfgFile,
                                                                  FileWithHeaderReadData aoc2CfgFile,
                                                                  FileWithHeaderReadData dsetFile)
        {
            List<GCZAutoInjectorConfig> ret = new List<GCZAutoInjectorConfig>();

            // OCの台数分だけ回す。
            List<Unit_ID> unitIds = new List<Unit_ID>(new Unit_ID[] { Unit_ID.AOC20i, Unit_ID.AOC20is, Unit_ID.AOC20dMaster, Unit_ID.AOC20dSlave });
            foreach (Unit_ID unitId in unitIds)
            {
                GCZAutoInjectorConfig aoc = new GCZAutoInjectorConfig();
                aoc.AOCType.UnitID = unitId;
                aoc.SamplerType.UnitID = Unit_ID.AOC20s;
                ret.Add(aoc);
            }

            // AOC1 ,AOC2 のバージョン情報は共通
            UInt16 parameterId = 0;
            float ver = 0.0f;
            string verString1 = string.Empty;
            string verString2 = string.Empty;
            string verStringSampler = string.Empty;
            {
                parameterId = CommandParameterIDProvider.CommandToID("VAO1", ECommandType.Monit);
                ver = instFile.GetValue<float>(parameterId);
                // A version of zero is treated as absent and leaves the string empty. Otherwise
                // the version is formatted with one decimal in the invariant culture, so 2.1f
                // becomes "2.1" with a '.' separator on any locale.
                if (ver != 0.0f)
                {
                    verString1 = ver.ToString("F1", CultureInfo.InvariantCulture);
                }

                parameterId = CommandParameterIDProvider.CommandToID("VAO2", ECommandType.Monit);
                ver = instFile.GetValue<float>(parameterId);
                if (ver != 0.0f)
                {
                    verString2 = ver.ToString("F1", CultureInfo.InvariantCulture);
                }
            }

            // オートインジェクタの共通の形ではない情報
            
            // シリンジ種別の種類も変わる。
            AOCSyringeSize size1 = 0;
            AOCSyringeSize size2 = 0;
            {
                // AOC2's command names carry a "2" prefix and are read from aoc2CfgFile, while
                // AOC1's are read from aoc1CfgFile.
                parameterId = CommandParameterIDProvider.CommandToID("LSYR", ECommandType.GetSet);
                size1 = aoc1CfgFile.GetValue<AOCSyringeSize>(parameterId);
                parameterId = CommandParameterIDProvider.CommandToID("2LSY", ECommandType.GetSet);
                size2 = aoc2CfgFile.GetValue<AOCSyringeSize>(parameterId);
            }

            // バイアルの種別
            AOCVialType vial1 = 0;
            AOCVialType vial2 = 0;
            {
                parameterId = CommandParameterIDProvider.CommandToID("VIAL", ECommandType.GetSet);
                vial1 = aoc1CfgFile.GetValue<AOCVialType>(parameterId);
                parameterId = CommandParameterIDProvider.CommandToID("2VIA", ECommandType.GetSet);
                vial2 = aoc2CfgFile.GetValue<AOCVialType>(parameterId);
            }

            // トレーの種別
            AOCTurretType turret1 = 0;
            AOCTurretType turret2 = 0;
            {
                parameterId = CommandParameterIDProvider.CommandToID("TLET", ECommandType.GetSet);
                turret1 = aoc1CfgFile.GetValue<AOCTurretType>(parameterId);
                parameterId = CommandParameterIDProvider.CommandToID("2TLE", ECommandType.GetSet);
                turret2 = aoc2CfgFile.GetValue<AOCTurretType>(parameterId);
            }

            // OC使用回数閾値、メンテナンス交換回数 (OC1-2, OC2-2)
            short OC1_Thre = 0;
            short OC2_Thre = 0;
            {
                // The threshold command names come from GetFwCmd for each AOC number and are read
                // from dsetFile.
                parameterId = CommandParameterIDProvider.CommandToID(GetFwCmd.GetAOCSyringeUsedCountThresholdCommand(AOCNo.AOC1), ECommandType.GetSet);
                OC1_Thre = dsetFile.GetValue<short>(parameterId);

                parameterId = CommandParameterIDProvider.CommandToID(GetFwCmd.GetAOCSyringeUsedCountThresholdCommand(AOCNo.AOC2), ECommandType.GetSet);
                OC2_Thre = dsetFile.GetValue<short>(parameterId);
            }

            // Indexes 0, 1 and 2 all take AOC1's version, syringe, vial, rack and threshold.
            for (int i = 0; i < 3; ++i)
            {
                ret[i].AOCType.ROMVersion = verString1;
                ret[i].SyringeCapacity = size1;
                ret[i].VialCapacity = vial1;
                ret[i].RackType = turret1;
                ret[i].SyringUsedCountThreshold = OC1_Thre;
            }

            // Only index 3 (AOC20dSlave) takes AOC2's values.
            ret[3].AOCType.ROMVersion = verString2;
            ret[3].SyringeCapacity = size2;
            ret[3].VialCapacity = vial2;
            ret[3].RackType = turret2;
            ret[3].SyringUsedCountThreshold = OC2_Thre;

            //---- 共通で設定される情報----
            parameterId = CommandParameterIDProvider.CommandToID("SAMU", ECommandType.GetSet);
            // SAMU and BARC are read only from aoc1CfgFile, and their effect reaches every entry
            // through UseOptions below.
            bool usesampler = (aoc1CfgFile.GetValue<int>(parameterId) == 1 ? true : false);

            parameterId = CommandParameterIDProvider.CommandToID("BARC", ECommandType.GetSet);
            bool usebar = (aoc1CfgFile.GetValue<int>(parameterId) == 1 ? true : false);

            parameterId = CommandParameterIDProvider.CommandToID("VAOS", ECommandType.Monit);
            ver = instFile.GetValue<float>(parameterId);
            if (ver != 0.0f)
            {
                verStringSampler = ver.ToString("F1", CultureInfo.InvariantCulture);
            }

            // 3台分回す。（OC2-4まで）
            for (int i = 1; i < 4; ++i)
            {
                // Index 0 (AOC20i) gets no sampler version, so its sampler ROM version stays as
                // the constructor left it.
                ret[i].SamplerType.ROMVersion = verStringSampler;
            }

            // UseOptions is a bit field holding value 2 and value 1. Index 0 is always 2. Index 1
            // is set to 1 only when the barcode reader is used; otherwise it keeps its constructed
            // value.
            ret[0].UseOptions = 2; // OC1はいつでもset
            if (usebar)
            {
                ret[1].UseOptions = 1; // OC2は条件が整えばset
            }

            // For indexes 2 and 3, value 2 is set when the sampler is not used and value 1 when
            // the barcode reader is used. For example, usesampler false and usebar true gives conf
            // 3, while usesampler true and usebar false gives 0.
            short conf = 0;
            if (!usesampler)
            {
                conf |= 2;
            }
            if (usebar)
            {
                conf |= 1;
            }

            for (int i = 2; i < 4; ++i)
            {
                // 上の1は条件が整ったらセットする
                ret[i].UseOptions = conf;
            }

            return ret;
        }

        /// <summary>
        /// 検出器Noからクロマトに渡すべきチャンネルを取得する。
        /// </summary>
        /// <param name="detNo"></param>
        /// <returns></returns>
        private EChromDataChannel DetNoToChromDataChannel(DetNo detNo)
        {
            // The channel normally comes from _detNoChromChannelConversionTable. If that lookup
            // throws, a fixed mapping is used instead: Det1 to Ch1 through Det4 to Ch4. Any other
            // detNo throws ArgumentOutOfRangeException from inside the catch, and the table's
            // original exception is not passed on.
            try
            {
                return this._detNoChromChannelConversionTable.GetChromDataChannel(detNo);
            }
            catch (Exception)
            {
                // SDKがまだ追加されていないユーザは実行されることがある。
                switch (detNo)
                {
                case DetNo.Det1:
                    return EChromDataChannel.Ch1;
                case DetNo.Det2:
                    return EChromDataChannel.Ch2;
                case DetNo.Det3:
                    return EChromDataChannel.Ch3;
                case DetNo.Det4:
                    return EChromDataChannel.Ch4;
                default:
                    throw new ArgumentOutOfRangeException("detNo", "DetNo.None is invalide");
                }
            }
        }
    }
}
