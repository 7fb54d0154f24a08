using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// Helper method to manager the UCKeyValue
    /// </summary>
    class UCKeyIdentificationHelper
    {
        /// <summary>
        /// UC Key identification
        /// </summary>
        private IUCKeyIdentification _identification;

        /// <summary>
        /// UC value in GC EMS
        /// </summary>
        private IUCKeyValue _keyValue;

        /// <summary>
        /// Universal control value ID
        /// </summary>
        internal string ID { get { return _ucID; } }

        /// <summary>
        /// UC key identification
        /// </summary>
        internal IUCKeyIdentification Value { get { return _identification; } }

        /// <summary>
        /// UC value id
        /// </summary>
        private string _ucID = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="identification">UC Key identification</param>
        /// <param name="currentValue">Value in UC</param>
        internal UCKeyIdentificationHelper(IUCKeyIdentification identification, IUCKeyValue currentValue)
        {
            // The ID starts as the identification's own ID; ChangeID can replace it later without
            // touching the identification.
            _ucID = identification.ID;
            _identification = identification;
            _keyValue = currentValue;
        }

        /// <summary>
        /// Change the ID
        /// </summary>
        /// <param name="ucID">UC ID</param>
        internal void ChangeID(string ucID)
        {
            // Only the reported ID changes; GetCurrentValue still looks entries up by the
            // identification's original ID.
            _ucID = ucID;
        }

        /// <summary>
        /// Get the identification unit
        /// </summary>
        /// <returns>identification unit eg. (mL/min), (kPa)</returns>
        internal string GetUnit()
        {
            string unit = GetUnit(_identification);
            return unit;
        }

        /// <summary>
        /// Get the current value in GC EMS
        /// </summary>
        /// <param name="defaultValue">return value when failed to get</param>
        /// <returns>current value in GC EMS</returns>
        internal object GetCurrentValue(object defaultValue)
        {
            return GetCurrentKeyValue(_keyValue, _identification.ID, defaultValue);
        }

        /// <summary>
        /// Get the value in GC EMS
        /// </summary>
        /// <param name="currentValue">current value</param>
        /// <param name="id">id to identified in collection</param>
        /// <param name="defaultValue">return value when failed to get</param>
        /// <returns>value in GC EMS</returns>
        private static object GetCurrentKeyValue(IUCKeyValue currentValue, string id, object defaultValue)
        {
            // The first interface that matches wins, checked in the order bool, int, double,
            // string, collection.
            IUCKeyValueBool boolValue = currentValue as IUCKeyValueBool;
            if (boolValue != null) { return boolValue.Value; }
            IUCKeyValueInt intValue = currentValue as IUCKeyValueInt;
            if (intValue != null) { return intValue.Value; }
            IUCKeyValueDouble doubleValue = currentValue as IUCKeyValueDouble;
            if (doubleValue != null) { return doubleValue.Value; }
            IUCKeyValueString stringValue = currentValue as IUCKeyValueString;
            if (stringValue != null) { return stringValue.Value; }
            IUCKeyValueCollection collection = currentValue as IUCKeyValueCollection;
            if (collection != null)
            {
                // The first entry whose ID matches is used, and the search recurses into it. If
                // nothing matches, null is passed on and falls through to defaultValue.
                IUCKeyValue value = collection.Entries.FirstOrDefault(m => m.ID == id);
                return GetCurrentKeyValue(value, id, defaultValue);
            }
            // A null value or an unsupported value type yields the caller's default.
            return defaultValue;
        }

        /// <summary>
        /// Get the idenfication value
        /// </summary>
        /// <param name="identification">UC Key identification</param>
        /// <returns>unit</returns>
        public static string GetUnit(IUCKeyIdentification identification)
        {
            IUCKeyIdentificationUnit unit = identification as IUCKeyIdentificationUnit;
            // An identification without unit information yields an empty string.
            if (unit == null)
            {
                return "";
            }
            return unit.Unit;
        }

        /// <summary>
        /// Get the limit
        /// </summary>
        /// <param name="identification">UC Key identification</param>
        /// <param name="min">minimum value</param>
        /// <param name="max">maximum value</param>
        /// <param name="decimalPoint">digits after decimal point</param>
        public static void GetLimit(IUCKeyIdentification identification, out double min, out double max, out int decimalPoint)
        {
            // A null identification, like one without limit information, yields 0 to 0 with 0
            // decimals, so callers cannot tell "no limit" from a real zero range.
            if (identification == null)
            {
                min = 0;
                max = 0;
                decimalPoint = 0;
                return;
            }
            IUCKeyIdentificationLimitInt idInt = identification as IUCKeyIdentificationLimitInt;
            IUCKeyIdentificationLimitDouble idDouble = identification as IUCKeyIdentificationLimitDouble;
            // Int limits are checked first, so an identification with both int and double limits
            // reports int limits and 0 decimals.
            if (idInt != null)
            {
                min = idInt.MinValue;
                max = idInt.MaxValue;
                decimalPoint = 0;
            }
            else if (idDouble != null)
            {
                min = idDouble.MinValue;
                max = idDouble.MaxValue;
                IUCKeyIdentificationFormattingDouble format = identification as IUCKeyIdentificationFormattingDouble;
                if (format != null)
                {
                    decimalPoint = format.DecimalPlaces;
                }
                else
                {
                    // Double limits without formatting information default to 4 decimal places.
                    decimalPoint = 4;
                }
            }
            else
            {
                min = 0;
                max = 0;
                decimalPoint = 0;
            }
        }
    }
}
