/*
 * Describes a string setting whose value must be printable ASCII and fit a length range.
 * Constructors fill missing bounds and values before reaching the base class. CreateChanged copies
 * the settings and then applies the new value through the inherited Update. Validation runs the
 * character check first and hands the length check to the base class.
 */
using System.Text.RegularExpressions;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class AsciiStringData : StringData
    {
        /// <summary>
        /// Passes every argument straight to the base. The shorter overloads chain here with a
        /// minimum length of 0 and a maximum of int.MaxValue when those are left out.
        /// </summary>
        public AsciiStringData(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly, string value) : 
            base(id, displayName, minlength, maxlength, defaultValue, available, isReadonly, value)
        { }

        public AsciiStringData(string id, string displayName,
            int maxlength, string defaultValue,
            bool available, bool isReadonly, string value) :
            this(id, displayName, 0, maxlength, defaultValue, available, isReadonly, value)
        { }

        public AsciiStringData(string id, string displayName,
            string defaultValue,
            bool available, bool isReadonly, string value) :
            this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly, value)
        { }

        /// <summary>
        /// Without a value argument, the starting value is the default value itself.
        /// </summary>
        public AsciiStringData(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly) : 
            this(id, displayName, minlength, maxlength, defaultValue, available, isReadonly, defaultValue)
        { }

        public AsciiStringData(string id, string displayName,
            int maxlength, string defaultValue,
            bool available, bool isReadonly) :
            this(id, displayName, 0, maxlength, defaultValue, available, isReadonly)
        { }

        public AsciiStringData(string id, string displayName,
            string defaultValue,
            bool available, bool isReadonly) :
            this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly)
        { }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy starts with the current value, so if Update rejects the new value for a
            // wrong id or type, the copy keeps the current one; Update's result is discarded.
            var result = new AsciiStringData(
                            this.GetID(), this.GetDisplayName(),
                            this.GetMinLength(), this.GetMaxLength(),
                            this.GetDefaultStringValue(),
                            this.IsAvailable(), this.IsReadonly(),
                            this.GetStringValue());
            result.Update(value);
            return result;
        }

        protected override IValidationResult ValidateValue(string valueinString)
        {
            // An empty string skips the character check and is judged only by the base length
            // check, so it fails when the minimum length is 1.
            if (!string.IsNullOrEmpty(valueinString) &&
                !(_regex.IsMatch(valueinString)))
            {
                return new ValidationResult(
                    false, GenericDataResource.ValidationError_InvalidCharacter);
            }
            return base.ValidateValue(valueinString);
        }

        #region プライベートメンバ
        /// <summary>
        /// Matches one or more characters from space through tilde, so "ab c" passes while a tab or
        /// "é" fails.
        /// </summary>
        private static readonly Regex _regex = new Regex(@"^[ -~]+$");
        #endregion
    }
}
