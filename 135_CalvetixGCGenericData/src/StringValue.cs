/*
 * Holds an immutable string value tagged with an id, serialized as an XML element named by that id
 * whose text is the string.
 */
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class StringValue : IValueString, IValueXelementCreator
    {
        public StringValue(string id, string value)
        {
            _id = id;
            _value = value;
        }

        #region IValue の実装

        public string GetID() { return _id; }

        #endregion

        /// <summary>
        /// Uses ordinal equality on the values only. Ids are ignored, and two null values count as
        /// equal.
        /// </summary>
        public bool AreSame(IValueAbstruct otherValue)
        {
            if (!(otherValue is IValueString otherStringValue))
            {
                return false;
            }
            return otherStringValue.GetValue() == _value;
        }

        public string GetDisplayString() { return _value; }

        /// <summary>
        /// A non-string input gives a copy of the current value and false.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            var typedValue = value as IValueString;
            newValue =
                (typedValue == null) ? CreateChanged(_value) : CreateChanged(typedValue.GetValue());
            return (typedValue != null);
        }

        public string GetValue() { return _value; }
        public IValueString CreateChanged(string value) { return new StringValue(_id, value); }

        public XElement CreateXElement()
        {
            // A null value adds no content, giving an empty element that reads back as an empty
            // string, not null.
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
            // Another element name gives an unchanged copy and false.
            if (_id != element.Name.LocalName)
            {
                result = new StringValue(_id, _value);
                return false;
            }
            // Value concatenates all descendant text, so nested child elements are flattened into
            // one string.
            string value = element.Value;

            result = new StringValue(_id, value);
            return true;
        }

        #region privateメンバ
        private string _id = string.Empty;
        private string _value = string.Empty;
        #endregion privateメンバ
    }
}
