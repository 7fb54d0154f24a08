/*
 * Builds the property validators for one PDA device from its settings. Create appends them in a
 * fixed order: 2D validators for each of Signal1 to Signal8 and Reference that has settings, the
 * four analog channels, a 3D validator when Spectrum settings exist, then the acquisition-signal
 * validators and last the acquisition-time validators. The standalone flag given to the
 * constructor reaches only the acquisition-time validators.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryPDA : ICustomValidatorFactory
    {
        /// <summary>
        /// Bounds both the Signal1 to Signal8 loop in Create and the acquisition-signal loop, so
        /// changing it changes the validator count in both places.
        /// </summary>
        private static readonly int SignalCount = 8;
        private readonly bool _isStandAlone;

        public CustomValidatorFactoryPDA(bool isStandAlone)
        {
            _isStandAlone = isStandAlone;
        }

        #region ICustomValidatorFactory メンバー

        /// <summary>
        /// Returns the name of the PDA member of Configuration.UnitID as the unit ID string.
        /// </summary>
        public string GetUnitID()
        {
            return Configuration.UnitID.PDA.ToString();
        }

        /// <summary>
        /// 機器ごとのバリデーターを生成
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="idsForSymbolStep"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // The reference, analog and spectrum validators get this unit/order ID, while the
            // numbered signal validators get the whole deviceSettings.
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            var deviceType = DeviceType.GetPDADeviceType(deviceSettings);
            var validatorList = new List<IPropertyValidator>();

            #region Validator for 2D Spectra

            // The loop is 1-based, so the IDs are "Signal1" to "Signal8". For example, i=3 looks
            // up "Signal3" and uses the key "2DDataAcquisitionSettings_Signal3". A signal with no
            // settings is skipped.
            for (int i = 1; i <= SignalCount; ++i)
            {
                var signalID = "Signal" + i;
                // FirstOrDefault takes the first match when an ID repeats and gives null when the
                // ID is absent.
                var settting = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
                if (settting != null)
                {
                    validatorList.Add(new PDA2DSignalValidator(deviceSettings, settting, "2DDataAcquisitionSettings_" + signalID, deviceType));
                }
            }

            // Reference is looked up by its fixed ID and built through CreateReference rather than
            // the constructor.
            var reference = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == "Reference");
            if (reference != null)
            {
                validatorList.Add(PDA2DSignalValidator.CreateReference(deviceUID, reference, "2DDataAcquisitionSettings_Reference", deviceType));
            }

            // These four analog validators are added whether or not any matching signal settings
            // exist.
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_1", "2DDataAcquisitionSettings_Analog_1", deviceType));
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_2", "2DDataAcquisitionSettings_Analog_2", deviceType));
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_3", "2DDataAcquisitionSettings_Analog_3", deviceType));
            validatorList.Add(new PDA2DSignalValidator(deviceUID, "Analog_4", "2DDataAcquisitionSettings_Analog_4", deviceType));

            #endregion

            #region Validator for 3D Spectra

            // The spectrum validator is added only when a "Spectrum" entry exists. Like the
            // reference and analog validators, it is given the unit/order ID rather than the full
            // settings.
            var spectra = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == "Spectrum");
            if (spectra != null)
            {
                validatorList.Add(new PDA3DSignalValidator(deviceUID, spectra, "2DDataAcquisitionSettings_Spectrum"));
            }

            #endregion

            #region Validator For Acquire Signal

            // ForEach appends each validator in turn, so they follow the 2D and 3D validators in
            // the list.
            CreateAcquireSignalValidators(deviceSettings).ForEach(m => validatorList.Add(m));

            #endregion

            #region Validator For Acquire Time

            CreateAcquireTimeValidators(deviceSettings).ForEach(m => validatorList.Add(m));

            #endregion

            return validatorList;
        }
        #endregion

        private List<IPropertyValidator> CreateAcquireSignalValidators(IDeviceSettings deviceSettings)
        {
            var validators = new List<IPropertyValidator>();
            var type = CustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Signal;

            // The loop runs from 0 and passes i+1, giving signal numbers 1 to 8 to match the
            // Signal IDs. Reference and Spectrum below are given 0 instead.
            for (int i = 0; i < SignalCount; i++)
            {
                validators.Add(new CustomValidators.PDASignalAcquisitionValidator(deviceSettings, i + 1, type));
            }

            type = CustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Reference;
            validators.Add(new CustomValidators.PDASignalAcquisitionValidator(deviceSettings, 0, type));

            type = CustomValidators.PDASignalAcquisitionValidator.EnumSignalType.Spectrum;
            validators.Add(new CustomValidators.PDASignalAcquisitionValidator(deviceSettings, 0, type));

            return validators;
        }

        private List<IPropertyValidator> CreateAcquireTimeValidators(IDeviceSettings deviceSettings)
        {
            // Two time validators differ only in the boolean passed second, false and then true,
            // and both receive the same standalone flag.
            return new List<IPropertyValidator>
            {
                new CustomValidators.PDASignalAcquisitionTimeValidator(deviceSettings, false, _isStandAlone),
                new CustomValidators.PDASignalAcquisitionTimeValidator(deviceSettings, true, _isStandAlone)
            };
        }
    }
}
