/*
 * Turns autosampler report key values into display strings. Sampling speed and injection volume
 * get their own digit rules. Every other ID, and every call to GetStringValue, goes to a
 * DefaultStringValueProvider built from the same resource helper. A value of the wrong type yields
 * an empty string instead of an exception.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    public class AutosamplerStringValueProvider : IReportStringValueProvider
    {
        /// <summary>
        /// Handles every ID that has no digit rule of its own in this class.
        /// </summary>
        private DefaultStringValueProvider _defaultStringValueProvider;
        private NamedValueResoucreHelper _namedValueResourceHelper;

        private AutosamplerProperty _property;

        public AutosamplerStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, AutosamplerProperty property)
        {
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
            _namedValueResourceHelper = namedValueResourceHelper;
            _property = property;
        }

        /// <summary>
        /// 試料吸引速度の桁数仕様
        /// </summary>
        /// <param name="value">試料吸引速度</param>
        /// <returns>文字列</returns>
        private string DynamicDigit_SamplingSpeed(object value)
        {
            // The argument is an object, so null or a boxed float or int fails this test and
            // returns empty before the cast to double could throw.
            if (value is double == false)
            {
                return string.Empty;
            }

            // 試料吸引速度は小数点1桁まで表示する
            return ((double)value).ToString("f1");
        }

        /// <summary>
        /// 注入量の桁数仕様
        /// </summary>
        /// <param name="value">注入量</param>
        /// <returns>文字列</returns>
        private string DynamicDigit_InjectionVolume(object value)
        {
            if (value is double == false)
            {
                return string.Empty;
            }

            var tempValue = (double)value;

            // Values below 10 keep one decimal place and larger ones are rounded to whole numbers,
            // for example 2.5 gives "2.5", 9.96 gives "10.0" and 123.6 gives "124"; negative
            // values take the first branch.
            if (tempValue < 10)
            {
                return tempValue.ToString("f1");
            }
            else
            {
                return tempValue.ToString("f0");
            }


        }

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // IDs are matched by exact, case-sensitive string comparison, and for both special IDs
            // a value that is not IUCKeyValueDouble returns empty rather than falling back to the
            // default provider.
            if ("SamplingSpeed" == identification.ID)
            {
                var targetValue = rcValue as IUCKeyValueDouble;
                if (targetValue == null)
                {
                    return string.Empty;
                }

                return DynamicDigit_SamplingSpeed(targetValue.Value);
            }
            else if ("InjectionVolume" == identification.ID)
            {
                var targetValue = rcValue as IUCKeyValueDouble;
                if (targetValue == null)
                {
                    return string.Empty;
                }

                return DynamicDigit_InjectionVolume(targetValue.Value);

            }

            // Any other ID, including one that differs only in case, is formatted by the default
            // provider.
            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            // The digit rules above apply only to key values, so a raw sampling speed or injection
            // volume passed here gets default formatting.
            return _defaultStringValueProvider.GetStringValue(identification, value);


        }
    }
}
