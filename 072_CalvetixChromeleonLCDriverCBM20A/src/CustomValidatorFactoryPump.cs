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
            return UnitID.PUMP.ToString();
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
            var moduleID = deviceSettings.ModuleID.ToEnum<ModuleID>(ModuleID.Unknown);

            // This pump type gets no mixing-percent validators at all.
            if (moduleID == ModuleID.LPGE)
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

            // ISO checks only pump A, BGE and BINPUMP stop after pump B. Only the remaining
            // TGE reaches pump C.
            if (moduleID == ModuleID.ISO)
            {
                return validators;
            }

            if (idsForSymbolStep.Any(x => x.Contains("PumpB.MixingPercent")))
            {
                validators.Add(new PumpMixingPercentValidator(deviceSettings, "B"));
            }

            if (moduleID == ModuleID.BGE || moduleID == ModuleID.BINPUMP)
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
            // TGE pump gives validators 1 to 3, each told that the total is
            // 3.
            return Enumerable.Range(1, totalSolvents)
                             .Select(x => new PumpAutopurgeLineValidator(deviceUID, "PumpAutoPurgeLineValidator" + x.ToString(), totalSolvents, x)).Cast<IPropertyValidator>().ToList();
        }

        private int GetTotalSolventsCount(string moduleIDString)
        {
            var moduleID = moduleIDString.ToEnum<ModuleID>(ModuleID.Unknown);

            switch (moduleID)
            {
                case ModuleID.ISO:
                    return 1;

                case ModuleID.BGE:
                case ModuleID.BINPUMP:
                    return 2;

                case ModuleID.TGE:
                    return 3;

                case ModuleID.LPGE:
                    return 4;

                // Module IDs that are not listed, including ones that fall back to Unknown,
                // are treated as having one solvent line.
                default:
                    return 1;
            }
        }
    }
}
