/*
 * Wraps a key identification together with its current key value and reads typed data from them.
 * The current value is resolved by testing the value against bool, int, double, string and
 * collection interfaces in that order. A collection is searched for the entry whose ID matches the
 * identification's ID. Static helpers read the unit and the numeric limits from the optional
 * interfaces an identification may implement, with zero or empty fallbacks when an interface is
 * absent.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    internal class UCKeyIdentificationHelper
    {
        IUCKeyIdentification _identification;
        IUCKeyValue _keyValue;

        /// <summary>
        /// ID starts as the identification's ID but can be replaced through ChangeID. Value lookups
        /// still use the identification's own ID.
        /// </summary>
        internal string ID { get { return _ucID; } }
        internal IUCKeyIdentification Value { get { return _identification; } }
        string _ucID = "";

        /// <summary>
        /// The identification is dereferenced here, so it must not be null. The current value may
        /// be null.
        /// </summary>
        internal UCKeyIdentificationHelper(IUCKeyIdentification identification, IUCKeyValue currentValue)
        {
            this._ucID = identification.ID;
            this._identification = identification;
            this._keyValue = currentValue;
        }

        internal void ChangeID(string ucID)
        {
            this._ucID = ucID;
        }

        internal string GetUnit()
        {
            return GetUnit(this._identification);
        }

        internal object GetCurrentValue(object defaultValue)
        {
            return GetCurrentKeyValue(this._keyValue, this._identification.ID, defaultValue);
        }

        /// <summary>
        /// The first matching interface wins, and its value is returned boxed. A null value matches
        /// none of the casts and yields defaultValue.
        /// </summary>
        private static object GetCurrentKeyValue(IUCKeyValue currentValue, string id, object defaultValue)
        {
            {
                IUCKeyValueBool value = currentValue as IUCKeyValueBool;
                if (value != null)
                {
                    return value.Value;
                }
            }
            {
                IUCKeyValueInt value = currentValue as IUCKeyValueInt;
                if (value != null)
                {
                    return value.Value;
                }
            }
            {
                IUCKeyValueDouble value = currentValue as IUCKeyValueDouble;
                if (value != null)
                {
                    return value.Value;
                }
            }
            {
                IUCKeyValueString value = currentValue as IUCKeyValueString;
                if (value != null)
                {
                    return value.Value;
                }
            }
            {
                IUCKeyValueCollection value = currentValue as IUCKeyValueCollection;
                if (value != null)
                {
                    // If no entry has the ID, FirstOrDefault yields null, and the recursive call
                    // returns defaultValue. Nested collections are searched again with the same
                    // ID.
                    return GetCurrentKeyValue(value.Entries.FirstOrDefault(m => m.ID == id), id, defaultValue);
                }
            }
            return defaultValue;
        }

        public static string GetUnit(IUCKeyIdentification identification)
        {
            var unitHolder = identification as IUCKeyIdentificationUnit;
            if (unitHolder == null)
            {
                // Identifications without a unit interface report an empty unit rather than null.
                return "";
            }
            return unitHolder.Unit;
        }

        /// <summary>
        /// A null identification, or one with no limit interface, yields min 0, max 0 and 0 decimal
        /// places.
        /// </summary>
        public static void GetLimit(IUCKeyIdentification identification, out double min, out double max, out int decimalPoint)
        {
            if (identification == null)
            {
                min = 0d;
                max = 0d;
                decimalPoint = 0;
                return;
            }

            // The int limit is checked first. An identification that implements both interfaces is
            // therefore treated as an integer with 0 decimal places.
            var intLimit = identification as IUCKeyIdentificationLimitInt;
            var doubleLimit = identification as IUCKeyIdentificationLimitDouble;

            if (intLimit != null)
            {
                min = intLimit.MinValue;
                max = intLimit.MaxValue;
                decimalPoint = 0;
                return;
            }

            if (doubleLimit != null)
            {
                min = doubleLimit.MinValue;
                max = doubleLimit.MaxValue;

                var format = identification as IUCKeyIdentificationFormattingDouble;
                if (format != null)
                {
                    decimalPoint = format.DecimalPlaces;
                }
                else
                {
                    // A double limit without formatting falls back to 4 places. For example, a
                    // range of 0 to 10 with no formatting gives (0, 10, 4).
                    decimalPoint = 4;
                }
                return;
            }

            min = 0d;
            max = 0d;
            decimalPoint = 0;
        }
    }
}
