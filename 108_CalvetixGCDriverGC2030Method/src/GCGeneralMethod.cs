/*
 * Maps a gas chromatograph's general method settings to and from the device controller. The
 * constructor stores three hardware configuration objects and builds the settings groups from
 * them. The flame settings are marked usable only when an in-use FID or DFID detector has flow or
 * pressure control. SendBy writes the ready-check masks, flame mode, autozero, prep-start mode and
 * prerun program to the controller, and UpdateBy reads the same parameters back into the settings.
 * Ready-check flags travel as bit masks carried in float parameters, packed by FilpBit and
 * unpacked by GetFloatBit, with the same bit positions in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Holds the general-method settings groups and converts them to and from controller
    /// parameters. It derives from StructDataBase typed on itself.
    /// </summary>
    public class GCGeneralMethod : StructDataBase<GCGeneralMethod> 
    {
        /// <summary>
        /// The three configuration objects are stored before Initialize is called, because
        /// Initialize reads them to build every settings group. The base call passes DATA_ID and
        /// the general-method resource.
        /// </summary>
        public GCGeneralMethod(GCModules modulesConfig, RelaysConfig relaysConfig, GCCRG crgConfig)
            : base(DATA_ID, MethodResource.GeneralMethod, true, false)
        {
            _modulesConfig = modulesConfig;
            _relaysConfig = relaysConfig;
            _crgConfig = crgConfig;
            Initialize();
        }
        /// <summary>
        /// Upper bound on the rows UpdateBy reads back into PrerunProgram. A longer device list is
        /// cut after 100 rows.
        /// </summary>
        public static readonly int PRERUN_PGM_MAXROW = 100;
        public static readonly int TIME_PGM_MAXROW = 100;
        /// <summary>
        /// Identifier passed to the base constructor.
        /// </summary>
        public static readonly string DATA_ID = "GeneralMethod";
        
        /// <summary>
        /// Kept after construction so Initialize can build the settings groups from them, and so
        /// CreateChanged can hand the same configuration to a changed copy.
        /// </summary>
        private GCModules _modulesConfig;
        private RelaysConfig _relaysConfig;
        private GCCRG _crgConfig;

        /// <summary>
        /// Each settings group is created once in Initialize and can only be replaced from inside
        /// this class, so none of them is null after construction.
        /// </summary>
        public ReadyCheckModules ReadyCheck { get; private set; }
        public DetFlameSettings DetFlame { get; private set; }
        public AutozeroSettings AutoZero { get; private set; }
        public PrepSettings Prep { get; private set; }
        public TimeProgram PrerunProgram { get; private set; }
        public TimeProgram TimeProgram { get; private set; }
        

        /// <summary>
        /// Builds the changed copy through CreateChangedWithParams. It passes the same three
        /// configuration objects, so the copy is built from the same hardware configuration as this
        /// instance.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _modulesConfig, _relaysConfig, _crgConfig);
        }

        /// <summary>
        /// Builds all six settings groups. ReadyCheck is built from the module configuration, and
        /// the two time programs also receive the relay and CRG configuration.
        /// </summary>
        private void Initialize()
        {
            ReadyCheck = new ReadyCheckModules(_modulesConfig);

            // Starts false. With no detectors, with only unused ones, or with no FID or DFID that
            // has an APC, the flame settings stay unavailable.
            bool isCarGasAvailable = false;
            // Only detectors that the module configuration reports as available are checked. An
            // entry may still be null or not in use, so such entries are skipped below.
            var detConfigList = _modulesConfig.GCDets.GetAvailableDets();
            foreach (var detModuleConfig in detConfigList)
            {
                // 判断当前是否存在FID1或者FID2可以使用
                if (detModuleConfig == null || !detModuleConfig.IsUsing())
                {
                    continue;
                }
                // Both the unit type and the APC type are read as enums. Only FID and DFID units
                // count, and one qualifying detector is enough to set the flag.
                var detType = detModuleConfig.UnitType.GetEnumValue();
                var flowType = detModuleConfig.Flow.APCType.GetEnumValue();
                if (detType == Det_ID.FID || detType == Det_ID.DFID)
                { 
                    // 判断当前存在是流量或压力控制的apc
                    if(flowType != FlowUnitType.None)
                        isCarGasAvailable = true;
                }
            }

            DetFlame = new DetFlameSettings();
            // SendBy and UpdateBy both check DetFlame.IsAvailable before touching the AutoIgnite
            // parameter, so this flag decides whether flame settings are exchanged with the device
            // at all.
            DetFlame.SetAvailable(isCarGasAvailable);

            AutoZero = new AutozeroSettings();
            Prep = new PrepSettings();

            // 参考T3的做法,timeprogram的title为TimeProgram
            var getter = new PropertyNameGetter();
            // The two programs differ in their resource and in the final boolean argument. Each
            // gets the name taken from its own property expression.
            PrerunProgram = new TimeProgram(getter.GetName(() => PrerunProgram), MethodResource.PrerunProgram, _modulesConfig, _relaysConfig,
                _crgConfig,true);
            TimeProgram = new TimeProgram(getter.GetName(() => TimeProgram), MethodResource.TimeProgram, _modulesConfig, _relaysConfig,
                _crgConfig, false);
        }
        /// <summary>
        /// Pushes the method to the controller in a fixed order: ready-check masks, flame mode,
        /// autozero, prep-start mode, then the prerun program. Each optional setting is sent only
        /// when it is available. The main TimeProgram is not sent by this method.
        /// </summary>
        internal void SendBy(CBMObjZ gczCtrl)
        {
            var dfc = new DoubleFloatConverter();

            SendReadyCheck(gczCtrl);

            if (DetFlame.IsAvailable())
            {
                // Flame mode is a set of bits, with each enabled option ORing in its
                // Det_StartMode_Bit. With both options off, the controller receives 0.
                int detFlame = 0;
                if (DetFlame.AutoFlameOn.GetBoolValue())
                {
                    detFlame |= (int)Det_StartMode_Bit.DET_START_AUTOFLAME;
                }
                if (DetFlame.Reignite.GetBoolValue())
                {
                    detFlame |= (int)Det_StartMode_Bit.DET_START_RETRY;
                }
                // Reached only when the flame settings are available, which Initialize decided
                // from the detector configuration.
                gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.AutoIgnite,detFlame);
            }

            if (AutoZero.ZeroAfterReady.IsAvailable())
            {
                // Convert.ToSingle of a bool gives 1 for true and 0 for false.
                gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.AutoZeroAfterReady,Convert.ToSingle(AutoZero.ZeroAfterReady.GetBoolValue()));
            }
            if (Prep.PrepStart.IsAvailable())
            {
                // The enum value is passed unchanged to the controller's prep-start setter, and
                // UpdateBy reads it back through GetPrepStartMode.
                gczCtrl.SetPrepStartMode(Prep.PrepStart.GetEnumValue());
            }
            if (PrerunProgram.IsAvailable())
            {
                // 固定timeprogram为100,故该值必存在
                var nbWspgm = new WSTimeProgramData();
                // Elements are appended in index order. The loop stops at the first null element,
                // so no entry after it is sent.
                for (int i = 0; i < PrerunProgram.Elements.Count(); i++)
                {
                    var element = PrerunProgram.Elements.GetElement(i);
                    if (element == null) break;
                    nbWspgm.Append(element.CreateNCBMData());
                }
                // All rows are collected into one WSTimeProgramData and sent in a single call.
                gczCtrl.SetGCPrerunProgram(nbWspgm);
            }
        }

        /// <summary>
        /// Builds each ready-check bit mask from its flags and sends it as one float parameter.
        /// Every mask starts at 0 and only an available flag can set its bit, so an unavailable
        /// item is always sent as a cleared bit. UploadReadyCheck reads the same bit positions
        /// back.
        /// </summary>
        private void SendReadyCheck(CBMObjZ gczCtrl)
        {
            // Heater mask, bits 0 to 8: oven, injector 1, detector 1, injector 2, detector 2,
            // AUX3, AUX4, AUX5 and Sat. For example, oven and detector 1 on with all else off
            // gives binary 101, which is sent as 5.0.
            ulong heaterUnitSetValue = 0;
            if (ReadyCheck.HeaterUnit.OvenHTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 0, ReadyCheck.HeaterUnit.OvenHTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.INJ1HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 1, ReadyCheck.HeaterUnit.INJ1HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.Det1HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 2, ReadyCheck.HeaterUnit.Det1HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.INJ2HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 3, ReadyCheck.HeaterUnit.INJ2HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.Det2HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 4, ReadyCheck.HeaterUnit.Det2HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.AUX3HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 5, ReadyCheck.HeaterUnit.AUX3HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.AUX4HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 6, ReadyCheck.HeaterUnit.AUX4HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.AUX5HTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 7, ReadyCheck.HeaterUnit.AUX5HTReady.GetBoolValue());
            }
            if (ReadyCheck.HeaterUnit.SatHTReady.IsAvailable())
            {
                heaterUnitSetValue = FilpBit(heaterUnitSetValue, 8, ReadyCheck.HeaterUnit.SatHTReady.GetBoolValue());
            }
            // Every mask here uses at most 16 bits, and such integers fit exactly in a float, so
            // the value arrives without rounding.
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyHeaterPort, Convert.ToSingle(heaterUnitSetValue));

            // Bit 0 of this mask is ExternalWait, and bits 1 to 4 are detectors 1 to 4.
            ulong detUnitSetValue = 0;
            if (ReadyCheck.ExternalWait.IsAvailable())
            {
                detUnitSetValue = FilpBit(detUnitSetValue, 0, ReadyCheck.ExternalWait.GetBoolValue());
            }
            if (ReadyCheck.DetUnit.Det1Ready.IsAvailable())
            {
                detUnitSetValue = FilpBit(detUnitSetValue, 1, ReadyCheck.DetUnit.Det1Ready.GetBoolValue());
            }
            if (ReadyCheck.DetUnit.Det2Ready.IsAvailable())
            {
                detUnitSetValue = FilpBit(detUnitSetValue, 2, ReadyCheck.DetUnit.Det2Ready.GetBoolValue());
            }
            if (ReadyCheck.DetUnit.Det3Ready.IsAvailable())
            {
                detUnitSetValue = FilpBit(detUnitSetValue, 3, ReadyCheck.DetUnit.Det3Ready.GetBoolValue());
            }
            if (ReadyCheck.DetUnit.Det4Ready.IsAvailable())
            {
                detUnitSetValue = FilpBit(detUnitSetValue, 4, ReadyCheck.DetUnit.Det4Ready.GetBoolValue());
            }
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyDetFTDBID, Convert.ToSingle(detUnitSetValue));

            // Bits 0 to 2 carry carriers 1 to 3 and bits 3 to 5 carry purges 1 to 3. Carrier 4 and
            // purge 4 follow at bits 6 and 7.
            ulong injFlowsSetValue = 0;
            if (ReadyCheck.InjFlows.Car1Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 0, ReadyCheck.InjFlows.Car1Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Car2Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 1, ReadyCheck.InjFlows.Car2Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Car3Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 2, ReadyCheck.InjFlows.Car3Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Purge1Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 3, ReadyCheck.InjFlows.Purge1Ready.GetBoolValue());
            } 
            if (ReadyCheck.InjFlows.Purge2Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 4, ReadyCheck.InjFlows.Purge2Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Purge3Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 5, ReadyCheck.InjFlows.Purge3Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Car4Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 6, ReadyCheck.InjFlows.Car4Ready.GetBoolValue());
            }
            if (ReadyCheck.InjFlows.Purge4Ready.IsAvailable())
            {
                injFlowsSetValue = FilpBit(injFlowsSetValue, 7, ReadyCheck.InjFlows.Purge4Ready.GetBoolValue());
            }
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyCarrierFlowControl, Convert.ToSingle(injFlowsSetValue));
          
            // Detector APC n uses three bits starting at 3*(n-1), for H2, Air and Makeup. ECD
            // shares the Makeup bit and Ref shares the H2 bit, and because those checks come
            // later, the ECD or Ref value is what the bit holds when both are available. For
            // example, APC2 Makeup on with APC2 ECD off leaves bit 5 cleared.
            ulong detApcsSetValue = 0;
            if (ReadyCheck.DetApcs.DetAPC1.H2.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 0, ReadyCheck.DetApcs.DetAPC1.H2.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC1.Air.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 1, ReadyCheck.DetApcs.DetAPC1.Air.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC1.Makeup.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 2, ReadyCheck.DetApcs.DetAPC1.Makeup.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC1.ECD.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 2, ReadyCheck.DetApcs.DetAPC1.ECD.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC1.Ref.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 0, ReadyCheck.DetApcs.DetAPC1.Ref.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC2.H2.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 3, ReadyCheck.DetApcs.DetAPC2.H2.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC2.Air.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 4, ReadyCheck.DetApcs.DetAPC2.Air.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC2.Makeup.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 5, ReadyCheck.DetApcs.DetAPC2.Makeup.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC2.ECD.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 5, ReadyCheck.DetApcs.DetAPC2.ECD.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC2.Ref.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 3, ReadyCheck.DetApcs.DetAPC2.Ref.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC3.H2.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 6, ReadyCheck.DetApcs.DetAPC3.H2.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC3.Air.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 7, ReadyCheck.DetApcs.DetAPC3.Air.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC3.Makeup.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 8, ReadyCheck.DetApcs.DetAPC3.Makeup.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC3.ECD.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 8, ReadyCheck.DetApcs.DetAPC3.ECD.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC3.Ref.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 6, ReadyCheck.DetApcs.DetAPC3.Ref.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC4.H2.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 9, ReadyCheck.DetApcs.DetAPC4.H2.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC4.Air.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 10, ReadyCheck.DetApcs.DetAPC4.Air.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC4.Makeup.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 11, ReadyCheck.DetApcs.DetAPC4.Makeup.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC4.ECD.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 11, ReadyCheck.DetApcs.DetAPC4.ECD.GetBoolValue());
            }
            if (ReadyCheck.DetApcs.DetAPC4.Ref.IsAvailable())
            {
                detApcsSetValue = FilpBit(detApcsSetValue, 9, ReadyCheck.DetApcs.DetAPC4.Ref.GetBoolValue());
            }
            // For example, APC1 H2 and APC2 Air on with nothing else set gives bits 0 and 4, a
            // value of 17.
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyDetAPC, Convert.ToSingle(detApcsSetValue));

            // Auxiliary APC flags 1 to 16 take bits 0 to 15 of this first mask. Flags 17 and 18 go
            // to a second parameter, at bits 0 and 1.
            ulong apcAftsSetValue1 = 0;
            if (ReadyCheck.APCAFTs.APC1Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 0, ReadyCheck.APCAFTs.APC1Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC2Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 1, ReadyCheck.APCAFTs.APC2Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC3Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 2, ReadyCheck.APCAFTs.APC3Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC4Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 3, ReadyCheck.APCAFTs.APC4Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC5Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 4, ReadyCheck.APCAFTs.APC5Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC6Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 5, ReadyCheck.APCAFTs.APC6Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC7Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 6, ReadyCheck.APCAFTs.APC7Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC8Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 7, ReadyCheck.APCAFTs.APC8Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC9Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 8, ReadyCheck.APCAFTs.APC9Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC10Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 9, ReadyCheck.APCAFTs.APC10Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC11Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 10, ReadyCheck.APCAFTs.APC11Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC12Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 11, ReadyCheck.APCAFTs.APC12Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC13Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 12, ReadyCheck.APCAFTs.APC13Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC14Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 13, ReadyCheck.APCAFTs.APC14Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC15Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 14, ReadyCheck.APCAFTs.APC15Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC16Ready.IsAvailable())
            {
                apcAftsSetValue1 = FilpBit(apcAftsSetValue1, 15, ReadyCheck.APCAFTs.APC16Ready.GetBoolValue());
            }
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyAuxAPC1_16, Convert.ToSingle(apcAftsSetValue1));

            ulong apcAftsSetValue2 = 0;
            if (ReadyCheck.APCAFTs.APC17Ready.IsAvailable())
            {
                apcAftsSetValue2 = FilpBit(apcAftsSetValue2, 0, ReadyCheck.APCAFTs.APC17Ready.GetBoolValue());
            }
            if (ReadyCheck.APCAFTs.APC18Ready.IsAvailable())
            {
                apcAftsSetValue2 = FilpBit(apcAftsSetValue2, 1, ReadyCheck.APCAFTs.APC18Ready.GetBoolValue());
            }

            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyAuxAPC17_18, Convert.ToSingle(apcAftsSetValue2));

            // Baseline drift flags 1 to 4 occupy bits 0 to 3.
            ulong detBaselineSetValue = 0;
            if (ReadyCheck.DetBaseline.Drift1Ready.IsAvailable())
            {
                detBaselineSetValue = FilpBit(detBaselineSetValue, 0, ReadyCheck.DetBaseline.Drift1Ready.GetBoolValue());
            }
            if (ReadyCheck.DetBaseline.Drift2Ready.IsAvailable())
            {
                detBaselineSetValue = FilpBit(detBaselineSetValue, 1, ReadyCheck.DetBaseline.Drift2Ready.GetBoolValue());
            }
            if (ReadyCheck.DetBaseline.Drift3Ready.IsAvailable())
            {
                detBaselineSetValue = FilpBit(detBaselineSetValue, 2, ReadyCheck.DetBaseline.Drift3Ready.GetBoolValue());
            }
            if (ReadyCheck.DetBaseline.Drift4Ready.IsAvailable())
            {
                detBaselineSetValue = FilpBit(detBaselineSetValue, 3, ReadyCheck.DetBaseline.Drift4Ready.GetBoolValue());
            }
            gczCtrl.SetGeneralParameter(ParamCodeGCGeneral.ReadyBaselineDrift, Convert.ToSingle(detBaselineSetValue));
        }

        /// <summary>
        /// Reads the method back from the controller into the settings, the reverse of SendBy,
        /// using the same availability checks. Settings that are unavailable keep their current
        /// values.
        /// </summary>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            // Ready-check flags are read first, mirroring the order in SendBy.
            UploadReadyCheck(gczCtrl);
            if (DetFlame.IsAvailable())
            {
                // The float parameter is truncated to an int before the start-mode bits are
                // tested. Each flag then follows its own bit, and a value of 0 turns both flags
                // off.
                int detFlame = (int)gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.AutoIgnite);
                bool isOn = false;
                isOn = (detFlame & (int) Det_StartMode_Bit.DET_START_AUTOFLAME) != 0;
                DetFlame.AutoFlameOn.UpdateByBoolValue(isOn);
                isOn = (detFlame & (int) Det_StartMode_Bit.DET_START_RETRY) != 0;
                DetFlame.Reignite.UpdateByBoolValue(isOn);
            }

            if (AutoZero.ZeroAfterReady.IsAvailable())
            {
                var zeroAfterReady = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.AutoZeroAfterReady);
                // Convert.ToBoolean of a float is true for any nonzero value, so 1.0 reads as on
                // and 0.0 as off.
                AutoZero.ZeroAfterReady.UpdateByBoolValue(Convert.ToBoolean(zeroAfterReady));
            }
            if (Prep.PrepStart.IsAvailable())
            {
                var prepMode = gczCtrl.GetPrepStartMode();
                // UpdateByEnum takes the mode exactly as the controller returns it, the reverse of
                // SetPrepStartMode in SendBy.
                Prep.PrepStart.UpdateByEnum(prepMode);
            }

            // The prerun program is fetched even when it is unavailable. It is applied only when
            // the program is available and the controller returned data.
            WSTimeProgramData nbPrerunPgmData = null;
            gczCtrl.GetGCPrerunProgram(out nbPrerunPgmData);
            if (PrerunProgram.IsAvailable() && nbPrerunPgmData != null)
            {
                UploadTimeProgram(nbPrerunPgmData, PrerunProgram, PRERUN_PGM_MAXROW);
            }
        }

        /// <summary>
        /// Reads each ready-check parameter and splits it into 16 flags with GetFloatBit. Each
        /// available flag is then updated from the bit SendReadyCheck uses for it. Every index used
        /// is below 16, so the array lookups stay in range.
        /// </summary>
        private void UploadReadyCheck(CBMObjZ gczCtrl)
        {
            var ptHeaterUnit = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyHeaterPort);
            // arrayHeaterUnit indices 0 to 8 follow the heater bit order used in SendReadyCheck.
            var arrayHeaterUnit = GetFloatBit(ptHeaterUnit);

            if (ReadyCheck.HeaterUnit.OvenHTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.OvenHTReady.UpdateByBoolValue(arrayHeaterUnit[0]);
            }
            if (ReadyCheck.HeaterUnit.INJ1HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.INJ1HTReady.UpdateByBoolValue(arrayHeaterUnit[1]);
            }
            if (ReadyCheck.HeaterUnit.Det1HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.Det1HTReady.UpdateByBoolValue(arrayHeaterUnit[2]);
            }
            if (ReadyCheck.HeaterUnit.INJ2HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.INJ2HTReady.UpdateByBoolValue(arrayHeaterUnit[3]);
            }
            if (ReadyCheck.HeaterUnit.Det2HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.Det2HTReady.UpdateByBoolValue(arrayHeaterUnit[4]);
            }
            if (ReadyCheck.HeaterUnit.AUX3HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.AUX3HTReady.UpdateByBoolValue(arrayHeaterUnit[5]);
            }
            if (ReadyCheck.HeaterUnit.AUX4HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.AUX4HTReady.UpdateByBoolValue(arrayHeaterUnit[6]);
            }
            if (ReadyCheck.HeaterUnit.AUX5HTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.AUX5HTReady.UpdateByBoolValue(arrayHeaterUnit[7]);
            }
            if (ReadyCheck.HeaterUnit.SatHTReady.IsAvailable())
            {
                ReadyCheck.HeaterUnit.SatHTReady.UpdateByBoolValue(arrayHeaterUnit[8]);
            }

            // Index 0 of this array is ExternalWait, and indices 1 to 4 are detectors 1 to 4.
            var ptDetUnit = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyDetFTDBID);
            var arrayDetUnit = GetFloatBit(ptDetUnit);

            if (ReadyCheck.ExternalWait.IsAvailable())
            {
                ReadyCheck.ExternalWait.UpdateByBoolValue(arrayDetUnit[0]);
            }
            if (ReadyCheck.DetUnit.Det1Ready.IsAvailable())
            {
                ReadyCheck.DetUnit.Det1Ready.UpdateByBoolValue(arrayDetUnit[1]);
            }
            if (ReadyCheck.DetUnit.Det2Ready.IsAvailable())
            {
                ReadyCheck.DetUnit.Det2Ready.UpdateByBoolValue(arrayDetUnit[2]);
            }
            if (ReadyCheck.DetUnit.Det3Ready.IsAvailable())
            {
                ReadyCheck.DetUnit.Det3Ready.UpdateByBoolValue(arrayDetUnit[3]);
            }
            if (ReadyCheck.DetUnit.Det4Ready.IsAvailable())
            {
                ReadyCheck.DetUnit.Det4Ready.UpdateByBoolValue(arrayDetUnit[4]);
            }

            var ptInjFlow = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyCarrierFlowControl);
            var arrayInjflow = GetFloatBit(ptInjFlow);

            if (ReadyCheck.InjFlows.Car1Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Car1Ready.UpdateByBoolValue(arrayInjflow[0]);
            }
            if (ReadyCheck.InjFlows.Car2Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Car2Ready.UpdateByBoolValue(arrayInjflow[1]);
            }
            if (ReadyCheck.InjFlows.Car3Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Car3Ready.UpdateByBoolValue(arrayInjflow[2]);
            }     
            if (ReadyCheck.InjFlows.Purge1Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Purge1Ready.UpdateByBoolValue(arrayInjflow[3]);
            }
            if (ReadyCheck.InjFlows.Purge2Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Purge2Ready.UpdateByBoolValue(arrayInjflow[4]);
            }     
            if (ReadyCheck.InjFlows.Purge3Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Purge3Ready.UpdateByBoolValue(arrayInjflow[5]);
            }
            if (ReadyCheck.InjFlows.Car4Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Car4Ready.UpdateByBoolValue(arrayInjflow[6]);
            }
            if (ReadyCheck.InjFlows.Purge4Ready.IsAvailable())
            {
                ReadyCheck.InjFlows.Purge4Ready.UpdateByBoolValue(arrayInjflow[7]);
            }

            // For each detector APC, only the H2, Air and Makeup positions are read back, at bits
            // 3*(n-1) to 3*(n-1)+2.
            var ptDetApcs = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyDetAPC);
            var arrayDetApcs = GetFloatBit(ptDetApcs);

            if (ReadyCheck.DetApcs.DetAPC1.H2.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC1.H2.UpdateByBoolValue(arrayDetApcs[0]);
            }
            if (ReadyCheck.DetApcs.DetAPC1.Air.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC1.Air.UpdateByBoolValue(arrayDetApcs[1]);
            }
            if (ReadyCheck.DetApcs.DetAPC1.Makeup.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC1.Makeup.UpdateByBoolValue(arrayDetApcs[2]);
            }
           
            if (ReadyCheck.DetApcs.DetAPC2.H2.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC2.H2.UpdateByBoolValue(arrayDetApcs[3]);
            }
            if (ReadyCheck.DetApcs.DetAPC2.Air.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC2.Air.UpdateByBoolValue(arrayDetApcs[4]);
            }
            if (ReadyCheck.DetApcs.DetAPC2.Makeup.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC2.Makeup.UpdateByBoolValue(arrayDetApcs[5]);
            }
           
            if (ReadyCheck.DetApcs.DetAPC3.H2.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC3.H2.UpdateByBoolValue(arrayDetApcs[6]);
            }
            if (ReadyCheck.DetApcs.DetAPC3.Air.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC3.Air.UpdateByBoolValue(arrayDetApcs[7]);
            }
            if (ReadyCheck.DetApcs.DetAPC3.Makeup.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC3.Makeup.UpdateByBoolValue(arrayDetApcs[8]);
            }
          
            if (ReadyCheck.DetApcs.DetAPC4.H2.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC4.H2.UpdateByBoolValue(arrayDetApcs[9]);
            }
            if (ReadyCheck.DetApcs.DetAPC4.Air.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC4.Air.UpdateByBoolValue(arrayDetApcs[10]);
            }
            if (ReadyCheck.DetApcs.DetAPC4.Makeup.IsAvailable())
            {
                ReadyCheck.DetApcs.DetAPC4.Makeup.UpdateByBoolValue(arrayDetApcs[11]);
            }
            

            var ptApcAft1 = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyAuxAPC1_16);
            var arrayApcAft1 = GetFloatBit(ptApcAft1);
            if (ReadyCheck.APCAFTs.APC1Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC1Ready.UpdateByBoolValue(arrayApcAft1[0]);
            }
            if (ReadyCheck.APCAFTs.APC2Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC2Ready.UpdateByBoolValue(arrayApcAft1[1]);
            }
            if (ReadyCheck.APCAFTs.APC3Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC3Ready.UpdateByBoolValue(arrayApcAft1[2]);
            }
            if (ReadyCheck.APCAFTs.APC4Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC4Ready.UpdateByBoolValue(arrayApcAft1[3]);
            }           
            if (ReadyCheck.APCAFTs.APC5Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC5Ready.UpdateByBoolValue(arrayApcAft1[4]);
            }
            if (ReadyCheck.APCAFTs.APC6Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC6Ready.UpdateByBoolValue(arrayApcAft1[5]);
            }
            if (ReadyCheck.APCAFTs.APC7Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC7Ready.UpdateByBoolValue(arrayApcAft1[6]);
            }
            if (ReadyCheck.APCAFTs.APC8Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC8Ready.UpdateByBoolValue(arrayApcAft1[7]);
            }            
            if (ReadyCheck.APCAFTs.APC9Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC9Ready.UpdateByBoolValue(arrayApcAft1[8]);
            }
            if (ReadyCheck.APCAFTs.APC10Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC10Ready.UpdateByBoolValue(arrayApcAft1[9]);
            }
            if (ReadyCheck.APCAFTs.APC11Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC11Ready.UpdateByBoolValue(arrayApcAft1[10]);
            }
            if (ReadyCheck.APCAFTs.APC12Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC12Ready.UpdateByBoolValue(arrayApcAft1[11]);
            }            
            if (ReadyCheck.APCAFTs.APC13Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC13Ready.UpdateByBoolValue(arrayApcAft1[12]);
            }
            if (ReadyCheck.APCAFTs.APC14Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC14Ready.UpdateByBoolValue(arrayApcAft1[13]);
            }
            if (ReadyCheck.APCAFTs.APC15Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC15Ready.UpdateByBoolValue(arrayApcAft1[14]);
            }
            if (ReadyCheck.APCAFTs.APC16Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC16Ready.UpdateByBoolValue(arrayApcAft1[15]);
            }

            // The second auxiliary mask holds only APC17 and APC18, at bits 0 and 1.
            var ptApcAft2 = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyAuxAPC17_18);
            var arrayApcAft2 = GetFloatBit(ptApcAft2);
            if (ReadyCheck.APCAFTs.APC17Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC17Ready.UpdateByBoolValue(arrayApcAft2[0]);
            }
            if (ReadyCheck.APCAFTs.APC18Ready.IsAvailable())
            {
                ReadyCheck.APCAFTs.APC18Ready.UpdateByBoolValue(arrayApcAft2[1]);
            }

            var ptDetBaseline = gczCtrl.GetGeneralParameter(ParamCodeGCGeneral.ReadyBaselineDrift);
            var arrayDetBaseline = GetFloatBit(ptDetBaseline);
            if (ReadyCheck.DetBaseline.Drift1Ready.IsAvailable())
            {
                ReadyCheck.DetBaseline.Drift1Ready.UpdateByBoolValue(arrayDetBaseline[0]);
            }
            if (ReadyCheck.DetBaseline.Drift2Ready.IsAvailable())
            {
                ReadyCheck.DetBaseline.Drift2Ready.UpdateByBoolValue(arrayDetBaseline[1]);
            }
            if (ReadyCheck.DetBaseline.Drift3Ready.IsAvailable())
            {
                ReadyCheck.DetBaseline.Drift3Ready.UpdateByBoolValue(arrayDetBaseline[2]);
            }
            if (ReadyCheck.DetBaseline.Drift4Ready.IsAvailable())
            {
                ReadyCheck.DetBaseline.Drift4Ready.UpdateByBoolValue(arrayDetBaseline[3]);
            }
        }

        /// <summary>
        /// Replaces the rows of targetPgm with the device rows from timeProgram. Each row becomes a
        /// struct of time, command and argument built from the element metadata's defaults, and the
        /// keyed element is appended in device order.
        /// </summary>
        private void UploadTimeProgram(WSTimeProgramData timeProgram, TimeProgram targetPgm, int maxRowNum)
        {
            var dfc = new DoubleFloatConverter();

            // The entry metadata serves only as the template for each new row's time, command and
            // argument values.
            TimeProgramElement temp = targetPgm.Elements.GetEntryMetaData() as TimeProgramElement;
            List<WSTimeProgramData.OneLineData> nbList = timeProgram.GetDataList();
            // Cleared before the loop, so the program ends empty if the device list is empty or
            // its first time is zero.
            targetPgm.Elements.Clear();
            // Holds the number of rows added so far plus one. Skipped rows do not advance it.
            int count = 1;
            foreach (var line in nbList)
            {
                // A time below FLOAT_EPSILON ends the list, so a zero-time row and every row after
                // it are dropped. With maxRowNum 100, the loop stops before a 101st row is added.
                if (count > maxRowNum || line.Time < DecimalPlacesService.FLOAT_EPSILON) break;

                var timeValue = temp.Time.GetDefault() as IValueDouble;
                // The device's float time goes through DoubleFloatConverter to become the row's
                // double value. The argument is converted the same way further down.
                var timeChanged = timeValue.CreateChanged(dfc.ToDouble(line.Time));

                var device = line.Device;
                var func = line.Func;
                // The device code is matched to ETimeProgramDevice by name. Enum.Parse throws
                // ArgumentException when that name is not a member, which leaves the upload
                // stopped with the target already cleared.
                var targetDev = (ETimeProgramDevice) Enum.Parse(typeof (ETimeProgramDevice), device.ToString());
                // Only the command named values listed under this device's name are searched for
                // the function code.
                var filteredList = temp.Command.GetFilteredNamedValues(targetDev.ToString());
                // The command is the named value for that device with the same function code. A
                // row whose function this method does not offer is skipped.
                var funcStr = filteredList.OfType<TimeProgramNamedString>().FirstOrDefault(n => n.GetCode() == func);
                if (funcStr == null) continue;
                var cmdValue = temp.Command.GetValue() as IValueString;
                var cmdChanged = cmdValue.CreateChanged(funcStr.GetValue());

                var arg = line.Value;
                var argValue = temp.Arg.GetDefault() as IValueDouble;
                var argChanged = argValue.CreateChanged(dfc.ToDouble(arg));

                // Time, command and argument are combined into one StructValue in that order, then
                // wrapped as a keyed element of the template type.
                var rawValue = temp.GetDefault() as StructValue;
                var pgmChanged = rawValue.CreateChanged(timeChanged, cmdChanged, argChanged) as StructValue;
                var keyValue = temp.CreateChanged(pgmChanged);
                // count advances only here, after a row has actually been added.
                targetPgm.Elements.Add(keyValue);
                count++;
            }

        }

        /// <summary>
        /// Returns source with the bit at index set when bitOn is true and cleared when it is
        /// false, keeping all other bits. For example, source 0b0101 with index 1 and true gives
        /// 0b0111; with index 0 and false it gives 0b0100.
        /// </summary>
        private ulong FilpBit(ulong source, byte index, bool bitOn)
        {
            // For example, index 3 gives the mask 8, binary 1000.
            ulong filpTarget = ((ulong)1) << index;
            ulong ret = source;
            if (bitOn)
            {
                ret = ret | filpTarget;
            }
            else
            {
                // Inverting the single-bit mask gives all ones except at index, so the AND clears
                // just that bit.
                var clearMask = ~filpTarget;
                ret = ret & clearMask;
            }
            return ret;
        }

        /// <summary>
        /// Splits a float parameter into 16 flags, with ret[0] as the least significant bit. The
        /// value is first truncated to a 16-bit short, so any fraction is dropped.
        /// </summary>
        private bool[] GetFloatBit(float source)
        {
            // The array always has 16 entries, so callers can index 0 to 15 without checks.
            var ret = new bool[16];
            // Convert.ToString with base 2 omits leading zeros, so PadLeft brings the string to 16
            // characters and the last character is always bit 0. For example, 5.0 gives 101,
            // padded to 0000000000000101.
            var bits = Convert.ToString((short)source, 2).PadLeft(16, '0');
            int count = 0;
            // Walks the string from its end so each bit lands at its own index. For 5.0, ret[0]
            // and ret[2] are true and the rest are false.
            for (int index = bits.Length - 1; index >= 0; index--)
            {
                ret[count] = bits[index] == '1';
                count++;
            }
            
            return ret;
        }
    }
}
