/*
 * Holds one DDK property value of type T under a PropertyValueId, optionally tied to a time in
 * minutes as a timed step. Copies made with a new ID or a new value keep the original payload and
 * carry over the timed-step mark. The copy made as a UC value keeps only the value. TryGetValue
 * reads the value as another type and converts among bool, int and double when the types differ.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class PropertyValue<T> : IPropertyValueInternalGetter<T>, IPropertyValueInternal
    {
        private PropertyValueId _id;
        /// <summary>
        /// Meaningful only when _isTimeStep is true; stays 0 after the untimed constructor.
        /// </summary>
        private double _timeInMinuts;
        private bool _isTimeStep;
        private T _value;

        public PropertyValue(PropertyValueId id,  T value)
        {
            _id = id;
           
            _value = value;
            _isTimeStep = false;
        }

        public PropertyValue(PropertyValueId id,double timeInMinuts , T value):this(id,value)
        {
            // The chained constructor sets id and value first, then this body marks the value as a
            // timed step.
            _timeInMinuts = timeInMinuts;
            _isTimeStep = true;
        }

        #region IDynamicPropertyValueInternalGetter<T> メンバ

        public PropertyValueId ID
        {
            get { return _id; }
        }

        /// <summary>
        ///  Value以外がId以外が、変換されたPropertyValueを作成する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IPropertyValueInternal CreateIDChanged(PropertyValueId id)
        {
            // Keeps the timed or untimed form of the original, so a step at 2.5 minutes stays at
            // 2.5 minutes under the new ID.
            if (!_isTimeStep)
            {
                return new PropertyValue<T>(id, _value);
            }
            return new PropertyValue<T>(id, _timeInMinuts,_value);
        }

        public double Time
        {
            get { return _timeInMinuts; }
        }

        public bool IsTimeStep
        {
            get { return _isTimeStep; }
        }

        /// <summary>
        /// 要求された型へ変換を試みる。valueTypeで要求された型が、生成時に指定された型から見て、常に代入可能であるか根拠を持って判断できない場合は、
        ///キャストによる変換を試みる。（代入との違いは借金かキャストか）
        /// 実装については、IUCValueInternalを参照のこと。
        /// </summary>
        /// <typeparam name="valueType"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryGetValue<valueType>(out valueType value)
        {
            // The value is boxed to object first because C# does not allow a direct cast from the
            // generic T to valueType. A null value fails this test and falls through to the
            // conversions.
            if (_value is valueType)
            {
                object tmp = _value;
                value = (valueType)tmp;
                return true;
            }

            try
            {
                if (typeof(valueType) == typeof(bool))
                {
                    // Numeric to bool: any nonzero int or double gives true, and 0 gives false.
                    if ((_value is int) || (_value is double))
                    {
                        object result = Convert.ToBoolean(_value);
                        value = (valueType)result;
                        return true;
                    }
                }
                if (typeof(valueType) == typeof(int))
                {
                    if ((_value is double) || (_value is bool))
                    {
                        // Convert.ToInt32 rounds a double to the nearest integer with ties to
                        // even, so 2.6 gives 3 and 2.5 gives 2; true gives 1. A double outside int
                        // range throws OverflowException, which is caught below.
                        object result = Convert.ToInt32(_value);
                        value = (valueType)result;
                        return true;
                    }
                }
                if (typeof(valueType) == typeof(double))
                {
                    if ((_value is bool) || (_value is int))
                    {
                        // A bool becomes 1.0 or 0.0, and an int converts exactly.
                        object result = Convert.ToDouble(_value);
                        value = (valueType)result;
                        return true;
                    }
                }

            }
            catch
            {
                // Conversion errors report false with the default of the requested type instead of
                // throwing.
                value = default(valueType);
                return false;
            }

            // Any other type pair, strings included, is not converted.
            value = default(valueType);
            return false;
        }
       #endregion

        #region IUCValueInternalGetter メンバ
        
        /// <summary>
        /// IPropertyValueInternalの場合はUC関連のみ書き換える
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IUCValueInternal CreateIDChanged(UCValueId id)
        {
            // The UC copy keeps only the value; time-step information is not carried into it.
            return new UCValue<T>(id, _value);
        }
        

        /// <summary>
        /// 値を書き換える
        /// </summary>
        /// <typeparam name="valueType"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public IPropertyValueInternal CreateValueChanged<valueType>(valueType value)
        {
            // Keeps the ID and step time while the value type may change, so an int step can
            // become a string step under the same ID.
            if (_isTimeStep)
            {
                return new PropertyValue<valueType>(_id, _timeInMinuts, value);
            }
            else
            {
                return new PropertyValue<valueType>(_id, value);

            }
        }
        #endregion
        public T Value
        {
            get { return _value; }
        }

        
    }
}
