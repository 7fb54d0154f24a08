using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    /// <summary>
    /// Creates the custom validators for the pump unit.
    /// </summary>
    internal class CustomValidatorFactoryPump : ICustomValidatorFactory
    {
        private string _packageKey;

        public CustomValidatorFactoryPump(string packageKey)
        {
            _packageKey = packageKey;
        }

        public string GetUnitID()
        {
            return UnitID.Pump.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // Mixing-percent and purge-line validators depend on which IDs are in the step. The
            // pressure and flow-program-stop validators are always added.
            var returnValue = CreateMixingPercentValidator(deviceSettings, idsForSymbolStep);
            returnValue.AddRange(CreatePurgeLineValidator(deviceSettings, idsForSymbolStep, deviceUID));
            returnValue.Add(new PumpPressureMinMaxValidator(deviceSettings));
            returnValue.Add(new PumpFlowProgramStopValidator(deviceSettings));
            return returnValue;
        }

        private List<IPropertyValidator> CreateMixingPercentValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep)
        {
            var moduleID = deviceSettings.ModuleID.ToEnum<ModuleID>(ModuleID.InstrumentID);

            // This pump type gets no mixing-percent validators at all.
            if (moduleID == ModuleID.Low_Pressure_Quaternary)
            {
                return new List<IPropertyValidator>();
            }

            // A step's settings carry every property of the unit, not only the changed ones,
            // so validators are created only for the properties that are present.

            var validators = new List<IPropertyValidator>();

            if (idsForSymbolStep.Any(x => x.Contains("PumpA.MixingPercent")))
            {
                validators.Add(new PumpMixingPercentValidator(deviceSettings, "A"));
            }

            // A binary pump checks only line A, and ternary pumps stop after B. Only the remaining
            // quaternary types reach line C.
            if (moduleID == ModuleID.High_Pressure_Binary)
            {
                return validators;
            }

            if (idsForSymbolStep.Any(x => x.Contains("PumpB.MixingPercent")))
            {
                validators.Add(new PumpMixingPercentValidator(deviceSettings, "B"));
            }

            if (moduleID == ModuleID.High_Pressure_Ternary || moduleID == ModuleID.Low_Pressure_Ternary)
            {
                return validators;
            }

            if (idsForSymbolStep.Any(x => x.Contains("PumpC.MixingPercent")))
            {
                validators.Add(new PumpMixingPercentValidator(deviceSettings, "C"));
            }

            return validators;
        }

        private List<IPropertyValidator> CreatePurgeLineValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, ModuleUniqueID deviceUID)
        {
            if (!idsForSymbolStep.Any(x => x.Contains("Autopurge.PurgeLine")))
            {
                return new List<IPropertyValidator>();
            }

            var totalSolvents = GetTotalSolventsCount(deviceSettings.ModuleID);

            // Creates one validator per solvent line, numbered from 1. For example, a
            // high-pressure quaternary pump gives validators 1 to 3, each told that the total is
            // 3.
            return Enumerable.Range(1, totalSolvents)
                             .Select(x => new PumpAutopurgeLineValidator(deviceUID, "PumpAutoPurgeLineValidator" + x.ToString(), totalSolvents, x)).Cast<IPropertyValidator>().ToList();
        }

        private int GetTotalSolventsCount(string moduleIDString)
        {
            var moduleID = moduleIDString.ToEnum<ModuleID>(ModuleID.InstrumentID);

            switch (moduleID)
            {
                case ModuleID.High_Pressure_Binary:
                    return 1;

                case ModuleID.High_Pressure_Ternary:
                case ModuleID.Low_Pressure_Ternary:
                    return 2;

                case ModuleID.High_Pressure_Quaternary:
                    return 3;

                case ModuleID.Low_Pressure_Quaternary:
                    return 4;

                // Module IDs that are not listed, including ones that fall back to InstrumentID,
                // are treated as having one solvent line.
                default:
                    return 1;
            }
        }
    }
}
