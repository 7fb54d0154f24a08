using System.Linq;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    class GCAFBIDConfigCreator
    {
        /// <summary>
        /// Used only as input to GCAFConfigCreator on each Create call.
        /// </summary>
        private GCDriver.GC2030Config.GCZConfigData _defaultConfig;

        public GCAFBIDConfigCreator(GCDriver.GC2030Config.GCZConfigData defaultConfig)
        {
            this._defaultConfig = defaultConfig;
        }

        public GCDriver.GC2030Config.GCZConfigData Create(bool hasHSS)
        {
            var afConfigCreator = new GCAFConfigCreator(_defaultConfig);
            GCDriver.GC2030Config.GCZConfigData gcConfigData = afConfigCreator.CreateNoAOC();

            //Det
            var newBIDEtcConfig = gcConfigData.Modules.GCDets.GetDets().FirstOrDefault(one => one.Port.GetEnumValue() == DetNo.Det2);
            // Without a detector on Det2, the detector, heater and flow changes are skipped, but
            // the autosampler and APC changes below still apply.
            if(newBIDEtcConfig != null)
            {                
                Det_ID newDetType = Det_ID.BID;
                newBIDEtcConfig.UnitType.UpdateByEnum(newDetType);
                // The name is taken from the display text of the unit type, so it must be set
                // after the type is updated.
                newBIDEtcConfig.Name.UpdateByStringValue(newBIDEtcConfig.UnitType.GetDisplayValue());
                newBIDEtcConfig.LineNo.UpdateByEnum(GCDriver.GC2030Definitions.ELineNo.Line1);

                //Heater
                HeaterType newHeaterType = HeaterType.BID;
                HeaterPort newHeaterPort = HeaterPort.AUX5;

                newBIDEtcConfig.Heater.UnitType.UpdateByEnum(newHeaterType);
                newBIDEtcConfig.Heater.Port.UpdateByEnum(newHeaterPort);

                // The heater module on AUX5 is updated to match the detector's heater. It is left
                // disabled (Use false) and placed at position 4.
                var heater = gcConfigData.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.Port.GetEnumValue() == newHeaterPort);
                if(heater != null)
                {
                    heater.UnitType.UpdateByEnum(newHeaterType);
                    heater.Use.UpdateByBoolValue(false);
                    heater.Purpose.UpdateByEnum(HeaterUseType.AddHeater);
                    heater.Name.UpdateByStringValue(newHeaterType.ToString());
                    heater.Position.UpdateByIntValue(4);
                }

                //AddFlow
                FlowUnitType newAddFlowType = FlowUnitType.DAPC_FPD;

                newBIDEtcConfig.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC3); //APC2
                newBIDEtcConfig.Flow.APCType.UpdateByEnum(newAddFlowType);
                newBIDEtcConfig.Flow.APCSlot.UpdateByEnum(FlowIFSlotNoExternal.SLOT5);


                // Flow controller 5 gets the same unit type as the detector's additional flow, and
                // He purifier 1 is tied to CAR1.
                gcConfigData.GCConfig.FlowControllers.FlowController5.UnitType.UpdateByEnum(newAddFlowType);
                gcConfigData.GCConfig.HePurifiers.He1FlowControl.UpdateByEnum(HPC.CAR1);
            }

            gcConfigData.Modules.GCAutoSamplers.AOC20is.LineNo.UpdateByEnum(GCDriver.GC2030Definitions.ELineNo.Line1);
            gcConfigData.Modules.GCAutoSamplers.AOC20is.AOCInfo.UnitType.UpdateByEnum(GCDriver.GC2030Definitions.EAOCType.AOC20is);
            gcConfigData.Modules.GCAutoSamplers.AOC20is.UseAOC20s.UpdateByBoolValue(true);
            gcConfigData.Modules.GCAutoSamplers.AOC20is.SamplerInfo.UnitType.UpdateByEnum(GCDriver.GC2030Definitions.EAOCSamplerType.AOC20s);


            if (hasHSS == true)
            {
                gcConfigData.GCConfig.FlowControllers.FlowController4.UnitType.UpdateByEnum(FlowUnitType.AUX_APC3);

                // Each APC module gets its own virtual port (4A, 4B or 4C) and a matching name
                // from APC1 to APC3.
                AUXAPC3Configurator apc1 = new AUXAPC3Configurator(gcConfigData.Modules.GCAPCs.APCFlow1);
                apc1.Setup(FlowIFVirtualPort.Port4A, "APC1");

                AUXAPC3Configurator apc2 = new AUXAPC3Configurator(gcConfigData.Modules.GCAPCs.APCFlow2);
                apc2.Setup(FlowIFVirtualPort.Port4B, "APC2");

                AUXAPC3Configurator apc3 = new AUXAPC3Configurator(gcConfigData.Modules.GCAPCs.APCFlow3);
                apc3.Setup(FlowIFVirtualPort.Port4C, "APC3");
            }

            return gcConfigData;
        }

    }

    class AUXAPC3Configurator
    {
        private GCDriver.GC2030Config.APCModuleConfig _apcConfig;

        public AUXAPC3Configurator(GCDriver.GC2030Config.APCModuleConfig apcConfig)
        {
            this._apcConfig = apcConfig;
        }

        /// <summary>
        /// Overwrites the unit type, use, slot and name; other settings of the module are left as
        /// they were.
        /// </summary>
        public void Setup(FlowIFVirtualPort port, string name)
        {
            _apcConfig.UnitType.UpdateByEnum(FlowUnitType.AUX_APC3);
            _apcConfig.ForUse.UpdateByEnum(AddFlowUseType.AddFlow);
            _apcConfig.Slot.UpdateByEnum(port);
            _apcConfig.Name.UpdateByStringValue(name);
        }      
    }
}
