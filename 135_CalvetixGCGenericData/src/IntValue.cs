/*
 * Holds an immutable integer value tagged with an id. New values come only as new IntValue objects
 * with the same id. It writes and reads an XML element named after that id.
 */
using System.Xml;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// int型の値を表す
    /// </summary>
    public class IntValue : IValueInt, IValueXelementCreator
    {
        public IntValue(string id, int value)
        {
            _id = id;
            _value = value;
        }

        #region IValue の実装

        public string GetID() { return _id; }
         
        #endregion

        /// <summary>
        /// Compares only the numbers; ids are not compared.
        /// </summary>
        public bool AreSame(IValueAbstruct otherValue)
        {
            if (!(otherValue is IValueInt otherStringValue))
            {
                return false;
            }
            return otherStringValue.GetValue() == _value;
        }

        public string GetDisplayString() { return _value.ToString(); }

        /// <summary>
        /// A non-integer input gives a copy of the current value and returns false.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            var typedValue = value as IValueInt;
            newValue = (typedValue == null) ?
                CreateChanged(_value) : CreateChanged(typedValue.GetValue());
            return (typedValue != null);
        }

        public int GetValue() { return _value; }
        public IValueInt CreateChanged(int value) { return new IntValue(_id, value); }

        public XElement CreateXElement()
        {
            // The element's text is the number written in invariant form, so 42 becomes the text
            // "42".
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
                result = new IntValue(_id, _value);
                return false;
            }

            var stringValue = element.Value;
            // Text that is not an integer throws FormatException, and text outside the int range
            // throws OverflowException, rather than returning false.
            int intValue = XmlConvert.ToInt32(stringValue);

            result = new IntValue(_id, intValue);
            return true;
        }
        
        #region privateメンバ
        private string _id = string.Empty;
        private int _value = 0;
        #endregion privateメンバ
    }
}
