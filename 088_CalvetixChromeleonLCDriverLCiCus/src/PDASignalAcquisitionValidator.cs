/*
 * Checks that a single PDA signal (one numbered 2D channel, the spectrum or the reference) has an
 * AcqOff entry whenever it has an AcqOn entry, and the reverse. The constructor turns the channel
 * number and signal type into a two-item ID list, AcqOn first and AcqOff second, and passes it to
 * a BaseValidator, which supplies ValidatorID and the target IDs. ValidateValues finds both IDs
 * among the supplied values and leaves the decision to CheckSignalPair. The static formats,
 * command names and SignalCount also drive the target list of PDASignalAcquisitionTimeValidator,
 * so changing them changes both validators.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// AcqOn/AcqOffが対で入力されているかを検知するValidator
    /// </summary>
    public class PDASignalAcquisitionValidator : IPropertyValidator
    {
        private BaseValidator _base;
        internal static readonly String Property2DFormat = "@Time.@Signal#Signal{0}.{1}";
        internal static readonly String PropertySpectrumFormat = "@Time.@Signal#Spectrum.{0}";
        internal static readonly String PropertyReferenceFormat = "@Time.@Signal#Reference.{0}";
        internal static readonly String CommandAcqOn = "AcqOn";
        internal static readonly String CommandAcqOff = "AcqOff";
        /// <summary>
        /// Number of 2D channels the time validator builds IDs for, numbered from 1.
        /// </summary>
        internal static readonly int SignalCount = 8;

        /// <summary>
        /// Positions in the target list, which must match the order in which
        /// CreateSignalAcqOnProperty adds the IDs.
        /// </summary>
        private static readonly int IndexAcqOn = 0;
        private static readonly int IndexAcqOff = 1;

        /// <summary>
        /// Chooses the format used for the IDs; only Signal puts the channel number into them.
        /// </summary>
        public enum EnumSignalType
        {
            Signal = 0,
            Spectrum,
            Reference,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceUID"></param>
        /// <param name="id"></param>
        /// <param name="channelNumber"></param>
        /// <param name="signalType"></param>
        public PDASignalAcquisitionValidator(ModuleUniqueID deviceUID, String id, int channelNumber, EnumSignalType signalType)
        {
            List<String> property = CreateSignalAcqOnProperty(channelNumber, signalType);
            _base = new BaseValidator(deviceUID, id, property);
        }

        /// <summary>
        /// Validatorで対象となるプロパティのID作成
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        private static List<String> CreateSignalAcqOnProperty(int channelNumber, EnumSignalType signalType)
        {
            List<String> properties = new List<string>();

            // The default branch treats any value outside the enum like Signal.
            switch (signalType)
            {
                case EnumSignalType.Signal:
                    properties.Add(String.Format(Property2DFormat, channelNumber, CommandAcqOn));
                    properties.Add(String.Format(Property2DFormat, channelNumber, CommandAcqOff));
                    break;
                case EnumSignalType.Spectrum:
                    properties.Add(String.Format(PropertySpectrumFormat, CommandAcqOn));
                    properties.Add(String.Format(PropertySpectrumFormat, CommandAcqOff));
                    break;
                case EnumSignalType.Reference:
                    properties.Add(String.Format(PropertyReferenceFormat, CommandAcqOn));
                    properties.Add(String.Format(PropertyReferenceFormat, CommandAcqOff));
                    break;
                default:
                    properties.Add(String.Format(Property2DFormat, channelNumber, CommandAcqOn));
                    properties.Add(String.Format(Property2DFormat, channelNumber, CommandAcqOff));
                    break;
            }
            return properties;
        }

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _base.GetTargetPropertyIDs();
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            List<string> targetIDs = _base.GetTargetPropertyIDs();

            // Guards the indexed lookups below; a list with fewer than two targets counts as
            // valid.
            if(targetIDs.Count < 2)
            {
                return ValidateResult.OK();
            }
            // FirstOrDefault gives null when an ID is absent, and CheckSignalPair treats that as
            // not entered.
            IPropertyValueInternal acqOn = targetCollection.FirstOrDefault(m => m.ID == targetIDs[IndexAcqOn]);
            IPropertyValueInternal acqOff = targetCollection.FirstOrDefault(m => m.ID == targetIDs[IndexAcqOff]);

            String ddkID = "";
            String errorMessage = "";
            // On failure, ddkID names the property that the result reports.
            if (CheckSignalPair(acqOn, acqOff, out ddkID, out errorMessage) == false)
            {
                return new ValidateResult(ddkID, errorMessage, false);
            }

            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }

        /// <summary>
        /// AcqOn/OFFが、ユーザーによって入力されたかを対比する
        /// </summary>
        /// <param name="acqOn"></param>
        /// <param name="acqOff"></param>
        /// <param name="errorMessage">エラー内容</param>
        /// <returns>false(チェック中にエラー、チェック終了) true (OK)</returns>
        private bool CheckSignalPair(IPropertyValueInternal acqOn, IPropertyValueInternal acqOff, out string ddkID, out String errorMessage)
        {
            ddkID = "";
            errorMessage = "";

            // Because of the as casts, a value of any other type counts as absent, the same as a
            // missing one.
            PropertyValue<int> valueAcqOn = acqOn as PropertyValue<int>;
            PropertyValue<int> valueAcqOff = acqOff as PropertyValue<int>;

            // When both are absent the method also returns false, with ddkID and errorMessage left
            // empty. ValidateValues then returns a failing result that carries those empty
            // strings.
            if (valueAcqOn == null && valueAcqOff == null)
            {
                // どちらとも入力されていない
                return false;
            }
            if (valueAcqOn == null)
            {
                // An AcqOff with no AcqOn is reported on the AcqOff property.
                ddkID = valueAcqOff.ID;
                errorMessage = Resources.ValidateMessage.ValidateError_AcqOffWithoutPreviousAcqOn;
                return false;
            }
            if (valueAcqOff == null)
            {
                // An AcqOn with no AcqOff is reported on the AcqOn property.
                ddkID = valueAcqOn.ID;
                errorMessage = Resources.ValidateMessage.ValidateError_AcqOffIsMissing;
                return false;
            }
            return true;
        }
    }
}
