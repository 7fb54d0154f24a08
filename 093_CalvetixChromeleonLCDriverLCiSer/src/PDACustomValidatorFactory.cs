/*
 * Builds the property validators for a PDA unit. Create adds a signal validator for each of
 * Signal1 to Signal8, Reference and Spectrum that has settings on the device, plus two analog
 * validators that need no settings. It then appends acquire-flag validators and start and stop
 * acquisition time validators, which are added for every device. Signals without settings are
 * skipped silently, so the list grows with the configured signals.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class PDACustomValidatorFactory : ICustomValidatorFactory
    {
        public string GetUnitID() { return "PDA"; }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyValidator> validatorList = new List<IPropertyValidator>();

            // This local count and the static SignalCount are separate constants that both equal
            // 8, so changing one does not change the other.
            int signalCount = 8;

            for (int signalNumber = 1; signalNumber <= signalCount; signalNumber++)
            {
                string signalID = "Signal" + signalNumber.ToString();
                // When several settings share the ID, only the first is validated.
                ISignalSettings signalSettings = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
                if (signalSettings != null)
                {
                    // The property key is the prefix plus the signal ID, for example
                    // "2DDataAcquisitionSettings_Signal3".
                    validatorList.Add(new PDA2DSignalValidator(deviceUID, signalSettings, "2DDataAcquisitionSettings_" + signalID));
                }
            }

            // Reference
            {
                ISignalSettings ss = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == "Reference");
                if (ss != null)
                {
                    validatorList.Add(PDA2DSignalValidator.CreateReference(deviceUID, ss, "2DDataAcquisitionSettings_" + "Reference"));
                }
            }
            // Analog
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_1", "2DDataAcquisitionSettings_" + "Analog_1"));
            // Both analog validators are built from a fixed name rather than from signal settings,
            // so they are added even when the device lists no analog signal.
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_2", "2DDataAcquisitionSettings_" + "Analog_2"));

            // Spectrum
            {
                ISignalSettings ss = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == "Spectrum");
                if (ss != null)
                {
                    // Spectrum gets the 3D validator but keeps the same 2DDataAcquisitionSettings_
                    // key prefix as the 2D signals.
                    validatorList.Add(new PDA3DSignalValidator(deviceUID, ss, "2DDataAcquisitionSettings_" + "Spectrum"));
                }
            }


            CreateAcquireSignalValidators(deviceUID).ForEach(m => validatorList.Add(m));
            CreateAcquireTimeValidators(deviceUID).ForEach(m => validatorList.Add(m));

            return validatorList;
        }

        /// <summary>
        /// Adds one acquire validator per channel, numbered from 1, then one each for Spectrum and
        /// Reference with number 0, giving ten in all. For example, i = 2 gives
        /// "WavelengthSetting2D_Ch3.Acquire" with number 3.
        /// </summary>
        private List<IPropertyValidator> CreateAcquireSignalValidators(ModuleUniqueID deviceUID)
        {
            List<IPropertyValidator> validatorList = new List<IPropertyValidator>();

            Calvetix.ChromeleonLCDriver.LCiCustomValidators.PDASignalAcquisitionValidator.EnumSignalType signalType = Calvetix.ChromeleonLCDriver.LCiCustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Signal;

            for (int i = 0; i < SignalCount; i++)
            {
                validatorList.Add(new PDASignalAcquisitionValidator(deviceUID, string.Format("WavelengthSetting2D_Ch{0}.Acquire", i + 1), i + 1, signalType));
            }

            signalType = Calvetix.ChromeleonLCDriver.LCiCustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Spectrum;
            validatorList.Add(new PDASignalAcquisitionValidator(deviceUID, string.Format("Spectrum.Acquire"), 0, signalType));

            signalType = Calvetix.ChromeleonLCDriver.LCiCustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Reference;
            validatorList.Add(new PDASignalAcquisitionValidator(deviceUID, string.Format("Reference.Acquire"), 0, signalType));

            return validatorList;
        }

        private static readonly int SignalCount = 8;

        /// <summary>
        /// The start time validator takes false and the stop time validator takes true.
        /// </summary>
        private List<IPropertyValidator> CreateAcquireTimeValidators(ModuleUniqueID deviceUID)
        {
            List<IPropertyValidator> validatorList = new List<IPropertyValidator>();

            validatorList.Add(new PDASignalAcquisitionTimeValidator(deviceUID, string.Format("StartAcquireTime"), false));
            validatorList.Add(new PDASignalAcquisitionTimeValidator(deviceUID, string.Format("StopAcquireTime"), true));

            return validatorList;
        }
    }
}
