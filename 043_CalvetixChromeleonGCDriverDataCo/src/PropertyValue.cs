/*
 * Holds one driver property: an ID, a typed value and, for time-program steps, a time in minutes.
 * No member changes the fields after construction; CreateIDChanged and CreateValueChanged return
 * copies with one part replaced. TryGetValue hands the value out as a requested type, converting
 * among bool, int and double when needed. CreateXElement writes every field, plus the short CLR
 * type name, into a PropertyValue XML element.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// ドライバ内で利用するプロパティ
    /// </summary>
    /// <typeparam name="T">プロパティのタイプ</typeparam>
    public class PropertyValue<T> : IPropertyValueInternal, IXElementFactory
    {
        /// <summary>
        /// 時間(分)
        /// </summary>
        private double _timeInMinuts;

        /// <summary>
        /// タイムステップか。
        /// </summary>
        private bool _isTimeStep;

        /// <summary>
        /// 値
        /// </summary>
        private T _value;

        /// <summary>
        /// Every constructor overwrites this default, possibly with null.
        /// </summary>
        private string _id = string.Empty;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValue{T}"/> class.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="value">値</param>
        public PropertyValue(string id, T value)
        {
            this._id = id;
            this._value = value;
            // This form leaves the time at 0 and marks the value as not a time step.
            this._isTimeStep = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValue{T}"/> class.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="timeInMinuts">時間(分)</param>
        /// <param name="value">値</param>
        public PropertyValue(string id, double timeInMinuts, T value)
        {
            this._id = id;
            this._value = value;
            this._timeInMinuts = timeInMinuts;
            // This form always marks a time step.
            this._isTimeStep = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValue{T}"/> class.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="isTimeStep">タイムステップか。</param>
        /// <param name="timeInMinuts">時間(分)</param>
        /// <param name="value">値</param>
        public PropertyValue(string id, bool isTimeStep, double timeInMinuts, T value)
        {
            this._id = id;
            this._isTimeStep = isTimeStep;
            this._timeInMinuts = timeInMinuts;
            this._value = value;
        }

        /// <summary>
        /// Gets ID.
        /// </summary>
        public string ID
        {
            get { return this._id; }
        }


        /// <summary>
        /// IDを変更した値型の複製を作成します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>複製された値型</returns>
        public IPropertyValueInternal CreateIDChanged(string id)
        {
            // A copy of a non-time-step value drops the stored time, which is 0 unless the
            // four-argument constructor set one.
            if (!_isTimeStep)
            {
                return new PropertyValue<T>(id, this._value);
            }

            return new PropertyValue<T>(id, this._timeInMinuts, this._value);
        }

        /// <summary>
        /// 時間(分)を取得します。
        /// </summary>
        public double Time
        {
            get { return this._timeInMinuts; }
        }

        /// <summary>
        /// 時間(分)を取得を試みます。
        /// </summary>
        /// <param name="time">時間(分)</param>
        /// <returns>時間(分)の取得の試み結果</returns>
        /// <remarks>
        /// この関数が返却する結果は、この構造体がタイムステップを所有しているかどうと同義である。
        /// </remarks>
        public bool TryGetTime(out double time)
        {
            // The time is written out even when false is returned, so callers must check the
            // result before using it.
            time = this._timeInMinuts;
            return this._isTimeStep;
        }

        /// <summary>
        /// 値の取得を試みます。
        /// </summary>
        /// <typeparam name="valueType">取得する型</typeparam>
        /// <param name="value">取得する値</param>
        /// <returns>値の取得の試み結果</returns>
        public bool TryGetValue<valueType>(out valueType value)
        {
            // A direct type match needs no conversion. A null value never matches, so it falls
            // through and returns false.
            if (this._value is valueType)
            {
                var temp = this._value as object;
                value = (valueType)temp;
                return true;
            }

            try
            {
                // プリミティブでの変更可能制限内は変換
                if (typeof(valueType) == typeof(bool) && (this._value is int || this._value is double))
                {
                    // Any non-zero number gives true, so 0.5 gives true and 0 gives false.
                    object temp = Convert.ToBoolean(this._value);
                    value = (valueType)temp;
                    return true;
                }

                if (typeof(valueType) == typeof(int) && (this._value is double || this._value is bool))
                {
                    // A double rounds to the nearest integer with halves to even, so 2.5 gives 2;
                    // true gives 1. Out-of-range doubles throw OverflowException and end in the
                    // catch.
                    object temp = Convert.ToInt32(this._value);
                    value = (valueType)temp;
                    return true;
                }

                if (typeof(valueType) == typeof(double) && (this._value is bool || this._value is int))
                {
                    // A bool gives 1.0 or 0.0; an int is widened exactly.
                    object temp = Convert.ToDouble(this._value);
                    value = (valueType)temp;
                    return true;
                }
            }
            catch
            {
                value = default(valueType);
                return false;
            }

            // Other pairs, such as string to int, are not attempted and return false.
            value = default(valueType);
            return false;
        }

        /// <summary>
        /// 値を変更した値型の複製を作成します。
        /// </summary>
        /// <typeparam name="valueType">複製後の値型</typeparam>
        /// <param name="value">複製時に変更する値</param>
        /// <returns>複製された値型</returns>
        public IPropertyValueInternal CreateValueChanged<valueType>(valueType value)
        {
            // The copy may have a different value type but keeps the ID, time-step flag and time:
            // CreateValueChanged(5) on a PropertyValue<double> gives a PropertyValue<int>.
            return new PropertyValue<valueType>(this._id, this._isTimeStep, this._timeInMinuts, value);
        }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public T Value
        {
            get { return this._value; }
        }

        /// <summary>
        /// XElementを返します。
        /// </summary>
        /// <returns>プロパティ値をあらわすXElement</returns>
        public XElement CreateXElement()
        {
            // Time is written even for non-time-step values, where it is usually 0, so readers
            // should check IsTimeStep.
            XElement idElement = new XElement("ID", this._id);
            XElement timeElement = new XElement("Time", this._timeInMinuts);
            XElement isTimeStepElement = new XElement("IsTimeStep", this._isTimeStep);

            // 値が何型かXMLから再度DataModelに変換するは大変だったので、型をxmlに埋め込むことにした
            XElement valueElement = new XElement("Value", this._value);
            // Only the short CLR name is recorded, such as "PropertyValue_Double" or
            // "PropertyValue_Int32", with no namespace or generic arguments.
            XElement typeElement = new XElement("Type", "PropertyValue_" + typeof(T).Name); 

            // The children appear in this order: ID, Time, IsTimeStep, Value, Type.
            XElement element = new XElement("PropertyValue", (object[])new XElement[] { idElement, timeElement, isTimeStepElement, valueElement, typeElement });

            return element;
        }
    }
}
