/*
 * Converts three UC response properties, TimeConstant, TimeConstantType and TimeConstant_NoFilter,
 * into a single integer DDK "Response" property. After UCtoDDK_Base checks the input, the
 * no-filter flag takes priority and yields 1. Otherwise the type string selects 2, 3 or 4, and
 * "Other" passes the TimeConstant integer through. A missing property, an unreadable value or an
 * unknown type gives the base's invalid-value result.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PDAResponse : IPropertyConverter
    {
        /// <summary>
        /// Uses a null device ID and the converter ID "Response".
        /// </summary>
        public UCtoDDK_PDAResponse()
            : this(null, ID)
        {
        }

        public UCtoDDK_PDAResponse(ModuleUniqueID deviceUID, string id)
        {
            _default = new UCtoDDK_Base(deviceUID, id, TargetIDs, false);
        }


        #region Define

        public static readonly string ID = "Response";
        /// <summary>
        /// ConvertValues reads these by index: 0 is the time constant, 1 is its type and 2 is the
        /// no-filter flag. Reordering them changes the meaning.
        /// </summary>
        public static readonly string[] TargetIDs = new string[] { "TimeConstant", "TimeConstantType", "TimeConstant_NoFilter" };

        #region 定数

        internal static readonly string DDK_ID = "Response";
        /// <summary>
        /// Response codes sent to the DDK property.
        /// </summary>
        internal static readonly int ResponseNoFilter = 1;
        internal static readonly int ResponseFast = 2;
        internal static readonly int ResponseStandard = 3;
        internal static readonly int ResponseSlow = 4;

        internal const int TimeConstantFast = 0;
        internal const int TimeConstantStandard = 1;
        internal const int TimeConstantSlow = 2;
        internal const int TimeConstantOther = 3;

        #endregion

        #endregion
        // UCのPropertyの値をDriverのPropertyに変換する

        public string ConverterID { get { return _default.ID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        private UCtoDDK_Base _default;

        /// <summary>
        /// Matching is exact and case-sensitive, so "fast" is not recognised. On failure, response
        /// is set to ResponseStandard but false is returned, and the caller then reports an invalid
        /// value. For "Other", the TimeConstant integer is used unchecked, for example 7 gives 7.
        /// </summary>
        private bool TryGetResponseValue(IPropertyValueInternal responseType, IPropertyValueInternal responseValue, out int response)
        {
            string responseTypeString;
            if (!responseType.TryGetValue<string>(out responseTypeString))
            {
                response = ResponseStandard;
                return false;
            }
            if (responseTypeString == "Fast")
            {
                response = ResponseFast;
                return true;
            }
            else if (responseTypeString == "Standard")
            {
                response = ResponseStandard;
                return true;
            }
            else if (responseTypeString == "Slow")
            {
                response = ResponseSlow;
                return true;
            }
            else if (responseTypeString == "Other")
            {
                return responseValue.TryGetValue<int>(out response);
            }

            response = ResponseStandard;
            return false;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult errorMessage = null;
            // The base check's error result is returned as is.
            if (!_default.CheckConvertValue(targetCollection, out errorMessage))
            {
                // メソッド変換用の場合はエラーメッセージを返すようにする
                return errorMessage;
            }

            var TCValue = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[0]);
            var TypeValue = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[1]);
            var noFilterValue = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[2]);

            bool IsConstantNoFilter;
            // The no-filter flag must be readable as a bool, and all three properties must be
            // present.
            if (TCValue == null || TypeValue == null || noFilterValue == null || !noFilterValue.TryGetValue<bool>(out IsConstantNoFilter))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            var convertedItems = new List<IPropertyValueInternal>();

            // When the flag is true, the type and constant are ignored. Example: flag true with
            // type "Slow" gives Response 1.
            if (IsConstantNoFilter)
            {
                convertedItems.Add(new PropertyValue<int>(_default.FormatDDKProperty(DDK_ID), ResponseNoFilter));
                return new ConvertResult(convertedItems);
            }
            else
            {
                int response;
                // Example: flag false with type "Slow" gives Response 4, and type "Other" with
                // TimeConstant 6 gives 6.
                if (!TryGetResponseValue(TypeValue, TCValue, out response))
                {
                    return UCtoDDK_Base.CreateConvertResult_InvalidValue();
                }
                convertedItems.Add(new PropertyValue<int>(_default.FormatDDKProperty(DDK_ID), response));
                return new ConvertResult(convertedItems);
            }
        }
    }
}
