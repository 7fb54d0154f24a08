using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using System.Linq; // FirstOrDefault;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    internal class GCAFDualConfigCreator
    {
        /// <summary>
        /// Source configuration handed to GCAFConfigCreator; Create itself only passes it on.
        /// </summary>
        GCZConfigData _defaultConfig;

        public GCAFDualConfigCreator(GCZConfigData defaultConfig)
        {
            _defaultConfig = defaultConfig;
        }
        /// <summary>
        /// Returns the configured instance; hasHSS only adds the AUX APC3 block at the end, and all
        /// other steps run either way.
        /// </summary>
        public GCZConfigData Create(bool hasHSS)
        {
            // Set default Single config data
            var creator = new GCAFConfigCreator(this._defaultConfig);
            var targetConfig = creator.CreateNoAOC();
            targetConfig.Modules.NumberOfLines.UpdateByIntValue(2);

            //InjectionPort2
            var injPort2 = targetConfig.Modules.GCInjs.GetInjs().FirstOrDefault(
                one => one.InjPortNo.GetEnumValue() == InjNo.Inj2);
            if (injPort2 != null)
            {
                var injId = Inj_ID.SPL;
                injPort2.UnitType.UpdateByEnum(injId);
                // The name is the unit type's display value with "2" appended.
                injPort2.Name.UpdateByStringValue(injPort2.UnitType.GetDisplayValue() + "2");
                injPort2.LineNo.UpdateByEnum(ELineNo.Line2);

                // for PostAT
                var heaterType = HeaterType.SPL;
                var injectionPortHeaterPort = HeaterPort.INJ2;
                injPort2.Heater.UnitType.UpdateByEnum(heaterType);
                injPort2.Heater.Port.UpdateByEnum(injectionPortHeaterPort);
                // Heater
                var heater = targetConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == injectionPortHeaterPort);
                // Heaters are matched by port; if none uses INJ2, the heater entry is left alone
                // and the injector heater's MaxTemp is not copied.
                if (heater != null)
                {
                    heater.UnitType.UpdateByEnum(heaterType);
                    heater.Use.UpdateByBoolValue(false);
                    heater.Purpose.UpdateByEnum(HeaterUseType.Inj);
                    heater.Name.UpdateByStringValue(heaterType.ToString());
                    injPort2.Heater.MaxTemp.UpdateByDoubleValue(heater.MaxTemp.GetDoubleValue());
                    heater.Position.UpdateByIntValue(7);
                }

                var unit = FlowUnitType.AFC_PU;
                // The injector's flow slot SLOT1 and FlowController1 both receive the AFC_PU unit
                // type, so change them together.
                injPort2.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car2);
                injPort2.InjFlowCtrl.FlowType.UpdateByEnum(unit);
                injPort2.InjFlowCtrl.FlowSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT1);
                targetConfig.GCConfig.FlowControllers.FlowController1.UnitType.UpdateByEnum(unit);
            }


            //Det4
            var detector = targetConfig.Modules.GCDets.GetDets().FirstOrDefault(one => one.Port.GetEnumValue() == DetNo.Det4);
            if (detector != null)
            {
                var detId = Det_ID.FID;
                detector.UnitType.UpdateByEnum(detId);
                detector.Name.UpdateByStringValue(detector.UnitType.GetDisplayValue());
                detector.LineNo.UpdateByEnum(ELineNo.Line2);

                // for PostAT
                var heaterType = HeaterType.None;
                var detectorHeaterPort = HeaterPort.DET2;
                detector.Heater.UnitType.UpdateByEnum(heaterType);
                detector.Heater.Port.UpdateByEnum(detectorHeaterPort);
                // Heater
                var heater = targetConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == detectorHeaterPort);
                if (heater != null)
                {
                    heater.UnitType.UpdateByEnum(heaterType);
                    heater.Use.UpdateByBoolValue(false);
                    heater.Purpose.UpdateByEnum(HeaterUseType.Det);
                    heater.Name.UpdateByStringValue(heaterType.ToString());
                    heater.Position.UpdateByIntValue(6);
                }
                var unit = FlowUnitType.DAPC_FID;
                // SLOT3 pairs with FlowController3, which gets the same DAPC_FID unit type.
                detector.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);
                detector.Flow.APCType.UpdateByEnum(unit);
                detector.Flow.APCSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT3);
                targetConfig.GCConfig.FlowControllers.FlowController3.UnitType.UpdateByEnum(unit);
            }

            // Autosampler Line1
            targetConfig.Modules.GCAutoSamplers.AOC20dM.LineNo.UpdateByEnum(ELineNo.Line1);
            targetConfig.Modules.GCAutoSamplers.AOC20dM.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20dMaster);
            targetConfig.Modules.GCAutoSamplers.AOC20dM.UseAOC20s.UpdateByBoolValue(true);
            targetConfig.Modules.GCAutoSamplers.AOC20dM.SamplerInfo.UnitType.UpdateByEnum(EAOCSamplerType.AOC20s);

            // Autosampler Line2
            targetConfig.Modules.GCAutoSamplers.AOC20dS.LineNo.UpdateByEnum(ELineNo.Line2);
            targetConfig.Modules.GCAutoSamplers.AOC20dS.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20dSlave);
            targetConfig.Modules.GCAutoSamplers.AOC20dS.UseAOC20s.UpdateByBoolValue(true);
            targetConfig.Modules.GCAutoSamplers.AOC20dS.SamplerInfo.UnitType.UpdateByEnum(EAOCSamplerType.AOC20s);

            // Flow controller 5 is set to AUX_APC3, and APC flows 1 to 3 are bound to its virtual
            // ports 5A, 5B and 5C with the names APC1 to APC3.
            if (hasHSS)
            {
                targetConfig.GCConfig.FlowControllers.FlowController5.UnitType.UpdateByEnum(FlowUnitType.AUX_APC3);

                var aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow1);
                aux.Setup(FlowIFVirtualPort.Port5A, "APC1");

                aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow2);
                aux.Setup(FlowIFVirtualPort.Port5B, "APC2");

                aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow3);
                aux.Setup(FlowIFVirtualPort.Port5C, "APC3");
            }

            return targetConfig;
        }
    }
}
