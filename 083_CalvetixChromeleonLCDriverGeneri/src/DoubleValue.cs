using System;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>実数の値<para>Value of double</para></summary>
    public class DoubleValue : IValueDouble, IValueXelementCreator
    {
        /// <summary>値<para>Value</para></summary>
        private double _value;

        /// <summary>ID<para>ID</para></summary>
        private string _id = string.Empty;

        /// <summary>小数点の桁数（-1:変更なし）<para>Number of decimal places (-1: no change)</para></summary>
        private int _decimalPlaces = -1;

        /// <summary>ID、小数点の桁数、値</summary>
        /// <param name="id">ID</param>
        /// <param name="value">値<para>Value</para></param>
        /// <param name="decimalPlaces">小数点の桁数</param>
        public DoubleValue(string id, double value, int decimalPlaces)
        {
            // A decimalPlaces value below zero means the number is shown with default formatting.
            _id = id;
            _value = value;
            _decimalPlaces = decimalPlaces;
        }

        /// <summary>ID、値</summary>
        /// <param name="id">ID</param>
        /// <param name="value">値<para>Value</para></param>
        public DoubleValue(string id, double value)
        {
            _id = id;
            _value = value;
            // Without a digit count, display uses default formatting.
            _decimalPlaces = -1;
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
            //とりあえず形だけチェック。CPUの負荷軽減
            //Check only for now. Reduce CPU load
            var typeTgt = otherValue as IValueDouble;
            if(typeTgt == null)
            {
                return false;
            }    
            // This is an exact double comparison, so values that differ only by rounding are not
            // the same.
            return typeTgt.GetValue() == _value;
        }

        /// <summary>GUI表示に利用する文字列を返します<para>Returns a string used for GUI display</para></summary>
        /// <returns>文字列<para>String</para></returns>
        public string GetDisplayString()
        {
            if (_decimalPlaces < 0)
            {
                // メタ情報から表示桁数が指定できなかったときはデフォルトで表示
                //If the number of display digits could not be specified from the meta information, it is displayed by default
                return _value.ToString();
            }

            // For example, 2 gives "F2", and 3.14159 is shown as "3.14" in the current culture.
            var format = "F" + _decimalPlaces.ToString();
            return _value.ToString(format);
        }

        /// <summary>値を返します。<para>Return value</para></summary>
        /// <returns>値<para>Value</para></returns>
        public double GetValue()
        {
            return _value;
        }

        /// <summary>値が変更された新しいインスタンスを返します。<para>Returns a new instance with changed values.</para></summary>
        /// <param name="value">値<para>Value</para></param>
        /// <returns>新しいインスタンス<para>Newinstance</para></returns>
        public IValueDouble CreateChanged(double value)
        {
            // The digit count is carried over, so the changed value displays like the original.
            return new DoubleValue(_id, value, _decimalPlaces);
        }

        /// <summary>XElement変換メソッド<para>XElement conversion method</para></summary>
        /// <returns>XElement</returns>
        public XElement CreateXElement()
        {
            return new XElement(_id, _value);
        }

        /// <summary> 値が変更された新しいインスタンスを返す<para>Return a new instance with changed value</para></summary>
        /// <param name="element">変更された値を含むXML<para>XML containing the modified value</para></param>
        /// <param name="result">戻り値（まずはboolを返して、成功したら差し替わった新しいチケットを通知）<para>Return value (First return bool, notify a new ticket when it succeeds)</para></param>
        /// <returns>変換結果（true（成功 / false（失敗））<para>Conversion result (true (sucess / false (fail))</para></returns>
        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            if (_id != element.Name.LocalName)
            {
                result = new DoubleValue(_id, _value, _decimalPlaces);
                return false;
            }

            // Text that is not an XML double gives an unchanged copy together with false; the text
            // is not read in the current culture.
            double value;
            try
            {
                value = XmlConvert.ToDouble(element.Value);
            }
            catch (FormatException)
            {
                result = new DoubleValue(_id, _value, _decimalPlaces);
                return false;
            }
            // The digit count is preserved so the display format survives the round trip.
            result = new DoubleValue(_id, value, _decimalPlaces);
            return true;
        }
    }
}
