/*
 * Maps a PDA polarity text value to a numeric device setting under the device-prefixed Polarity
 * name: Positive becomes 0.0 and Reversed becomes 1.0. UCtoDDK_Base holds the single target ID and
 * the prefix, and ConvertValues validates the input before producing one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PDAPolarity : IPropertyConverter
    {
        public static readonly String ID = "Polarity";
        private static readonly String TargetID = "Polarity";
        private static readonly String DDK_ID = "Polarity";

        public static readonly String Polarity_Positive = "Positive";
        public static readonly String Polarity_Reversed = "Reversed";

        private UCtoDDK_Base _default;
        /// <summary>
        /// A null device ID makes the output name PDA1.Polarity.
        /// </summary>
        public UCtoDDK_PDAPolarity()
            : this(null, ID)
        {
        }
        public UCtoDDK_PDAPolarity(ModuleUniqueID deviceUID, String id)
        {
            _default = new UCtoDDK_Base(deviceUID, id, TargetID, false);
        }

        #region IPropertyConverter Meathod
        public String ConverterID
        {
            get { return _default.ID; }
        }
        public List<String> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult returnValue = null;

            if (!_default.CheckConvertValue(targetCollection, out returnValue))
            {
                return returnValue;
            }

            // check input data
            PropertyValue<String> targetprop = targetCollection.FirstOrDefault() as PropertyValue<String>;

            // Only the first item in the collection is read; it must be a PropertyValue<String>
            // whose ID is Polarity, otherwise the result is invalid.
            if (targetprop == null || !this._default.GetTargetID().Contains(targetprop.ID))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            // String == is an ordinal, case-sensitive comparison, so "positive" or a null value
            // falls to the invalid-value branch.
            if (targetprop.Value == UCtoDDK_PDAPolarity.Polarity_Positive)
            {
                result.Add(new PropertyValue<double>(_default.FormatDDKProperty(DDK_ID), Convert.ToDouble(false)));
            }
            else if (targetprop.Value == UCtoDDK_PDAPolarity.Polarity_Reversed)
            {
                result.Add(new PropertyValue<double>(_default.FormatDDKProperty(DDK_ID), Convert.ToDouble(true)));
            }
            else
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            return new ConvertResult(result);
        }
        #endregion
    }

}
