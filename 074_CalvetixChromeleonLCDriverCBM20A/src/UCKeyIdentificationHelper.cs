/*
 * Wraps one UC key identification together with the key's current value. It exposes the ID, the
 * unit and the numeric limits, and unpacks the current value into a plain object. Value unpacking
 * tests the key value's interfaces in a fixed order and recurses once into collections. Limit
 * extraction checks for integer limits before double limits and fills out-parameters with zeros
 * when neither applies.
 */
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property {
    //UCKeyの管理情報クラス
    public class UCKeyIdentificationHelper {

        public string ID {
            get {
                return _ucID;
            }
        }

        public IUCKeyIdentification Value {
            get {
                return _identification;
            }
        }

        private string _ucID = "";
        private IUCKeyIdentification _identification;
        private IUCKeyValue _keyValue;

        /// <summary>
        /// identification must not be null, since its ID is read immediately. currentValue may be
        /// null, in which case GetCurrentValue returns the caller's default.
        /// </summary>
        public UCKeyIdentificationHelper(IUCKeyIdentification identification, IUCKeyValue currentValue) {
            _ucID = identification.ID;
            _identification = identification;
            _keyValue = currentValue;
        }

        /// <summary>
        /// Only the ID property changes. Value lookup and the unit still use the identification's
        /// own ID.
        /// </summary>
        public void ChangeID(string ucID) {
            _ucID = ucID;
        }


        public string GetUnit() {
            return GetUnit(_identification);
        }

        public object GetCurrentValue( object defaultValue ) {
            return GetCurrentKeyValue(_keyValue, _identification.ID, defaultValue);
        }

        /// <summary>
        /// Each `as` test fails on null, so a null value or an unrecognized type falls through to
        /// defaultValue.
        /// </summary>
        private static  object GetCurrentKeyValue(IUCKeyValue currentValue, string id , object defaultValue) {
                var boolValue = currentValue as IUCKeyValueBool;
                if (boolValue != null) {
                    return boolValue.Value;
                }

                var intValue = currentValue as IUCKeyValueInt;
                if (intValue != null) {
                    return intValue.Value;
                }

                var douValue = currentValue as IUCKeyValueDouble;
                if (douValue != null) {
                    return douValue.Value;
                }

                var strValue = currentValue as IUCKeyValueString;
                if (strValue != null) {
                    return strValue.Value;
                }

                var collection = currentValue as IUCKeyValueCollection;
                if (collection != null) {
                    // Inside a collection, the first entry whose ID matches is unpacked
                    // recursively. No match passes null and so yields defaultValue.
                    return GetCurrentKeyValue(collection.Entries.FirstOrDefault(m => m.ID == id),id,defaultValue);
                }


                return defaultValue;
            }



        //単位を返す。
        public static string GetUnit(IUCKeyIdentification identification ) {
            var identUnit = identification as IUCKeyIdentificationUnit;
            if (identUnit == null) {
                return "";
            }
            return identUnit.Unit;
        }

        /// <summary>
        /// Limits come from an integer or double limit interface. The out-parameters are all zero
        /// when the identification is null or has neither interface.
        /// </summary>
        public static void GetLimit(IUCKeyIdentification identification, out double min, out double max, out int decimalPoint) {
            if (identification == null) {
                min = 0.0;
                max = 0.0;
                decimalPoint = 0;
                return;
            }

            var limitIntId = identification as IUCKeyIdentificationLimitInt;
            var limitDouble = identification as IUCKeyIdentificationLimitDouble;



            // The integer check runs first, so an identification that carries both limit kinds
            // reports integer limits with no decimal places.
            if (limitIntId != null) {
                min = limitIntId.MinValue;
                max = limitIntId.MaxValue;
                decimalPoint = 0;
                return;
            }

            if (limitDouble != null) {
                min = limitDouble.MinValue;
                max = limitDouble.MaxValue;

                var data = identification as IUCKeyIdentificationFormattingDouble;
                if (data != null) {
                    decimalPoint = data.DecimalPlaces;
                }
                else {
                    // Double limits without formatting data default to four decimal places. For
                    // example, a 0 to 10 range gives min 0, max 10 and decimalPoint 4.
                    decimalPoint = 4;
                }
                return;

            }

            min = 0.0;
            max = 0.0;
            decimalPoint = 0;
        }
    }
}
