/*
 * Looks up the library's localized strings by key, in either the invariant or the current culture.
 * GetString uses an enum member's name as the key; GetMessageFormat uses a fixed key.
 */
using System.Globalization;
using System.Resources;

namespace Calvetix.GCGenericData
{
    public class GenericDataResourceProvider
    {
        /// <summary>
        /// フレームワークで使用されるリソース
        /// </summary>
        public enum Eid
        {
            /// <summary>
            /// Each member's name is used unchanged as a resource key, so renaming a member changes
            /// which string is looked up.
            /// </summary>
            Range_BoolValue,
            Range_Length,
            Range_MinMaxIncrement,
            Range_PossibleValue,

            ValidationError_InvalidType,
            ValidationError_InvalidValue,

        }

        public string GetString(Eid id, bool isInvaliant)
        {
            CultureInfo culture = isInvaliant? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return _resourceManager.GetString(id.ToString(), culture);
        }

        public string GetMessageFormat(bool isInvaliant)
        {
            CultureInfo culture = isInvaliant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return _resourceManager.GetString("Message_ValueIsNotCorrect", culture);
        }

        private ResourceManager _resourceManager = GenericDataResource.ResourceManager;
    }
}
