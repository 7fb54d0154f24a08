/*
 * Collects validation errors keyed by property identifiers, turns them into readable messages, and
 * reads a typed primitive value out of a property list. Validators return a ValidationResults
 * holding ValidationResultElement objects. Each element stores pairs of property id and message
 * format. IsOK is true only when no element holds an error. OutTo walks the elements, builds a
 * label for each error, puts the label into the stored format's {0} slot, and passes the text to
 * the display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.PropertyValidator
{
    public interface IMethodValidator {
        ValidationResults Validate(List<IPropertyValueInternal> propertyValueList, bool isManual);

        ValidationResults ValidateXML(string methodXML);
    }

    public class ValidationResults
    {
        private List<ValidationResultElement> _elements = new List<ValidationResultElement>();
        public ValidationResults(List<ValidationResultElement> elements) {
            // The incoming list is copied into this object's own list, so later changes to the
            // caller's list do not affect these results.
            _elements.AddRange(elements);
        }

        /// <summary>
        /// All returns true on an empty sequence, so results with no elements count as OK.
        /// </summary>
        public bool IsOK() { return _elements.All( one => one.IsOK() ); }

        public void OutTo(IValidationResultDisplay dest) {
            _elements.ForEach( one => one.OutTo(dest));
        }
    }

    public class ValidationResultElement
    {
        private string _validatorID = string.Empty;
        private List<KeyValuePair<PropertyValueId, string>> _errorList = new List<KeyValuePair<PropertyValueId, string>>();
        public ValidationResultElement(string validatorID) {
            _validatorID = validatorID;
        }

        /// <summary>
        /// メッセージにPropertValueIdの情報を表示するために利用される{0}はMessages.Error_Formatに参照される。
        /// これがメッセージのフォーマットなので、他のフォーマットに対応したい場合は、別のメソッドを作成する
        /// </summary>
        public void Add(PropertyValueId id, string messageWithFormat) {
            _errorList.Add(new KeyValuePair<PropertyValueId, string>(id, messageWithFormat));
        }

        public void AddNoFormat(PropertyValueId id, string message) {
            //"{0}"とかは利用しない。Format文字列を作るだけ
            string errorFormat = string.Format(Messages.Error_Format, "{0}", message);

            _errorList.Add(new KeyValuePair<PropertyValueId, string>(id, errorFormat));
        }
        public string ID { get { return _validatorID; } }

        public bool IsOK() { return _errorList.Count() <= 0; }

        public void OutTo(IValidationResultDisplay dest) {
            if (IsOK()) {
                return;
            }

            // Example label: with device name "GC1", Parent "Oven" and Key "Temp", the label is
            // "GC1.Oven.Temp". An empty device name or Parent is dropped along with its dot, so
            // the label may be just "Temp".
            foreach (var one in _errorList) {
                StringBuilder builder = new StringBuilder();
                string deviceName = dest.GetDisplayDeviceName(one.Key);
                if (!string.IsNullOrEmpty(deviceName)) {
                    builder.Append(deviceName);
                    builder.Append(".");
                }

                var category = one.Key.Parent;
                if (!string.IsNullOrEmpty(category)) {
                    builder.Append(category);
                    builder.Append(".");
                }

                string key = one.Key.Key;
                builder.Append(key);
                var itemNameWithCategory = builder.ToString();

                // The stored format's {0} is replaced by the label built above.
                var meesgeHeader = string.Format(one.Value, itemNameWithCategory);

                dest.OutputOneError(meesgeHeader);
            }
        }
    }

    /// <summary>
    /// Implementations may return an empty device name to leave it out of the label. They receive
    /// each finished message one at a time.
    /// </summary>
    public interface IValidationResultDisplay {
         string GetDisplayDeviceName(PropertyValueId propertyValueID);

         void OutputOneError(string errorMessage);
    }

    public class PropertyValueList {
        private List<IPropertyValueInternal> _propertyValueList = new List<IPropertyValueInternal>();

        public PropertyValueList(List<IPropertyValueInternal> propertyValueList) {
            _propertyValueList.AddRange(propertyValueList);
        }

        public bool TryGetPrimitiveValue<T>(PropertyValueId id, out T value, out string error_message) {
            // Only the first entry matching by AreSame is used.
            var src  = _propertyValueList.FirstOrDefault(one => one.ID.AreSame(id));
            // A missing id returns false with an empty message, unlike a type mismatch, which
            // reports Error_Internal.
            if (src  == null) {
                value = default(T);
                error_message = string.Empty;
                return false;
            }

            var convertor = new PropertyValueToPrimitiveValue();
            object converted = convertor.GetPrivitiveValue(src);
            // A null converted value also fails this check, so it reports Error_Internal.
            if (! (converted is T)) {
                value = default(T);
                error_message = Messages.Error_Internal;
                return false;
            }
            value = (T)convertor.GetPrivitiveValue(src);
            error_message = string.Empty;
            return true;
        }
    }
}
