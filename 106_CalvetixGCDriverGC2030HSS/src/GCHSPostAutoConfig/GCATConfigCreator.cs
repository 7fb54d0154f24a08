using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;
using System.Linq;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// GC2030+AT構成時のコンフィグデータ作成クラス
    /// </summary>
    internal class GCATConfigCreator
    {
        /// <summary>
        /// Template whose current value seeds each new configuration; Create only reads it.
        /// </summary>
        GCZConfigData _defaultConfig;

        public GCATConfigCreator(GCZConfigData defaultConfig)
        {
            _defaultConfig = defaultConfig;
        }
        public GCZConfigData Create(bool hasHSS)
        {
            // Set default config data (GCAF)
            var targetConfig = new GCZConfigData();
            var curValue = this._defaultConfig.GetValue();
            targetConfig.Update(curValue);

            //InjectionPort
            var injPort = targetConfig.Modules.GCInjs.GetInjs().FirstOrDefault(
                one => one.InjPortNo.GetEnumValue() == InjNo.Inj1);
            if (injPort != null)
            {
                var injId = Inj_ID.SPL;
                injPort.UnitType.UpdateByEnum(injId);
                // Unlike the dual-line creator, the name here is the enum name rather than the
                // display value.
                injPort.Name.UpdateByStringValue(injId.ToString());
                injPort.LineNo.UpdateByEnum(ELineNo.Line1);

                // for PostAT
                var heaterType = HeaterType.SPL;
                var injectionPortHeaterPort = HeaterPort.INJ1;
                injPort.Heater.UnitType.UpdateByEnum(heaterType);
                injPort.Heater.Port.UpdateByEnum(injectionPortHeaterPort);
                // Heater
                var heater = targetConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == injectionPortHeaterPort);
                if (heater != null)
                {
                    heater.UnitType.UpdateByEnum(heaterType);
                    heater.Use.UpdateByBoolValue(false);
                    heater.Purpose.UpdateByEnum(HeaterUseType.Inj);
                    heater.Name.UpdateByStringValue(heaterType.ToString());
                    heater.Position.UpdateByIntValue(3);
                    injPort.Heater.MaxTemp.UpdateByDoubleValue(heater.MaxTemp.GetDoubleValue());
                }
                // SLOT2 pairs with FlowController2, and both are given AFC_PU.
                var unit = FlowUnitType.AFC_PU;  // All
                injPort.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);
                injPort.InjFlowCtrl.FlowType.UpdateByEnum(unit);
                injPort.InjFlowCtrl.FlowSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT2);
                targetConfig.GCConfig.FlowControllers.FlowController2.UnitType.UpdateByEnum(unit);
            }


            //Det.4
            var detector = targetConfig.Modules.GCDets.GetDets().FirstOrDefault(one => one.Port.GetEnumValue() == DetNo.Det4);
            if (detector != null)
            {
                var detId = Det_ID.TCD_S;
                detector.UnitType.UpdateByEnum(detId);
                detector.Name.UpdateByStringValue(detector.UnitType.GetDisplayValue());
                detector.LineNo.UpdateByEnum(ELineNo.Line1);

                // for PostAT
                var preHeaterType = HeaterType.PRE_TCD;
                // The pre-heater takes heater port INJ2, the same port the dual-line creator uses
                // for its Inj2 heater.
                var preDetPort = HeaterPort.INJ2;
                detector.PreHeater.UnitType.UpdateByEnum(preHeaterType);
                detector.PreHeater.Port.UpdateByEnum(preDetPort);
                // PreHeater
                var preHeater = targetConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == preDetPort);
                if (preHeater != null)
                {
                    preHeater.UnitType.UpdateByEnum(preHeaterType);
                    preHeater.Use.UpdateByBoolValue(false);
                    preHeater.Purpose.UpdateByEnum(HeaterUseType.Det);
                    // The heater entry is named from the unit type's display value, while the
                    // detector's PreHeater name is the enum name.
                    preHeater.Name.UpdateByStringValue(preHeater.UnitType.GetDisplayValue());
                    detector.PreHeater.Name.UpdateByStringValue(preHeaterType.ToString());
                    // Heater positions in this layout are 0 for the pre-heater, 3 for the injector
                    // heater and 4 for the detector heater.
                    preHeater.Position.UpdateByIntValue(0);
                }
                var heaterType = HeaterType.TCD;
                var heaterPort = HeaterPort.DET1;
                detector.Heater.UnitType.UpdateByEnum(heaterType);
                detector.Heater.Port.UpdateByEnum(heaterPort);
                // Heater
                var heater = targetConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == heaterPort);
                if (heater != null)
                {
                    heater.UnitType.UpdateByEnum(heaterType);
                    heater.Use.UpdateByBoolValue(false);
                    heater.Purpose.UpdateByEnum(HeaterUseType.Det);
                    heater.Name.UpdateByStringValue(heaterType.ToString());
                    heater.Position.UpdateByIntValue(4);
                }
                var unit = FlowUnitType.DAPC_TCD;
                // SLOT4 pairs with FlowController4, and both are given DAPC_TCD, unless the HSS
                // step below replaces the controller's type.
                detector.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);
                detector.Flow.APCType.UpdateByEnum(unit);
                detector.Flow.APCSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT4);
                targetConfig.GCConfig.FlowControllers.FlowController4.UnitType.UpdateByEnum(unit);
            }

            // Autosampler Line1
            targetConfig.Modules.GCAutoSamplers.AOC20is.LineNo.UpdateByEnum(ELineNo.Line1);
            targetConfig.Modules.GCAutoSamplers.AOC20is.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
            targetConfig.Modules.GCAutoSamplers.AOC20is.UseAOC20s.UpdateByBoolValue(true);
            targetConfig.Modules.GCAutoSamplers.AOC20is.SamplerInfo.UnitType.UpdateByEnum(EAOCSamplerType.AOC20s);

            // This runs after the detector step, so with hasHSS FlowController4 ends as AUX_APC3
            // instead of DAPC_TCD, while the detector's APCType and APCSlot keep their values.
            if (hasHSS)
            {
                targetConfig.GCConfig.FlowControllers.FlowController4.UnitType.UpdateByEnum(FlowUnitType.AUX_APC3);

                // APC flows 1 to 3 are bound to virtual ports 4A, 4B and 4C and named APC1 to
                // APC3.
                var aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow1);
                aux.Setup(FlowIFVirtualPort.Port4A, "APC1");

                aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow2);
                aux.Setup(FlowIFVirtualPort.Port4B, "APC2");

                aux = new AUXAPC3Configurator(targetConfig.Modules.GCAPCs.APCFlow3);
                aux.Setup(FlowIFVirtualPort.Port4C, "APC3");
            }

            return targetConfig;
        }
    }
}
