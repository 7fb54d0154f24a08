/*
 * Checks a UV detector's wavelength settings against a 370 nm boundary. When more than one channel
 * is in use, every other chromatogram channel must stay on the same side of that boundary as
 * channel 1. The constructor builds the property IDs to watch from the device settings,
 * GetTargetPropertyIDs hands them out, and ValidateValues reads their current values from the
 * supplied collection. The wavelength ID table is filled once in the constructor and is the only
 * state the checks share. It also supplies the display names used in results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class UVWavelengthValidator20A : IPropertyValidator
    {
        /// <summary>
        /// 波長設定しきい値：370nm
        /// </summary>
        private static readonly double WAVELENGTH_THRESHOLD = 370.0;

        /// <summary>
        /// Tolerance added to the 370 nm limit, so a value counts as at or below it while it is
        /// under 370.001; 370.0005 still counts as below.
        /// </summary>
        private static readonly double WAVELENGTH_EPSILON = 0.001;

        private static readonly string _wavelengthName = "Wavelength";
        private static readonly string _chModeName = "Mode";
        private static readonly string _signal1ID = "Signal1";
        /// <summary>
        /// Full ID of the channel-mode property: the module's unique ID string followed by ".Mode".
        /// </summary>
        private readonly string _chModeID;
        private readonly string _deviceName;
        /// <summary>
        /// Key:TargetPropertyIDs Value:波長DDK名
        /// </summary>
        private readonly Dictionary<string, string> _wavelengthIDNameTable = new Dictionary<string, string>();

        /// <summary>
        /// Registers a wavelength property ID for chromatogram signals only; Dictionary.Add throws
        /// if two signals produce the same ID.
        /// </summary>
        public UVWavelengthValidator20A(IDeviceSettings deviceSettings)
        {
            this._deviceName = deviceSettings.DeviceName;
            var uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            this._chModeID = uid.GetUniqueIDString() + "." + UVWavelengthValidator20A._chModeName;

            foreach (var oneSignalSetting in deviceSettings.SignalSettingsList)
            {
                if (oneSignalSetting.Type == SignalType.Chromatogram)
                {
                    var id = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignalSetting.SignalID, _wavelengthName, false);
                    // The display name, the signal name plus ".Wavelength", is what results report
                    // instead of the raw ID.
                    this._wavelengthIDNameTable.Add(id, oneSignalSetting.Name + '.' + UVWavelengthValidator20A._wavelengthName);
                }
            }
        }

        public string ValidatorID
        {
            get
            { return "UVWavelengthValidator20A"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // The channel-mode ID comes first, followed by the wavelength IDs in dictionary order.
            var targetIDs = new List<string>() { this._chModeID };
            targetIDs.AddRange(this._wavelengthIDNameTable.Keys);
            return targetIDs;
        }

        /// <summary>
        /// Returns the first problem it finds, in this order: a missing or unreadable mode, then a
        /// missing or unreadable channel 1 wavelength, then the first other channel whose
        /// wavelength lies on the opposite side of 370 nm from channel 1.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // Chモードを求める
            var chMode = targetCollection.FirstOrDefault(one => one.ID == this._chModeID);

            if (chMode == null)
            {
                return ValidateResult.Missing(_chModeName, true);
            }

            int channelMode;
            if (!chMode.TryGetValue(out channelMode))
            {
                return ValidateResult.Error(_chModeName, true);
            }

            // chMode == 1 (シングルモード) の場合は、検査終了 OK
            if (channelMode == 1)
            {
                return ValidateResult.OK();
            }

            // 波長設定(CH1)を求める

            var firstID = this._wavelengthIDNameTable.Keys.FirstOrDefault(one => one.Contains(_signal1ID));

            // Channel 1 is the first registered ID containing "Signal1". When none exists, the
            // error is reported under the generic name "Wavelength" because there is no table
            // entry to name it.
            if (string.IsNullOrEmpty(firstID))
            {
                return ValidateResult.Error(UVWavelengthValidator20A._wavelengthName, true);
            }

            var firstIDValue = targetCollection.FirstOrDefault(one => one.ID == firstID);
            if (firstIDValue == null)
            {
                return ValidateResult.Missing(this._wavelengthIDNameTable[firstID], true);
            }
 
            double wavelengthCh1;
            if (!firstIDValue.TryGetValue(out wavelengthCh1))
            {
                return ValidateResult.Error(this._wavelengthIDNameTable[firstID], true);
            }

            // True when channel 1 is at or below the limit: 370 gives 0 > -0.001, which is true;
            // 370.5 gives -0.5, which is false.
            bool wavelengthJudgeCh1 = (-WAVELENGTH_EPSILON < WAVELENGTH_THRESHOLD - wavelengthCh1);

            // 波長設定(CH2以降)を求める
            foreach (var oneID in this._wavelengthIDNameTable.Keys.Where(one => one != firstID))
            {
                var target2 = targetCollection.FirstOrDefault(one => one.ID == oneID);

                // A missing value is reported only when the mode is above 1.
                if (target2 == null && 1 < channelMode)
                {
                    return ValidateResult.Missing(this._wavelengthIDNameTable[oneID], true);
                }

                double valueCh;
                if (!target2.TryGetValue(out valueCh))
                {
                    return ValidateResult.Error(this._wavelengthIDNameTable[oneID], true);
                }

                bool wavelengthJudgeCh = (-UVWavelengthValidator20A.WAVELENGTH_EPSILON < UVWavelengthValidator20A.WAVELENGTH_THRESHOLD - valueCh);

                // Example: channel 1 at 254 (true) and another channel at 400 (false) returns
                // UV_WavelengthLessThan for that channel. Channel 1 at 450 and another at 280
                // returns UV_WavelengthMoreThan. Pairs on the same side pass, and the loop moves
                // on.
                if (wavelengthJudgeCh1 && !wavelengthJudgeCh)
                {
                    return new ValidateResult(this._wavelengthIDNameTable[oneID], ValidateMessage.UV_WavelengthLessThan, true);
                }

                else if (!wavelengthJudgeCh1 && wavelengthJudgeCh)
                {
                    return new ValidateResult(this._wavelengthIDNameTable[oneID], ValidateMessage.UV_WavelengthMoreThan, true);
                }
            }

            return ValidateResult.OK();
        }
        
        /// <summary>
        /// Runs the same checks as ValidateValues.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return this.ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}
