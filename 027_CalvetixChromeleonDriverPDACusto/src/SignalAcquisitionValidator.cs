/*
 * Checks that a time-programmed acquisition start has a matching stop, for one signal channel, for
 * the spectrum, or for the reference. The constructor turns the channel number and signal type
 * into two property IDs, AcqOn first and AcqOff second. It hands them to a BaseValidator, which
 * also supplies the validator ID. ValidateValues looks up both IDs in the supplied values, and
 * CheckSignalPair decides the outcome. When only one of the pair is found, the result carries the
 * ID of the entry that is present and a formatted message.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class SignalAcquisitionValidator : IPropertyValidator
    {
        #region 定数定義
        internal static readonly string Property2DFormat = "@Time.@Signal#Signal{0}.{1}";
        internal static readonly string PropertySpectrumFormat = "@Time.@Signal#Spectrum.{0}";
        internal static readonly string PropertyReferenceFormat = "@Time.@Signal#Reference.{0}";
        internal static readonly string CommandAcqOn = "AcqOn";
        internal static readonly string CommandAcqOff = "AcqOff";
        internal static readonly int SignalCount = 8;
        #endregion

        #region メンバ変数
        private BaseValidator _base;
        /// <summary>
        /// Positions in the list built by CreateSignalAcqOnProperty, which adds the AcqOn ID before
        /// the AcqOff ID; these indexes and that order must stay in step.
        /// </summary>
        private static readonly int IndexAcqOn = 0;
        private static readonly int IndexAcqOff = 1;
        #endregion

        /// <summary>
        /// 次の収集条件に関する整合性を検証するValidatorです。
        /// Signal
        /// Spectrum
        /// Reference
        /// </summary>
        /// <param name="deviceUID"></param>
        /// <param name="id"></param>
        /// <param name="channelNumber"></param>
        /// <param name="signalType"></param>
        public SignalAcquisitionValidator(ModuleUniqueID deviceUID, string id, int channelNumber, EnumSignalType signalType)
        {
            // The ID list is fixed at construction; channelNumber only affects the Signal branch
            // and the default branch.
            List<string> list = CreateSignalAcqOnProperty(channelNumber, signalType);
            this._base = new BaseValidator(deviceUID, id, list);
        }

        private static List<string> CreateSignalAcqOnProperty(int channelNumber, EnumSignalType signalType)
        {
            List<string> list = new List<string>();
            // Every branch adds exactly two IDs, AcqOn then AcqOff. The default branch matches the
            // Signal branch and is only reached by an EnumSignalType value outside the three named
            // members.
            switch (signalType)
            {
                // @Time.@Signal#Signal{1}.AcqOn
                // @Time.@Signal#Signal{1}.AcqOff
                case EnumSignalType.Signal:
                    list.Add(string.Format(SignalAcquisitionValidator.Property2DFormat, channelNumber, SignalAcquisitionValidator.CommandAcqOn));
                    list.Add(string.Format(SignalAcquisitionValidator.Property2DFormat, channelNumber, SignalAcquisitionValidator.CommandAcqOff));
                    break;
                // @Time.@Signal#Spectrum.AcqOn
                // @Time.@Signal#Spectrum.AcqOff
                case EnumSignalType.Spectrum:
                    list.Add(string.Format(SignalAcquisitionValidator.PropertySpectrumFormat, SignalAcquisitionValidator.CommandAcqOn));
                    list.Add(string.Format(SignalAcquisitionValidator.PropertySpectrumFormat, SignalAcquisitionValidator.CommandAcqOff));
                    break;
                // @Time.@Signal#Reference.AcqOn
                // @Time.@Signal#Reference.AcqOff
                case EnumSignalType.Reference:
                    list.Add(string.Format(SignalAcquisitionValidator.PropertyReferenceFormat, SignalAcquisitionValidator.CommandAcqOn));
                    list.Add(string.Format(SignalAcquisitionValidator.PropertyReferenceFormat, SignalAcquisitionValidator.CommandAcqOff));
                    break;
                default:
                    list.Add(string.Format(SignalAcquisitionValidator.Property2DFormat, channelNumber, SignalAcquisitionValidator.CommandAcqOn));
                    list.Add(string.Format(SignalAcquisitionValidator.Property2DFormat, channelNumber, SignalAcquisitionValidator.CommandAcqOff));
                    break;
            }
            return list;
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// Validator識別子を返します。
        /// </summary>
        public string ValidatorID
        {
            get { return this._base.ValidatorID; }
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// このValidatorが検証対象とするもののプロパティIDを返します。
        /// </summary>
        public List<string> GetTargetPropertyIDs()
        {
            return this._base.GetTargetPropertyIDs();
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// プロパティ値の収集を行い、検証を実施します。
        /// </summary>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            List<string> targetIDs = this._base.GetTargetPropertyIDs();
            // Guards the two indexed lookups below against a BaseValidator that reports fewer IDs;
            // this returns the same argument-free result as a passed check.
            if (targetIDs.Count < 2)
            {
                return new ValidateResult();
            }

            // FirstOrDefault gives null when an ID is not in the collection, and if an ID occurs
            // twice only the first entry is used.
            IPropertyValue acqOn = targetCollection.FirstOrDefault(m => m.ID == targetIDs[SignalAcquisitionValidator.IndexAcqOn]);
            IPropertyValue acqOff = targetCollection.FirstOrDefault(m => m.ID == targetIDs[SignalAcquisitionValidator.IndexAcqOff]);
            // AcqOn/AcqOffの整合性チェック
            string ddkID = "";
            string validateMessage = "";
            if (!CheckSignalPair(acqOn, acqOff, out ddkID, out validateMessage))
            {
                return new ValidateResult(ddkID, validateMessage);
            }

            return new ValidateResult();
        }

        /// <summary>
        /// AcqOn と AcqOff の整合性を検証します
        /// </summary>
        /// <param name="acqOn"></param>
        /// <param name="acqOff"></param>
        /// <param name="ddkID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool CheckSignalPair(IPropertyValue acqOn, IPropertyValue acqOff, out string ddkID, out string errorMessage)
        {
            ddkID = "";
            errorMessage = "";
            // Values are only matched as PropertyValue<int>, so an entry with any other value type
            // counts as missing, just like an absent one.
            PropertyValue<int> a = acqOn as PropertyValue<int>;
            PropertyValue<int> b = acqOff as PropertyValue<int>;

            // With both absent the method returns false but leaves ddkID and errorMessage empty,
            // so ValidateValues builds its result from two empty strings.
            if ((object)(a) == null && (object)(b) == null)
            {
                return false;
            }

            // AcqOff without a preceding AcqOn: the error is attached to the AcqOff property.
            if ((object)(a) == null)
            {
                ddkID = b.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_AcqOffWithoutPreviousAcqOn, ValidateMessage.DDKID_Format);
                return false;
            }

            // AcqOn without AcqOff: the error is attached to the AcqOn property, and the resource
            // message is formatted with DDKID_Format as its argument.
            if ((object)(b) == null)
            {
                ddkID = a.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_AcqOffIsMissing, ValidateMessage.DDKID_Format);
                return false;
            }

            return true;
        }

        #region インナークラス定義
        /// <summary>
        /// Selects which property family CreateSignalAcqOnProperty builds the two IDs for.
        /// </summary>
        public enum EnumSignalType
        {
            Signal,
            Spectrum,
            Reference
        };
        #endregion
    }
}
