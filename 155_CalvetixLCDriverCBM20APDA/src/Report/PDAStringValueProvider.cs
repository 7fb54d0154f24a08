/*
 * Turns PDA method values into report text. Slit width 1 takes the model-dependent narrow slit
 * text from PDAProperty, sampling rate is looked up only when the method's select mode is 0, and
 * step and output range are always looked up in fixed tables. Everything else goes to a
 * DefaultStringValueProvider built from the resource helper. Both public methods run the same
 * checks in the same order, one for interface-typed values and one for raw objects.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    /// <summary>
    /// 単位のない項目
    /// </summary>
    public class PDAStringValueProvider : IReportStringValueProvider
    {
        private PDAProperty _property;
        private MethodData _method;
        private DefaultStringValueProvider _defaultStringValueProvider;

        /// <summary>
        /// Used in select mode 0, where ReportUnitProvider labels the rate Hz; each value is 1000
        /// divided by its key, so 25 gives 40 and 240 gives 4.1667 after rounding. All three tables
        /// are formatted once, in the culture current when the class is first used.
        /// </summary>
        private static readonly Dictionary<int, string> _samplingRateItems = new Dictionary<int, string>
        {
            { 5, 200.ToString() },
            { 10, 100.ToString() },
            { 25, 40.ToString() },
            { 80, (12.5M).ToString() },
            { 160, 6.25M.ToString() },
            { 240, (4.1667M).ToString() },
            { 320, (3.125M).ToString() },
            { 640, (1.5625M).ToString() },
            { 1280, (0.78125M).ToString() },
            { 2000, 0.5M.ToString() }
        };
        /// <summary>
        /// Key 0 shows 0.5; keys 1 to 8 show themselves.
        /// </summary>
        private static readonly Dictionary<int, string> _stepItems = new Dictionary<int, string>
        {
            { 0, 0.5M.ToString() },
            { 1, 1.ToString() },
            { 2, 2.ToString() },
            { 3, 3.ToString() },
            { 4, 4.ToString() },
            { 5, 5.ToString() },
            { 6, 6.ToString() },
            { 7, 7.ToString() },
            { 8, 8.ToString() }
        };
        /// <summary>
        /// Listed in value order rather than key order; F1 keeps a trailing .0 such as 4.0, and F2
        /// keeps both digits of 1.25.
        /// </summary>
        private static readonly Dictionary<int, string> _outputRangeItems = new Dictionary<int, string>
        {
            { 1, 0.5M.ToString("F1") },
            { 2, 1.0M.ToString("F1") },
            { 5, 1.25M.ToString("F2") },
            { 3, 2M.ToString("F1") },
            { 6, 2.5M.ToString("F1") },
            { 4, 4.0M.ToString("F1") }
        };

        public PDAStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, PDAProperty property, MethodData method)
        {
            this._property = property;
            this._method = method;
            this._defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }

        #region IReportStringValueProvider メンバ

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // A slit width other than 1, or a non-int value, skips to the later checks and,
            // matching none, reaches the default provider.
            if (identification.ID == "SlitWidth")
            {
                IUCKeyValueInt rcValueInt = rcValue as IUCKeyValueInt;
                if (rcValueInt != null && rcValueInt.Value == 1)
                {
                    return this._property.GetNarrowSlitString();
                }
            }

            if (identification.ID == "SamplingRate"
                && _method.SamplingRateSelectMode == 0)
            {
                // A key missing from a table throws KeyNotFoundException; there is no fallback to
                // the default provider.
                return _samplingRateItems[(rcValue as IUCKeyValueInt).Value];
            }

            if (identification.ID == "Step")
            {
                return _stepItems[(rcValue as IUCKeyValueInt).Value];
            }

            if (identification.ID == "OutputRange")
            {
                return _outputRangeItems[(rcValue as IUCKeyValueInt).Value];
            }

            return this._defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "SlitWidth"
                && value is int
                && (int)value == 1)
            {
                return this._property.GetNarrowSlitString();
            }

            if (identification.ID == "SamplingRate"
                && _method.SamplingRateSelectMode == 0)
            {
                // The cast unboxes, so a value that isn't a boxed int throws InvalidCastException.
                return _samplingRateItems[(int)value];
            }

            if (identification.ID == "Step")
            {
                return _stepItems[(int)value];
            }

            if (identification.ID == "OutputRange")
            {
                return _outputRangeItems[(int)value];
            }

            return this._defaultStringValueProvider.GetStringValue(identification, value);
        }

        #endregion
    }
}
