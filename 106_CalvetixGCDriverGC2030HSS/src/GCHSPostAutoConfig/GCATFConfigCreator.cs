/*
 * Builds a configuration from the AF creator's no-AOC result and adds a TCD detector, its two
 * heaters, its flow settings and AOC autosampler settings. The detector on port Det4 gets a
 * pre-heater on AUX3 and a main heater on AUX4, and the matching heater modules, when present, are
 * set to the same types, registered as detector heaters and switched off. Its flow uses detector
 * APC 4 on slot 6, and flow controller 5 is set to the same type. When hasHSS is true, flow
 * controller 6 is set to a three-channel auxiliary APC whose first three APC modules map to ports
 * 6A, 6B and 6C.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    internal class GCATFConfigCreator
    {
        private GCZConfigData _defaultConfig;

        public GCATFConfigCreator(GCZConfigData defaultConfig)
        {
            _defaultConfig = defaultConfig;
        }

        public GCZConfigData Create(bool hasHSS)
        {
            // The returned object is edited in place; _defaultConfig is only handed to the other
            // creator.
            GCAFConfigCreator afCreator = new GCAFConfigCreator(_defaultConfig);
            GCZConfigData config = afCreator.CreateNoAOC();


            // Despite the variable name, the detector selected is the one on port Det4; if none
            // exists, the whole detector, heater and flow block is skipped, including flow
            // controller 5.
            var det5 = config.Modules.GCDets.GetDets().FirstOrDefault(
                one => one.Port.GetEnumValue() == DetNo.Det4);
            if (det5 != null)
            {
                var detID = Det_ID.TCD_S;
                det5.UnitType.UpdateByEnum(detID);
                // The name comes from the display value of the type just written, so it must
                // follow the UnitType update.
                det5.Name.UpdateByStringValue(det5.UnitType.GetDisplayValue());
                det5.LineNo.UpdateByEnum(ELineNo.Line1);
                // step2
                HeaterType preHeater = HeaterType.PRE_TCD;
                // The detector records the heater's type and port even when no heater module on
                // that port exists.
                var preHeaterPort = HeaterPort.AUX3;
                det5.PreHeater.UnitType.UpdateByEnum(preHeater);
                det5.PreHeater.Port.UpdateByEnum(preHeaterPort);
                var preColHeater = config.Modules.GCHeaters.GetHeaters().FirstOrDefault(
                    one => one.Port.GetEnumValue() == preHeaterPort);
                if (preColHeater != null)
                {
                    preColHeater.UnitType.UpdateByEnum(preHeater);
                    // The pre-column heater is registered with its port and as a detector heater,
                    // but left switched off.
                    preColHeater.Use.UpdateByBoolValue(false);
                    preColHeater.Purpose.UpdateByEnum(HeaterUseType.Det);

                    preColHeater.Name.UpdateByStringValue(preColHeater.UnitType.GetDisplayValue());
                    // The detector's pre-heater name uses the enum name, while the heater module
                    // above uses the display value; this is written only when the AUX3 heater
                    // module is found.
                    det5.PreHeater.Name.UpdateByStringValue(preHeater.ToString());
                    preColHeater.Position.UpdateByIntValue(0);
                }

                // step3
                HeaterType dtdHeater = HeaterType.TCD;
                var dtdHeaterPort = HeaterPort.AUX4;
                det5.Heater.UnitType.UpdateByEnum(dtdHeater);
                det5.Heater.Port.UpdateByEnum(dtdHeaterPort);
                // Same pattern as for the pre-heater: first heater module on the port, skipped if
                // absent.
                var dtdColHeater = config.Modules.GCHeaters.GetHeaters().FirstOrDefault(
                    one => one.Port.GetEnumValue() == dtdHeaterPort);
                if (dtdColHeater != null)
                {
                    dtdColHeater.UnitType.UpdateByEnum(dtdHeater);
                    dtdColHeater.Use.UpdateByBoolValue(false);
                    // The DTD heater is a detector heater as well, with position 4 against 0 for
                    // the pre-column heater.
                    dtdColHeater.Purpose.UpdateByEnum(HeaterUseType.Det);

                    dtdColHeater.Name.UpdateByStringValue(dtdHeater.ToString());
                    dtdColHeater.Position.UpdateByIntValue(4);
                }
                var flowUnitType = FlowUnitType.DAPC_TCD;
                // Slot 6 is used for the detector APC while flow controller 5 gets the matching
                // unit type.
                det5.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC4);
                det5.Flow.APCType.UpdateByEnum(flowUnitType);
                det5.Flow.APCSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT6);
                config.GCConfig.FlowControllers.FlowController5.UnitType.UpdateByEnum(flowUnitType);
            }

            //AOC
            config.Modules.GCAutoSamplers.AOC20is.LineNo.UpdateByEnum(ELineNo.Line1);
            // AOC settings are written whether or not a Det4 detector was found.
            config.Modules.GCAutoSamplers.AOC20is.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20is);
            config.Modules.GCAutoSamplers.AOC20is.UseAOC20s.UpdateByBoolValue(true);
            config.Modules.GCAutoSamplers.AOC20is.SamplerInfo.UnitType.UpdateByEnum(EAOCSamplerType.AOC20s);

            // Without HSS, flow controller 6 and APC modules 1 to 3 keep whatever the base
            // configuration gave them.
            if (hasHSS)
            {
                //step4 setting
                config.GCConfig.FlowControllers.FlowController6.UnitType.UpdateByEnum(FlowUnitType.AUX_APC3);

                // Each of the three modules gets its own virtual port on controller 6 and a fixed
                // name.
                var apc1Configurator = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow1);
                apc1Configurator.Setup(FlowIFVirtualPort.Port6A, "APC1");


                var apc2Configurator = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow2);
                apc2Configurator.Setup(FlowIFVirtualPort.Port6B, "APC2");


                var apc3Configurator = new AUXAPC3Configurator(config.Modules.GCAPCs.APCFlow3);
                apc3Configurator.Setup(FlowIFVirtualPort.Port6C, "APC3");
            }
            // Returns the configuration edited above.
            return config;
        }
    }
}
