using System;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>整数の値<para>Value of integer</para></summary>
    public class IntValue : IValueInt, IValueXelementCreator
    {
        /// <summary>値<para>Value</para></summary>
        private int _value;

        /// <summary>ID<para>ID</para></summary>
        private string _id = string.Empty;

        /// <summary>ID、値<para>ID, value</para></summary>
        /// <param name="id">ID<para>ID</para></param>
        /// <param name="value">値<para>Value</para></param>
        public IntValue(string id, int value)
        {
            // The id is used as the XML element name for serialization and matching.
            _id = id;
            _value = value;
        }

        /// <summary>IDを返します。<para>Return ID</para></summary>
        /// <returns>ID<para>ID</para></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>渡された値と値が同じかを比較します。<para>Compare whether the value of passed is same value.</para></summary>
        /// <param name="otherValue">比較する値<para>Value to compare</para></param>
        /// <returns>比較結果（true（同じ） / false（違う））<para>Comparison result (true (same) / false (different))</para></returns>
        public bool AreSame(IValueAbstruct otherValue)
        {
            //とりあえず型だけチェック。CPUの負荷軽減
            //Check only the type. Reduce CPU load
            var typeTgt = otherValue as IValueInt;
            // A null or non-integer value counts as different rather than throwing.
            if(typeTgt == null)
            {
                return false;
            }    
            // Only the numbers are compared; the ids are ignored.
            return typeTgt.GetValue() == _value;
        }

        /// <summary>GUI表示に利用する文字列を返します<para>Returns a string used for GUI display</para></summary>
        /// <returns>文字列<para>String</para></returns>
        public string GetDisplayString()
        {
            //呼び出し元のフォーマットを生成するのも手間であるため固定
            //It is fixed because it is troublesome to generate the format of the calling source
            return _value.ToString();
        }

        /// <summary>値を返します。<para>Return value</para></summary>
        /// <returns>値<para>Value</para></returns>
        public int GetValue()
        {
            return _value;
        }

        /// <summary>値が変更された新しいインスタンスを返します。<para>Returns a new instance with changed values.</para></summary>
        /// <param name="value">値<para>Value</para></param>
        /// <returns>新しいインスタンス<para>Newinstance</para></returns>
        public IValueInt CreateChanged(int value)
        {
            // A new instance is returned; this one keeps its value.
            return new IntValue(_id, value);
        }

        /// <summary>XElement変換メソッド<para>XElement conversion method</para></summary>
        /// <returns>XElement</returns>
        public XElement CreateXElement()
        {
            // LINQ to XML writes the int in invariant XML form.
            return new XElement(_id, _value);
        }

        /// <summary> 値が変更された新しいインスタンスを返す<para>Return a new instance with changed value</para></summary>
        /// <param name="element">変更された値を含むXML<para>XML containing the modified value</para></param>
        /// <param name="result">戻り値（まずはboolを返して、成功したら差し替わった新しいチケットを通知）<para>Return value (First return bool, notify a new ticket when it succeeds)</para></param>
        /// <returns>変換結果（true（成功 / false（失敗））<para>Conversion result (true (sucess / false (fail))</para></returns>
        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            // On a name mismatch an unchanged copy is returned together with false.
            if (_id != element.Name.LocalName)
            {
                result = new IntValue(_id, _value);
                return false;
            }

            // Text that is not a 32-bit integer gives an unchanged copy together with false.
            int value;
            try
            {
                value = XmlConvert.ToInt32(element.Value);
            }
            catch (FormatException)
            {
                result = new IntValue(_id, _value);
                return false;
            }
            catch (OverflowException)
            {
                result = new IntValue(_id, _value);
                return false;
            }

            result = new IntValue(_id, value);
            return true;
        }
    }
}
