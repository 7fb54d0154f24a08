/*
 * Converts between GCZInstallInfoData and a GCZConfigData configuration, in both directions.
 * GCZInstallInfoData lists heaters, injectors, detectors, flow units and AFTs by port, plus
 * general settings. The constructor stores one config. ToConfigData builds a new GCZConfigData
 * from that config's GetValue(), lays each install-info entry over the modules whose port matches,
 * then writes flow controllers, general settings and AFT links, and calls UpdateMetaData last.
 * ToInstallInfo reads the stored config and writes each module whose port is not None into the
 * entry for that port in a fresh GCZInstallInfoData. Private lookups find the heater or flow unit
 * for a port and, when nothing matches, return a newly built object with a None port or slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

using GC2ModuleDef = Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GCInstallInfoUI.ForDriver
{
    /// <summary>
    /// Both conversions start from the config passed to the constructor: ToConfigData uses it as
    /// the base of its result, and ToInstallInfo uses it as its only source.
    /// </summary>
    public class InstallInfoDataTranslator
    {

        #region static method

        /// <summary>
        /// decimalを経由してDoubleをFloatに変換します。
        /// </summary>
        /// <param name="doubleValue"></param>
        /// <returns></returns>
        private static float DoubleToFloat(double doubleValue)
        {
            // Convert.ToDecimal(double) keeps at most 15 significant digits, so binary noise in
            // the double is dropped before narrowing. A double 101.3 reaches Convert.ToSingle as
            // 101.3m and becomes the float nearest 101.3. NaN, infinities and values beyond
            // decimal's range make Convert.ToDecimal throw OverflowException.
            decimal d = Convert.ToDecimal(doubleValue);
            return Convert.ToSingle(d);
        }

        /// <summary>
        /// decimalを経由してFloatをDoubleに変換します。
        /// </summary>
        /// <param name="fltValue"></param>
        /// <returns></returns>
        private static double FloatToDouble(float fltValue)
        {
            // Convert.ToDecimal(float) keeps at most 7 significant digits. So 0.1f becomes 0.1m
            // and then the double 0.1, not the 0.100000001490116 a direct cast would give.
            // MaxPressure is widened this way when it is written into the config.
            decimal d = Convert.ToDecimal(fltValue);
            return Convert.ToDouble(d);
        }

        #endregion

        /// <summary>
        /// The config both conversions read; it is assigned once, in the constructor.
        /// </summary>
        GCZConfigData _srcGCZConfig;

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="gczConfig"></param>
        public InstallInfoDataTranslator(GCZConfigData gczConfig)
        {
            // The argument is stored as given, and both public methods dereference it, so it must
            // be set before either of them is called.
            this._srcGCZConfig = gczConfig;
        }

        /// <summary>
        /// インストールデータの値をGC30YのConfigDataの型に適用したものを返します。
        /// </summary>
        /// <param name="srcInstallInfo"></param>
        /// <returns></returns>
        public GCZConfigData ToConfigData(GCZInstallInfoData srcInstallInfo)
        {
            // The result is a new GCZConfigData updated from the stored config's values, and every
            // later write in this method goes to newConfig. Modules and settings that the install
            // info does not mention therefore keep their values from the stored config.
            var updConfig = this._srcGCZConfig.GetValue();
            var newConfig = new GCZConfigData();
            newConfig.Update(updConfig);

            var gczConfig = new GCZConfig((Unit_ID)4102);

            // Heaters are matched to heater modules by port with a full scan. Every module with
            // that port is updated, and an install entry whose port has no module is dropped. This
            // loop runs before the injector and detector loops, which later set Purpose on these
            // same modules.
            foreach (var srcHeaterData in srcInstallInfo.HeaterUnitList)
            {
                #region きたない。。。
                foreach (var updModule in newConfig.Modules.GCHeaters.OfType<HeaterModuleConfig>())
                {
                    if (updModule.Port.GetEnumValue() == srcHeaterData.HeaterPort)
                    {
                        updModule.Name.UpdateByStringValue(srcHeaterData.HeaterName);
                        updModule.UnitType.UpdateByEnum(srcHeaterData.HeaterType);
                        updModule.Position.UpdateByIntValue(srcHeaterData.Position);

                        // A fitted heater with no maximum yet gets 470. For example, a type other
                        // than None with MaxTemp 0.0 becomes 470, while MaxTemp 350 is kept. A
                        // heater of type None keeps its MaxTemp whatever it is.
                        if (updModule.UnitType.GetEnumValue() != GC2ModuleDef.HeaterType.None && updModule.MaxTemp.GetDoubleValue() == 0.0) 
                        {
                            updModule.MaxTemp.UpdateByDoubleValue(470);
                        }
                    }
                }
                #endregion
            }

            // Injectors are matched to injector modules by InjPortNo with the same full scan; an
            // install entry with no matching module changes nothing.
            foreach (var srcInjData in srcInstallInfo.InjPortList)
            {
                #region きたない。。。
                foreach (var updModule in newConfig.Modules.GCInjs.OfType<InjModuleConfig>())
                {
                    if (updModule.InjPortNo.GetEnumValue() == srcInjData.InjPort)
                    {
                        // Both lookups go back to the install info, not the config: the heater
                        // through the injector's HeaterPort and the flow unit through its
                        // FlowSlot. FlowType below therefore follows the unit in that slot. A slot
                        // with no unit yields the FlowUnitType of a newly built GCZFlowUnitData.
                        var srcHeaterData = GetHeaterFromInjPort(srcInjData.InjPort, srcInstallInfo);
                        var srcFlowUnitData = GetFlowUnitFromInjPort(srcInjData.InjPort, srcInstallInfo);

                        updModule.UnitType.UpdateByEnum(srcInjData.GetInjType());
                        updModule.Heater.UnitType.UpdateByEnum(srcInjData.HeaterType);
                        updModule.Heater.Port.UpdateByEnum(srcInjData.HeaterPort);
                        updModule.PreColumnHeater.UnitType.UpdateByEnum(srcInjData.Heater2Type);
                        updModule.PreColumnHeater.Port.UpdateByEnum(srcInjData.Heater2Port);
                        updModule.InjFlowCtrl.FlowSlot.UpdateByEnum(srcInjData.FlowSlot);
                        updModule.InjFlowCtrl.FlowType.UpdateByEnum(srcFlowUnitData.FlowUnitType);
                        updModule.InjFlowCtrl.FlowPort.UpdateByEnum(srcInjData.CarPort);

                        //INJ
                        if (srcInjData.HeaterType != GC2ModuleDef.HeaterType.None)
                        {
                            updModule.Position.UpdateByIntValue(srcHeaterData.Position);
                            updModule.Name.UpdateByStringValue(srcHeaterData.HeaterName);

                            // PCHとAUX以外は最大温度を470に制限する
                            if (srcInjData.HeaterType != GC2ModuleDef.HeaterType.PTV && srcInjData.HeaterType != GC2ModuleDef.HeaterType.OTHER)
                            {
                                if (updModule.Heater.MaxTemp.GetDoubleValue() > 470.0)
                                {
                                    updModule.Heater.MaxTemp.UpdateByDoubleValue(470);
                                }
                            }
                            if (updModule.Heater.MaxTemp.GetDoubleValue() == 0.0)
                            {
                                updModule.Heater.MaxTemp.UpdateByDoubleValue(470);
                            }

                            // Every heater module on the injector's heater port is marked for
                            // injector use. The port is read back from the module, which was set
                            // from the install info just above. The pre-column heater's module is
                            // not marked.
                            foreach (var updModule2 in newConfig.Modules.GCHeaters.OfType<HeaterModuleConfig>())
                            {
                                if (updModule2.Port.GetEnumValue() == updModule.Heater.Port.GetEnumValue())
                                {
                                    updModule2.Purpose.UpdateByEnum(GC2ModuleDef.HeaterUseType.Inj);
                                }
                            }
                        }
                    }
                }
                #endregion
            }

            // Detectors are matched to detector modules by port with the same full scan, after all
            // injectors, so they can overwrite Purpose values set there.
            foreach (var srcDetData in srcInstallInfo.DetectorList)
            {
                #region きたない。。。
                foreach (var updModule in newConfig.Modules.GCDets.OfType<DetModuleConfig>())
                {
                    if (updModule.Port.GetEnumValue() == srcDetData.DetectorPort)
                    {
                        // The detector's flow units are found through its APC numbers, and its
                        // heater and pre-heater through their ports. GetHeaterUnitData returns a
                        // new GCZHeaterUnitData with port None when the port is None or not
                        // listed.
                        var srcFlowUnitData = GetFlowUnitFromDetPort(srcDetData.DetectorPort, srcInstallInfo);

                        var srcHeaterData = GetHeaterUnitData(srcInstallInfo, srcDetData.HeaterPort);
                        var srcPreData = GetHeaterUnitData(srcInstallInfo, srcDetData.PreheaterPort);

                        updModule.UnitType.UpdateByEnum(srcDetData.DetectorType);
                        // The heater port comes from the detector entry, but the heater type comes
                        // from the heater unit on that port. Unlike injector heaters, a detector
                        // heater's maximum is set to 470 only when it is 0.0 and is never lowered.
                        updModule.Heater.Port.UpdateByEnum(srcDetData.HeaterPort);
                        updModule.Heater.UnitType.UpdateByEnum(srcHeaterData.HeaterType);
                        if (srcHeaterData.HeaterType != GC2ModuleDef.HeaterType.None)
                        {
                            updModule.Name.UpdateByStringValue(srcHeaterData.HeaterName);
                            updModule.Position.UpdateByIntValue(srcHeaterData.Position);

                            if (updModule.Heater.MaxTemp.GetDoubleValue() == 0.0)
                            {
                                updModule.Heater.MaxTemp.UpdateByDoubleValue(470);
                            }

                            // Heater modules on the detector's heater port are marked for detector
                            // use. If the same port also serves an injector, the mark from this
                            // loop is the one that stays, because detectors run after injectors.
                            foreach (var updModule2 in newConfig.Modules.GCHeaters.OfType<HeaterModuleConfig>())
                            {
                                if (updModule2.Port.GetEnumValue() == srcHeaterData.HeaterPort)
                                {
                                    updModule2.Purpose.UpdateByEnum(GC2ModuleDef.HeaterUseType.Det);
                                }
                            }
                        }

                        // The pre-heater sets only its own Name and MaxTemp, never the module's
                        // Name or Position. Its heater module is also marked for detector use.
                        updModule.PreHeater.Port.UpdateByEnum(srcDetData.PreheaterPort);
                        updModule.PreHeater.UnitType.UpdateByEnum(srcPreData.HeaterType);
                        if (srcPreData.HeaterType != GC2ModuleDef.HeaterType.None)
                        {
                            updModule.PreHeater.Name.UpdateByStringValue(srcPreData.HeaterName);
                            if (updModule.PreHeater.MaxTemp.GetDoubleValue() == 0.0)
                            {
                                updModule.PreHeater.MaxTemp.UpdateByDoubleValue(470);
                            }

                            foreach (var updModule2 in newConfig.Modules.GCHeaters.OfType<HeaterModuleConfig>())
                            {
                                if (updModule2.Port.GetEnumValue() == srcPreData.HeaterPort)
                                {
                                    updModule2.Purpose.UpdateByEnum(GC2ModuleDef.HeaterUseType.Det);
                                }
                            }
                        }

                        // Port numbers come straight from the detector entry, while slot and unit
                        // type come from the flow unit found for that port. The reference flow
                        // (FlowR) repeats this with DetAPCRNo.
                        updModule.Flow.APCPort.UpdateByEnum(srcDetData.DetAPCNo);
                        updModule.Flow.APCSlot.UpdateByEnum(srcFlowUnitData.SlotNo);
                        updModule.Flow.APCType.UpdateByEnum(srcFlowUnitData.FlowUnitType);

                        var srcRUnitData = GetFlowRUnitFromDetPort(srcDetData.DetectorPort, srcInstallInfo);
                        updModule.FlowR.APCPort.UpdateByEnum(srcDetData.DetAPCRNo);
                        updModule.FlowR.APCSlot.UpdateByEnum(srcRUnitData.SlotNo);
                        updModule.FlowR.APCType.UpdateByEnum(srcRUnitData.FlowUnitType);
                    }
                }
                #endregion
            }

            // Counts AUX flow units in list order; the nth AUX unit owns the APC ports numbered
            // from (n-1)*3+1 upward. For example, the second AUX unit starts the counter at 3, and
            // if GetVirtualPort yields three values they land on ports 4, 5 and 6.
            int apcAUXCount = 0;
            //空のスロットの情報も上書きしたいので、更新したAPCを記録する
            Dictionary<FlowPort_General, FlowPort_General> updatedApcs = new Dictionary<FlowPort_General, FlowPort_General>();
            foreach (var srcFlowUnitData in srcInstallInfo.FlowUnitList)
            {
                if (srcFlowUnitData.IsAUXAPC())
                {
                    apcAUXCount++; //何番目のＡＵＸスロットか

                    // AUX0だけが入力された状態でも 1 と数えられるように、0 指数の処理をすることにした。
                    int startAuxCount = (apcAUXCount - 1) * 3;

                    int virtualPortCount = startAuxCount;
                    // Each virtual port advances the counter before the match. The counter is
                    // compared with APC ports by the numeric value of FlowPort_General, so those
                    // enum values must line up with this count.
                    foreach (var apcVirtualPort in srcFlowUnitData.GetVirtualPort())
                    {
                        virtualPortCount++;

                        foreach (var apc in newConfig.Modules.GCAPCs.OfType<APCModuleConfig>())
                        {
                            if (apc.Port.GetEnumValue() == (FlowPort_General)virtualPortCount)
                            {
                                apc.UnitType.UpdateByEnum(srcFlowUnitData.FlowUnitType);
                                apc.Slot.UpdateByEnum(apcVirtualPort);
                                // APC module ports must be unique, because Dictionary.Add throws
                                // ArgumentException if a port is recorded twice. The dictionary
                                // serves only as a set of touched ports for the clearing pass
                                // below.
                                updatedApcs.Add(apc.Port.GetEnumValue(), apc.Port.GetEnumValue());
                                // A default display name is given only when the APC has none, so
                                // names already in the config are kept.
                                if (string.IsNullOrEmpty(apc.Name.GetStringValue()))
                                {
                                    apc.Name.UpdateByStringValue(NameProvider.GetDisplayString(apc.Port.GetEnumValue()));
                                }
                            }
                        }
                    }
                }
            }
            
            //上のループで更新されなかったAPCは、スロットとユニット種別をクリアする
            foreach (FlowPort_General apcValue in Enum.GetValues(typeof(FlowPort_General)))
            {
                // The zero enum value is skipped. Every other FlowPort_General value the AUX pass
                // did not touch has Slot and UnitType reset to None on its modules, and Name is
                // left as it is.
                if (apcValue != 0 && !updatedApcs.ContainsKey(apcValue))
                {
                    foreach (var apc in newConfig.Modules.GCAPCs.OfType<APCModuleConfig>())
                    {
                        if (apc.Port.GetEnumValue() == apcValue)
                        {
                            apc.Slot.UpdateByEnum(FlowIFVirtualPort.None);
                            apc.UnitType.UpdateByEnum(FlowUnitType.None);
                        }
                    }
                }
            }


            //--------------------------
            //流路コントローラの情報は、InstInfoの情報をそのまま設定する。
            //とりあえず１つ目から順番に入れていく
            //--------------------------
            newConfig.GCInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.GCROMVersion);
            // The ROM version and serial number are copied as strings without any check.
            newConfig.GCInfo.SerialNumber.UpdateByStringValue(srcInstallInfo.GeneralData.GCSerialNo);

            // Only slots SLOT1 to SLOT6 are stored. Any other slot value, including Nothing, is
            // ignored. If two units share a slot, the later one in the list wins.
            foreach (var flowController in srcInstallInfo.FlowUnitList)
            {
                // A controller's ROMVersion and UnitType both come from the same flow unit entry.
                switch (flowController.SlotNo)
                {
                    case FlowIFSlotNoExternal.SLOT1:
                        newConfig.GCConfig.FlowControllers.FlowController1.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController1.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                    case FlowIFSlotNoExternal.SLOT2:
                        newConfig.GCConfig.FlowControllers.FlowController2.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController2.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                    case FlowIFSlotNoExternal.SLOT3:
                        newConfig.GCConfig.FlowControllers.FlowController3.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController3.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                    case FlowIFSlotNoExternal.SLOT4:
                        newConfig.GCConfig.FlowControllers.FlowController4.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController4.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                    case FlowIFSlotNoExternal.SLOT5:
                        newConfig.GCConfig.FlowControllers.FlowController5.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController5.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                    case FlowIFSlotNoExternal.SLOT6:
                        newConfig.GCConfig.FlowControllers.FlowController6.ROMVersion.UpdateByStringValue(flowController.ROMVersion);
                        newConfig.GCConfig.FlowControllers.FlowController6.UnitType.UpdateByEnum(flowController.FlowUnitType);
                        break;
                }
            }

            //--------------------------
            //CRG設定
            //--------------------------
            newConfig.GCConfig.GCCRG.EnableInj2CRG.UpdateByBoolValue(srcInstallInfo.GeneralData.CRGINJ2);
            // The two CRG flags are copied one to one, and ToInstallInfo reads them back the same
            // way.
            newConfig.GCConfig.GCCRG.EnableOvenCRG.UpdateByBoolValue(srcInstallInfo.GeneralData.CRGColumnOven);

            //--------------------------
            //これはマスターデータなので、新しいGCの場合は入力してはいけないけど古い機器の場合は入力する必要がある
            //--------------------------
            newConfig.GCConfig.Relays.EnablePRGAB.UpdateByBoolValue(srcInstallInfo.GeneralData.Relays == PRGInst.PRG_AandB);
            // The single Relays value becomes two flags: PRG_AandB sets only EnablePRGAB,
            // PRG_AandC sets only EnablePRGAC, and any other value clears both. ToInstallInfo
            // turns them back into one value, with EnablePRGAB taking precedence.
            newConfig.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(srcInstallInfo.GeneralData.Relays == PRGInst.PRG_AandC);
            
            // Both helium purifier settings are copied as enum values without any mapping.
            newConfig.GCConfig.HePurifiers.He1FlowControl.UpdateByEnum(srcInstallInfo.GeneralData.He1);
            newConfig.GCConfig.HePurifiers.He2FlowControl.UpdateByEnum(srcInstallInfo.GeneralData.He2);
            
            //--------------------------
            //ECD 接続情報 (2011/08/22 Add)
            //--------------------------
            newConfig.Modules.GCDets.ECDMaxTemp.UpdateByEnum(srcInstallInfo.GeneralData.ECDMaxTemp);

            //--------------------------
            //最大圧力
            //--------------------------
            newConfig.GCGeneral.PressUnitMax.MaxkPa.UpdateByDoubleValue(FloatToDouble(srcInstallInfo.GeneralData.MaxPressure));

            //--------------------------
            //オートサンプラーのROMセット
            //--------------------------
            newConfig.Modules.GCAutoSamplers.AOC20i.AOCInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.AOC1ROMVersion);
            // AOC1ROMVersion goes to the AOCInfo of AOC20i, AOC20is and AOC20dM, SamplerROMVersion
            // goes to the SamplerInfo of AOC20is and AOC20dM, and AOC2ROMVersion goes to AOC20dS.
            // ToInstallInfo reads them back only from AOC20i, AOC20is and AOC20dS.
            newConfig.Modules.GCAutoSamplers.AOC20is.AOCInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.AOC1ROMVersion);
            newConfig.Modules.GCAutoSamplers.AOC20is.SamplerInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.SamplerROMVersion);
            newConfig.Modules.GCAutoSamplers.AOC20dM.AOCInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.AOC1ROMVersion);
            newConfig.Modules.GCAutoSamplers.AOC20dM.SamplerInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.SamplerROMVersion);
            newConfig.Modules.GCAutoSamplers.AOC20dS.AOCInfo.RomVersion.UpdateByStringValue(srcInstallInfo.GeneralData.AOC2ROMVersion);

            //--------------------------
            //APCの使用用途を初期化
            //--------------------------
            foreach (var updModule in newConfig.Modules.GCAPCs.OfType<APCModuleConfig>())
            {
                // Every APC is reset to AddFlow before the AFT pass, so only APCs referenced by an
                // AFT in this install info end up as AFT. This reset must stay ahead of that pass.
                updModule.ForUse.UpdateByEnum(AddFlowUseType.AddFlow);
            }

            //--------------------------
            //AFT有無の情報を更新
            //--------------------------
            foreach (var srcAFTData in srcInstallInfo.AFTList)
            {
                foreach (var updModule in newConfig.Modules.GCAFTs.OfType<AFTModuleConfig>())
                {
                    // AFT modules are matched by AFTID, and AUXAPCNo is taken as the numeric value
                    // of an APC port; ToInstallInfo writes it back with the opposite cast.
                    if (srcAFTData.AFTID == updModule.AFTNo.GetEnumValue())
                    {
                        updModule.UnitType.UpdateByEnum(srcAFTData.AFTType);
                        updModule.APCPort.UpdateByEnum((FlowPort_General)srcAFTData.AUXAPCNo);

                        // The first APC on that port is marked for AFT use. When no APC has that
                        // port, nothing is marked, but the AFT still keeps the port number.
                        var targetModule = newConfig.Modules.GCAPCs.OfType<APCModuleConfig>().FirstOrDefault
                            (one => one.Port.GetEnumValue() == updModule.APCPort.GetEnumValue());

                        if (targetModule != null)
                        {
                            targetModule.ForUse.UpdateByEnum(AddFlowUseType.AFT);
                        }

                        // As with APCs, a default display name is set only when the AFT module has
                        // no name.
                        if (string.IsNullOrEmpty(updModule.Name.GetStringValue()))
                        {
                            updModule.Name.UpdateByStringValue(NameProvider.GetDisplayString(updModule.AFTNo.GetEnumValue()));
                        }
                    }
                }
            }

            // Called once, after every module and general value has been written.
            newConfig.UpdateMetaData();

            return newConfig;
        }


        /// <summary>
        /// ConfigDataの値からインストールデータを作成して返します。
        /// </summary>
        /// <returns></returns>
        public GCZInstallInfoData ToInstallInfo()
        {
            // Results are written into existing entries found by FindIndex on port, slot or ID.
            // The lists of a fresh GCZInstallInfoData must therefore already hold one entry for
            // each of those. When none matches, FindIndex returns -1 and the list indexer throws
            // ArgumentOutOfRangeException.
            GCZInstallInfoData retData = new GCZInstallInfoData();

            //ヒーター
            
            foreach (var srcHeaterConfig in _srcGCZConfig.Modules.GCHeaters.OfType<HeaterModuleConfig>().OrderBy
                                            (one => one.Port.GetEnumValue()))
            {
                // Modules with port None are skipped. For the others, a new entry replaces the one
                // with the same port, so when two modules share a port the later one in the sorted
                // sequence wins.
                if (srcHeaterConfig.Port.GetEnumValue() != HeaterPort.None)
                {
                    GCZHeaterUnitData heaterUnitData = new GCZHeaterUnitData(srcHeaterConfig.Port.GetEnumValue());
                    heaterUnitData.HeaterName = srcHeaterConfig.Name.GetStringValue();
                    heaterUnitData.HeaterType = srcHeaterConfig.UnitType.GetEnumValue();
                    heaterUnitData.Position = srcHeaterConfig.Position.GetIntValue();
                    int heaterIndex = retData.HeaterUnitList.FindIndex(one => one.HeaterPort == srcHeaterConfig.Port.GetEnumValue());
                    retData.HeaterUnitList[heaterIndex] = heaterUnitData;
                }
            }

            //---------
            //インジェクタ              
            foreach (var srcInjConfig in _srcGCZConfig.Modules.GCInjs.OfType<InjModuleConfig>().OrderBy
                                        (one => one.InjFlowCtrl.FlowPort.GetEnumValue()))
            {
                // Injectors are visited in order of their carrier flow port, not their injector
                // number, which matters for the sub check below.
                if (srcInjConfig.InjPortNo.GetEnumValue() != InjNo.None)
                {
                    GCZInjPortData injPortData = new GCZInjPortData(srcInjConfig.InjPortNo.GetEnumValue());

                    injPortData.HeaterType = srcInjConfig.Heater.UnitType.GetEnumValue();
                    injPortData.HeaterPort = srcInjConfig.Heater.Port.GetEnumValue();
                    injPortData.Heater2Type = srcInjConfig.PreColumnHeater.UnitType.GetEnumValue();
                    injPortData.Heater2Port = srcInjConfig.PreColumnHeater.Port.GetEnumValue();

                    //流路スロットが設定されている場合はFlowUnit情報を上書きします。
                    injPortData.FlowSlot = srcInjConfig.InjFlowCtrl.FlowSlot.GetEnumValue();
                    // A flow slot with a unit type is written into FlowUnitList at the slot's
                    // numeric value minus one, so the list must start at SLOT1 in slot order;
                    // SLOT3, for example, goes to index 2. The ROM version is taken from the
                    // config's flow controller for that slot.
                    if (injPortData.FlowSlot != FlowIFSlotNoExternal.None 
                        && srcInjConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.None)
                    {
                        int slotIndex = (int)injPortData.FlowSlot;
                        retData.FlowUnitList[slotIndex - 1].FlowUnitType = srcInjConfig.InjFlowCtrl.FlowType.GetEnumValue();
                        retData.FlowUnitList[slotIndex - 1].ROMVersion = GetFlowControllerROMVersionFromPort
                                                                        (
                                                                            injPortData.FlowSlot, 
                                                                            this._srcGCZConfig
                                                                        );
                    }

                    injPortData.CarPort = srcInjConfig.InjFlowCtrl.FlowPort.GetEnumValue();

                    // The neighbour checked is the list entry just before this injector's own
                    // entry, so the entry at index 1 is compared with the one at index 0. That
                    // neighbour holds converted data only if its injector was visited earlier in
                    // this loop. The first entry has no neighbour and is never marked as sub.
                    int injNoIndex = retData.InjPortList.FindIndex(one => one.InjPort == injPortData.InjPort);

                    //直前のインジェクタと同じ流路スロットを使う場合はサブとする
                    if (injPortData.FlowSlot != FlowIFSlotNoExternal.None
                        && 0 <= injNoIndex - 1
                        && retData.InjPortList[injNoIndex - 1].FlowSlot == injPortData.FlowSlot)
                    {
                        injPortData.IsSub = true;
                    }

                    retData.InjPortList[injNoIndex] = injPortData;
                }
            }

            //---------
            //検出器              
            foreach (var srcDetConfig in _srcGCZConfig.Modules.GCDets.OfType<DetModuleConfig>().OrderBy
                                        (one => one.Port.GetEnumValue()))
            {
                if (srcDetConfig.Port.GetEnumValue() != DetNo.None)
                {
                    GCZDetectorData detData = new GCZDetectorData(srcDetConfig.Port.GetEnumValue());

                    detData.DetectorType = srcDetConfig.UnitType.GetEnumValue();
                    detData.HeaterPort = srcDetConfig.Heater.Port.GetEnumValue();
                    detData.PreheaterPort = srcDetConfig.PreHeater.Port.GetEnumValue();
                    detData.DetAPCNo = srcDetConfig.Flow.APCPort.GetEnumValue();
                    detData.DetAPCRNo = srcDetConfig.FlowR.APCPort.GetEnumValue();

                    FlowIFSlotNoExternal slotFlowNo = srcDetConfig.Flow.APCSlot.GetEnumValue();
                    FlowUnitType slotFlowType = srcDetConfig.Flow.APCType.GetEnumValue();

                    // Only the main Flow slot updates FlowUnitList here; the reference flow
                    // contributes only its port number, through DetAPCRNo.
                    if (slotFlowNo != FlowIFSlotNoExternal.None && slotFlowType != FlowUnitType.None)
                    {
                        int slotIndex = (int)slotFlowNo;
                        retData.FlowUnitList[slotIndex - 1].FlowUnitType = slotFlowType;
                        retData.FlowUnitList[slotIndex - 1].ROMVersion = GetFlowControllerROMVersionFromPort(slotFlowNo, _srcGCZConfig);

                    }

                    // Detectors are converted after injectors, so a detector's unit type and ROM
                    // version replace whatever an injector wrote for the same slot.
                    int detNoIndex = retData.DetectorList.FindIndex(one => one.DetectorPort == detData.DetectorPort);
                    retData.DetectorList[detNoIndex] = detData;
                }
            }

            //---------
            //AUXAPC
            foreach (var srcApcConfig in _srcGCZConfig.Modules.GCAPCs.OfType<APCModuleConfig>().OrderBy
                                         (one => one.Port.GetEnumValue()))
            {
                if (srcApcConfig.Port.GetEnumValue() != FlowPort_General.None)
                {
                    // Reverses the AUX numbering in ToConfigData: the APC's virtual port number is
                    // turned into the flow slot that holds it, three ports per slot. A slot with
                    // no FlowUnitList entry gives -1, which is used only when the unit type is not
                    // None. AUX APCs run last, so they overwrite injector and detector values for
                    // the same slot.
                    int virtualPortCount = (int)srcApcConfig.Slot.GetEnumValue();
                    FlowUnitType unitType = srcApcConfig.UnitType.GetEnumValue();

                    FlowIFSlotNoExternal flowSlot = (FlowIFSlotNoExternal)((virtualPortCount - 1) / 3 + 1);
                    // virtualPortCount が 2 なら 1 / 3 は 0 なので + 1 して 1。
                    // virtualPortCount が 5 なら 4 / 3 は 1 なので + 1 して 2。
                    // virtualPortCount が 19/20/21 なら 18/19/20 / 3 は 6 なので + 1 して 7。
                    int flowIndex = retData.FlowUnitList.FindIndex(one => one.SlotNo == flowSlot);

                    if (unitType != FlowUnitType.None)
                    {
                        //---------
                        //AUXAPCのROMVersion関係
                        retData.FlowUnitList[flowIndex].FlowUnitType = unitType;
                        retData.FlowUnitList[flowIndex].ROMVersion = GetFlowControllerROMVersionFromPort(flowSlot , _srcGCZConfig);
                    }
                }
            }

            //#####################
            //一般タブに表示される項目はこれから作成

            //---------
            //GC
            GCZGeneralData generalData = new GCZGeneralData();
            // generalData is filled field by field and attached to retData only after every field
            // is set.
            generalData.GCROMVersion = _srcGCZConfig.GCInfo.RomVersion.GetStringValue();
            generalData.GCSerialNo = _srcGCZConfig.GCInfo.SerialNumber.GetStringValue();

            //---------
            //オートサンプラー
            generalData.AOC1ROMVersion = _srcGCZConfig.Modules.GCAutoSamplers.AOC20i.AOCInfo.RomVersion.GetStringValue();
            generalData.AOC2ROMVersion = _srcGCZConfig.Modules.GCAutoSamplers.AOC20dS.AOCInfo.RomVersion.GetStringValue();
            generalData.SamplerROMVersion = _srcGCZConfig.Modules.GCAutoSamplers.AOC20is.SamplerInfo.RomVersion.GetStringValue();

            //---------
            //CRG設定
            //--------------------------
            generalData.CRGColumnOven = _srcGCZConfig.GCConfig.GCCRG.EnableOvenCRG.GetBoolValue();
            generalData.CRGINJ2 = _srcGCZConfig.GCConfig.GCCRG.EnableInj2CRG.GetBoolValue();

            //---------
            //接点
            GC2ModuleDef.PRGInst relays = PRGInst.None;
            // When both relay flags are set, PRG_AandB wins; when neither is set, Relays stays
            // None.
            if (_srcGCZConfig.GCConfig.Relays.EnablePRGAB.GetBoolValue())
            {
                relays = GC2ModuleDef.PRGInst.PRG_AandB;
            }
            else if (_srcGCZConfig.GCConfig.Relays.EnablePRGAC.GetBoolValue())
            {
                relays = GC2ModuleDef.PRGInst.PRG_AandC;
            }
            generalData.Relays = relays;

            //---------
            //He Purifier
            generalData.He1 = _srcGCZConfig.GCConfig.HePurifiers.He1FlowControl.GetEnumValue();
            generalData.He2 = _srcGCZConfig.GCConfig.HePurifiers.He2FlowControl.GetEnumValue();

            //---------
            //ECD 接続情報 (2011/08/22 Add)
            generalData.ECDMaxTemp = _srcGCZConfig.Modules.GCDets.ECDMaxTemp.GetEnumValue();

            //---------
            //圧力
            generalData.MaxPressure = DoubleToFloat(_srcGCZConfig.GCGeneral.PressUnitMax.MaxkPa.GetDoubleValue());
            retData.GeneralData = generalData;

            //---------
            //AFT           
            foreach (var srcAFTConfig in _srcGCZConfig.Modules.GCAFTs.OfType<AFTModuleConfig>().OrderBy(one => one.AFTNo.GetEnumValue()))
            {
                // AFT modules with AFTNo None are skipped. AUXAPCNo holds the numeric value of the
                // APC port, the inverse of the cast in ToConfigData.
                if (srcAFTConfig.AFTNo.GetEnumValue() != AFTNo.None)
                {
                    GCZAFTData aftData = new GCZAFTData(srcAFTConfig.AFTNo.GetEnumValue());
                    aftData.AFTType = srcAFTConfig.UnitType.GetEnumValue();
                    aftData.AUXAPCNo = (int)srcAFTConfig.APCPort.GetEnumValue();

                    int aftIndex = retData.AFTList.FindIndex(one => one.AFTID == aftData.AFTID);
                    retData.AFTList[aftIndex] = aftData;                    
                }
            }

            return retData;
        }


        /// <summary>
        /// Scans every injector and heater without stopping early, so when several match, the last
        /// matching heater wins. With no match, it returns a new GCZHeaterUnitData with port None.
        /// ToConfigData calls it only for injectors it has already matched by port.
        /// </summary>
        private GCZHeaterUnitData GetHeaterFromInjPort(InjNo injPort , GCZInstallInfoData srcInstallInfo)
        {
            GCZHeaterUnitData retUnit = new GCZHeaterUnitData(HeaterPort.None);

            foreach (var injData in srcInstallInfo.InjPortList)
            {
                if (injData.InjPort == injPort)
                {
                    foreach (var heaterUnit in srcInstallInfo.HeaterUnitList)
                    {
                        if (injData.HeaterPort == heaterUnit.HeaterPort)
                        {
                            retUnit = heaterUnit;
                        }
                    }
                }
            }
            return retUnit;
        }

        /// <summary>
        /// Unlike GetHeaterFromInjPort, this stops at the first heater with the port, and a None
        /// port returns a new unit with port None without searching. Detectors use it for both
        /// their heater and their pre-heater.
        /// </summary>
        private GCZHeaterUnitData GetHeaterUnitData
                (GCZInstallInfoData installInfo, HeaterPort heaterPort)
        {
            if (heaterPort == HeaterPort.None)
            {
                return new GCZHeaterUnitData(HeaterPort.None);
            }

            foreach (var retUnit in installInfo.HeaterUnitList)
            {
                if (retUnit.HeaterPort == heaterPort)
                {
                    return retUnit;
                }
            }
            return new GCZHeaterUnitData(HeaterPort.None);
        }

        /// <summary>
        /// As in GetHeaterFromInjPort, the last flow unit whose slot equals the injector's FlowSlot
        /// wins. With no match, the result is a new GCZFlowUnitData with slot None.
        /// </summary>
        private GCZFlowUnitData GetFlowUnitFromInjPort(InjNo injPort , GCZInstallInfoData srcInstallInfo)
        {
            GCZFlowUnitData retUnit = new GCZFlowUnitData(FlowIFSlotNoExternal.None);

            foreach (var injData in srcInstallInfo.InjPortList)
            {
                if (injData.InjPort == injPort)
                {
                    foreach (var flowUnit in srcInstallInfo.FlowUnitList)
                    {
                        if (injData.FlowSlot == flowUnit.SlotNo)
                        {
                            retUnit = flowUnit;
                        }
                    }
                }
            }
            return retUnit; 
        }

        private GCZFlowUnitData GetFlowUnitFromDetPort(DetNo detPort , GCZInstallInfoData srcInstallInfo)
        {
            // A missing detector is replaced by a new GCZDetectorData with port None, so the next
            // steps still run. The detector's DetAPCNo is mapped to a flow slot through
            // GetDetAPCFlowSlotNoList, and the first flow unit in that slot is returned, or a new
            // unit with slot None.
            var det = srcInstallInfo.DetectorList.FirstOrDefault
                        (one => one.DetectorPort == detPort) ?? new GCZDetectorData(DetNo.None);

            var flowSlotNo = srcInstallInfo.GetDetAPCFlowSlotNoList().FirstOrDefault
                                (one => one.Key == det.DetAPCNo).Value;

            return srcInstallInfo.FlowUnitList.FirstOrDefault
                    (one => one.SlotNo == flowSlotNo) ?? new GCZFlowUnitData(FlowIFSlotNoExternal.None);
        }

        private GCZFlowUnitData GetFlowRUnitFromDetPort(DetNo detPort , GCZInstallInfoData srcInstallInfo)
        {
            // Takes the same three steps as GetFlowUnitFromDetPort, but keyed by DetAPCRNo, the
            // reference flow's APC number.
            var det = srcInstallInfo.DetectorList.FirstOrDefault
                        (one => one.DetectorPort == detPort) ?? new GCZDetectorData(DetNo.None);

            var flowSlotNo = srcInstallInfo.GetDetAPCFlowSlotNoList().FirstOrDefault
                             (one => one.Key == det.DetAPCRNo).Value;

            return srcInstallInfo.FlowUnitList.FirstOrDefault
                    (one => one.SlotNo == flowSlotNo) ?? new GCZFlowUnitData(FlowIFSlotNoExternal.None);
        }

        /// <summary>
        /// Slots other than SLOT1 to SLOT6 return an empty string instead of throwing.
        /// </summary>
        private string GetFlowControllerROMVersionFromPort(FlowIFSlotNoExternal flowSlot, GCZConfigData srcGCZConfig)
        {
            // Reads back the ROM versions that ToConfigData writes per slot, using the same six
            // cases.
            switch (flowSlot)
            {
                case FlowIFSlotNoExternal.SLOT1:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController1.ROMVersion.GetStringValue();
                case FlowIFSlotNoExternal.SLOT2:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController2.ROMVersion.GetStringValue();
                case FlowIFSlotNoExternal.SLOT3:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController3.ROMVersion.GetStringValue();
                case FlowIFSlotNoExternal.SLOT4:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController4.ROMVersion.GetStringValue();
                case FlowIFSlotNoExternal.SLOT5:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController5.ROMVersion.GetStringValue();
                case FlowIFSlotNoExternal.SLOT6:
                    return srcGCZConfig.GCConfig.FlowControllers.FlowController6.ROMVersion.GetStringValue();
            }

            return string.Empty;
        }

    }//End Of Class
}//End Of Namespace
