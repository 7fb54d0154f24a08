/*
 * Builds GC2030 configurations from a supplied default. CreateNoAOC starts a new GCZConfigData
 * from the default's value and sets up Inj1 as a PTV injector and Det2 as an FID detector, both on
 * Line1, along with their heaters and flow controllers. Create builds on that result: it adds an
 * AOC-20i on Line1 and, when hasHSS is true, three AUX APC3 channels. The default object is only
 * read through GetValue, and each call creates a new config object.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System.Linq;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig {
    ///////////////////////////////////////////////////////
    // GCAFConfigCreator
    //

    class GCAFConfigCreator {
        /// <summary>
        /// The template is kept for the creator's lifetime and read once per CreateNoAOC call.
        /// </summary>
        private GCZConfigData _defaultConfig;
        public GCAFConfigCreator(GCZConfigData defaultConfig) {
            this._defaultConfig = defaultConfig;
        }
        public GCZConfigData CreateNoAOC() {
            var config = new GCZConfigData();
            // Every later step edits config; _defaultConfig is touched only by this GetValue call.
            var ca = _defaultConfig.GetValue();
            config.Update(ca);

            // Only the injector on port Inj1 is changed. If there is none, the whole injector
            // block is skipped, including the FlowController2 update.
            var ia1 = config.Modules.GCInjs.GetInjs().FirstOrDefault(
                          one => one.InjPortNo.GetEnumValue() == InjNo.Inj1);
            if (ia1 != null) {
                var injType = Inj_ID.PTV;
                ia1.UnitType.UpdateByEnum(injType);
                ia1.Name.UpdateByStringValue(ia1.UnitType.GetDisplayValue());
                ia1.LineNo.UpdateByEnum(GCDriver.GC2030Definitions.ELineNo.Line1);

                var htype = HeaterType.PTV;
                var hport = HeaterPort.INJ1;
                ia1.Heater.UnitType.UpdateByEnum(htype);
                ia1.Heater.Port.UpdateByEnum(hport);
                // The injector's heater is pointed at port INJ1, then the heater-list entry with
                // that port is updated to match and its MaxTemp is copied into the injector's
                // heater. If no heater has that port, the injector heater's MaxTemp is left
                // unchanged.
                var chtra = config.Modules.GCHeaters.GetHeaters().FirstOrDefault(
                                one => one.Port.GetEnumValue() == hport);
                if (chtra != null) {
                    chtra.UnitType.UpdateByEnum(htype);
                    chtra.Use.UpdateByBoolValue(false);
                    chtra.Purpose.UpdateByEnum(HeaterUseType.Inj);
                    chtra.Name.UpdateByStringValue(htype.ToString());
                    ia1.Heater.MaxTemp.UpdateByDoubleValue(chtra.MaxTemp.GetDoubleValue());
                    chtra.Position.UpdateByIntValue(3);
                }

                var fType = FlowUnitType.AFC_PU;
                ia1.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);
                ia1.InjFlowCtrl.FlowType.UpdateByEnum(fType);
                // SLOT2 matches FlowController2 below. This is the same index-to-slot pairing that
                // InjAFCProvider.Convert uses, where index 1 gives SLOT2.
                ia1.InjFlowCtrl.FlowSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT2);
                config.GCConfig.FlowControllers.FlowController2.UnitType.UpdateByEnum(fType);
            }
            // Det2 is configured the same way as the injector, except that its heater MaxTemp is
            // not taken from the heater list.
            var d1 = config.Modules.GCDets.GetDets().FirstOrDefault(
                         one => one.Port.GetEnumValue() == DetNo.Det2);
            if (d1 != null) {
                var detType = Det_ID.FID;
                d1.UnitType.UpdateByEnum(detType);
                d1.Name.UpdateByStringValue(d1.UnitType.GetDisplayValue());
                d1.LineNo.UpdateByEnum(GCDriver.GC2030Definitions.ELineNo.Line1);

                var htype = HeaterType.FID;
                var hport = HeaterPort.DET2;
                d1.Heater.UnitType.UpdateByEnum(htype);
                d1.Heater.Port.UpdateByEnum(hport);
                var chtra = config.Modules.GCHeaters.GetHeaters().FirstOrDefault(
                                one => one.Port.GetEnumValue() == hport);
                if (chtra != null) {
                    chtra.UnitType.UpdateByEnum(htype);
                    chtra.Use.UpdateByBoolValue(false);
                    chtra.Purpose.UpdateByEnum(HeaterUseType.Det);
                    chtra.Name.UpdateByStringValue(htype.ToString());
                    chtra.Position.UpdateByIntValue(2);
                }

                var fType = FlowUnitType.DAPC_FID;
                d1.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);
                d1.Flow.APCType.UpdateByEnum(fType);
                // SLOT4 matches FlowController4, which is index 3 in InjAFCProvider's controller
                // list.
                d1.Flow.APCSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT4);
                config.GCConfig.FlowControllers.FlowController4.UnitType.UpdateByEnum(fType);
            }
            return config;
        }

        public GCZConfigData Create(bool hasHSS) {
            // Create always includes everything CreateNoAOC sets; the AOC and HSS settings are
            // layered on top.
            var config = CreateNoAOC();
            // AOC
            config.Modules.GCAutoSamplers.AOC20is.LineNo.UpdateByEnum(
                GCDriver.GC2030Definitions.ELineNo.Line1);
            config.Modules.GCAutoSamplers.AOC20is.AOCInfo.UnitType.UpdateByEnum(
                GCDriver.GC2030Definitions.EAOCType.AOC20i);
            config.Modules.GCAutoSamplers.AOC20is.UseAOC20s.UpdateByBoolValue(true);
            config.Modules.GCAutoSamplers.AOC20is.SamplerInfo.UnitType.UpdateByEnum(
                GCDriver.GC2030Definitions.EAOCSamplerType.NONE);
            // With hasHSS, FlowController3 becomes AUX_APC3 and the three APC flows are bound to
            // virtual ports 3A, 3B and 3C under the names APC1 to APC3. Without it, this method
            // leaves FlowController3 unchanged.
            if (hasHSS) {
                var flowSet = FlowUnitType.AUX_APC3;
                config.GCConfig.FlowControllers.FlowController3.UnitType.UpdateByEnum(flowSet);
                var configapc1 = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow1);
                configapc1.Setup(FlowIFVirtualPort.Port3A, "APC1");

                var configapc2 = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow2);
                configapc2.Setup(FlowIFVirtualPort.Port3B, "APC2");

                var configapc3 = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow3);
                configapc3.Setup(FlowIFVirtualPort.Port3C, "APC3");
            }

            return config;
        }
    }
}
