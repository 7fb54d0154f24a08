using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// ChangeIDConverterに対応したValidator: the digit rules the PDA validators share.
    /// </summary>
    public class ChangeIDValidator : IPropertyValidator
    {
        private string _validatorID;
        private string _ddkID;
        private string _rcID;
        private IUCKeyIdentificationFormatting _valueFormat;

        /// <summary>
        /// Validates the values of the converter's target ID; a dummy value is run through the
        /// converter only to learn the RC ID (a missing converter: the RC ID stays unknown).
        /// </summary>
        public ChangeIDValidator(string id, ChangeIDConverter changeIDConverter)
        {
            _validatorID = id;
            if (changeIDConverter == null)
            {
                changeIDConverter = new ChangeIDConverter(id, id, "");
            }
            _ddkID = changeIDConverter.GetTargetPropertyIDs()[0];
            var result = changeIDConverter.ConvertValues(new List<IPropertyValue> { new PropertyValue<int>(_ddkID, 0) });
            if (result.IsOK())
            {
                _rcID = result.GetConverted()[0].ID;
            }
        }

        public string ValidatorID
        {
            get { return _validatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { _ddkID };
        }

        /// <summary>
        /// No value for the ID: missing; a value of another ID: invalid; a double value with more
        /// decimal places than the module's format allows: too many digits.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            if (null == targetCollection || 0 == targetCollection.Count)
            {
                return new ValidateResult(_ddkID, "{0} is missing.");
            }
            foreach (var value in targetCollection)
            {
                if (value.ID != _ddkID)
                {
                    return new ValidateResult(value.ID, "{0} is invalid property");
                }
                var doubleValue = value as PropertyValue<double>;
                if (doubleValue != null && _valueFormat != null && GetPrecision(doubleValue) > GetFormatDigit(_valueFormat))
                {
                    return new ValidateResult(value.ID, GetHasTooManyDigitsMessage());
                }
            }
            return new ValidateResult();
        }

        /// <summary>
        /// RCFactoryからフォーマット情報を取得し初期化する ("method" resources of the process
        /// interface; for an RC ID "A.B", B is looked up in the collection A).
        /// </summary>
        /// <returns>初期化できたらtrue</returns>
        public bool InitialiezeUsingRCInfo(IUCProcessIFBase processIF)
        {
            _valueFormat = null;
            var provider = processIF as IUCResourcesProvider;
            if (provider == null || string.IsNullOrEmpty(_rcID))
            {
                return false;
            }
            IUCResources resources;
            provider.GetResourceInterface("method", out resources);
            var descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return false;
            }
            var idArray = _rcID.Split('.');
            IUCKeyIdentification description = descriptions.GetResourceDescription(idArray[0]);
            var collection = description as IUCKeyIdentificationCollection;
            if (collection != null && 1 < idArray.Length)
            {
                description = collection.Entries.FirstOrDefault(m => m.ID == idArray[1]);
            }
            _valueFormat = description as IUCKeyIdentificationFormatting;
            return (null != _valueFormat);
        }

        private static int GetFormatDigit(IUCKeyIdentificationFormatting format)
        {
            var doubleFormat = format as IUCKeyIdentificationFormattingDouble;
            return (doubleFormat == null) ? 0 : doubleFormat.DecimalPlaces;
        }

        /// <summary>
        /// Number of decimal places the value is written with (1.25 gives 2, 3.0 gives 0).
        /// </summary>
        public static int GetPrecision(PropertyValue<double> value)
        {
            string text = Convert.ToDecimal(value.Value).ToString(CultureInfo.InvariantCulture);
            int point = text.IndexOf('.');
            return point < 0 ? 0 : text.Length - point - 1;
        }

        /// <summary>
        /// Message format for a value whose digits do not match the module's format ({0}: symbol path).
        /// </summary>
        public static string GetHasTooManyDigitsMessage()
        {
            return "{0} has more digits than the module allows.";
        }
    }
}
