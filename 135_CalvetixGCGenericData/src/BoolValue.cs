/*
 * Holds an immutable boolean value tagged with an id that converts to and from an XML element
 * named by that id. Changes never modify the instance; each CreateChanged or TryCreateChanged
 * returns a new BoolValue with the same id.
 */
using System.Xml;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class BoolValue : IValueBool, IValueXelementCreator
    {
        public BoolValue(string id, bool value)
        {
            _id = id;
            _value = value;
        }

        #region IValue の実装

        public string GetID() { return _id; }

        #endregion

        /// <summary>
        /// Only the values are compared; the ids of the two values are ignored.
        /// </summary>
        public bool AreSame(IValueAbstruct otherValue)
        {
            if (!(otherValue is IValueBool otherBoolValue))
            {
                return false;
            }
            return otherBoolValue.GetValue() == _value;
        }

        /// <summary>
        /// A non-boolean input still yields a copy holding the current value, and the false return
        /// tells the caller it was not applied.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            var typedValue = value as IValueBool;
            newValue = 
                    (typedValue == null) ? CreateChanged(_value) : CreateChanged(typedValue.GetValue());
            return (typedValue != null);
        }

        public string GetDisplayString() { return _value.ToString(); }
        public bool GetValue() { return _value; }
        public IValueBool CreateChanged(bool value) { return new BoolValue(_id, value); }

        public XElement CreateXElement()
        {
            // XElement writes the boolean as lowercase "true" or "false", which the XML overload
            // of TryCreateChanged reads back.
            var ret = new XElement(
                _id, _value);
            return ret;
        }

        /// <summary>
        /// XMLの要素によるインスタンスの作成を試行
        /// </summary>
        /// <param name="element">key=value 要素</param>
        /// <param name="result">作成結果</param>
        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            // An element with another name gives an unchanged copy and false.
            if (_id != element.Name.LocalName)
            {
                result = new BoolValue(_id, _value);
                return false;
            }
            string value = element.Value;
            // XmlConvert accepts "true", "false", "1" or "0". Any other text throws
            // FormatException instead of returning false.
            bool boolValue = XmlConvert.ToBoolean(value);

            result = new BoolValue(_id, boolValue);
            return true;
        }

        #region privateメンバ
        private string _id = string.Empty;
        private bool _value = false;
        #endregion privateメンバ
    }

}
