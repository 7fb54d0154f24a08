/*
 * Turns three instrument properties (a time-constant value, a time-constant mode and a no-filter
 * flag) into one integer "Response" output property. A helper `RCtoDDK_Base` is built in the
 * constructor and kept in `_default`. It supplies the converter ID, the target list, the input
 * pre-check, the output property name and the invalid-value result. In `ConvertValues`, the
 * no-filter flag wins first, then the mode picks a fixed response code or passes the raw value
 * through.
 */
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.Infrastructure;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// (変換プログラム自体が変更になるので) IPropertyConverterを継承するように変更する
    /// </summary>
    public class RCtoDDK_PDAResponse : IPropertyConverter
    {
        public static readonly string ID = "Response";
        /// <summary>
        /// `ConvertValues` reads these by index, so the order must stay: 0 is the raw value, 1 the
        /// mode, 2 the no-filter flag.
        /// </summary>
        public static readonly string[] TargetIDs = new string[] { "TimeConstant", "TimeConstantMode", "TimeConstant_NoFilter" };  // 1->int, 2->int, 3->bool
        internal static readonly string DDK_ID = "Response";

        /// <summary>
        /// These are output response codes written to the converted property.
        /// </summary>
        internal static readonly int ResponseNoFilter = 1;
        internal static readonly int ResponseFast = 2;
        internal static readonly int ResponseStandard = 3;
        internal static readonly int ResponseSlow = 4;
        /// <summary>
        /// These are input mode values. They must be `const` because they are used as `case` labels
        /// in `ConvertValues`.
        /// </summary>
        internal const int TimeConstantFast = 0;
        internal const int TimeConstantStandard = 1;
        internal const int TimeConstantSlow = 2;
        internal const int TimeConstantOther = 3;

        private RCtoDDK_Base _default;

        /// <summary>
        /// Uses a null device UID and this class's own ID "Response".
        /// </summary>
        public RCtoDDK_PDAResponse()
             : this(null, ID)
        {
        }

        public RCtoDDK_PDAResponse(ModuleUniqueID deviceUID, string id)
            : base()
        {
            this._default = new RCtoDDK_Base(deviceUID, id, TargetIDs, false);
        }

        public string ConverterID
        {
            get { return this._default.ID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            ConvertResult result = null;
            // If the shared pre-check fails, its result is returned unchanged.
            if (!this._default.CheckConvertValue(targetCollection, out result)) { return result; }

            // Each lookup takes the first entry with a matching ID. The `as` cast gives null for a
            // missing entry or for one of the wrong generic type.
            var responseValue = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[0]) as PropertyValue<int>;
            var responseMode = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[1]) as PropertyValue<int>;
            var responseNoFilter = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[2]) as PropertyValue<bool>;
            // All three inputs are required, even when the flag alone would decide the output.
            if (responseValue == null || responseMode == null || responseNoFilter == null)
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            List<IPropertyValue> convertValues = new List<IPropertyValue>();
            // The flag overrides mode and value. For example, mode 0 with the flag set still
            // outputs 1.
            if (responseNoFilter.Value)
            {
                convertValues.Add(new PropertyValue<int>(this._default.FormatDDKProperty(RCtoDDK_PDAResponse.DDK_ID), RCtoDDK_PDAResponse.ResponseNoFilter));
                return new ConvertResult(convertValues);
            }

            int response = RCtoDDK_PDAResponse.ResponseNoFilter;
            switch (responseMode.Value)
            {
                case RCtoDDK_PDAResponse.TimeConstantFast:
                    response = RCtoDDK_PDAResponse.ResponseFast;
                    break;
                case RCtoDDK_PDAResponse.TimeConstantStandard:
                    response = RCtoDDK_PDAResponse.ResponseStandard;
                    break;
                case RCtoDDK_PDAResponse.TimeConstantSlow:
                    response = RCtoDDK_PDAResponse.ResponseSlow;
                    break;
                // Mode 3 passes the raw time-constant through unchanged (5 gives 5), with no range
                // check here.
                case RCtoDDK_PDAResponse.TimeConstantOther:
                    response = responseValue.Value;
                    break;
                // Any other mode, for example 4 or -1, gives the invalid-value result instead of a
                // default code.
                default:
                    return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            convertValues.Add(new PropertyValue<int>(this._default.FormatDDKProperty(RCtoDDK_PDAResponse.DDK_ID), response));
            return new ConvertResult(convertValues);
        }
    }
}
