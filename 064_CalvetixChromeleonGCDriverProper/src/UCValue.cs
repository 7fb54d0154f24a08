/*
 * Stores one typed value with its UC ID and moves it between representations. It can write the
 * value into a UC key value of matching kind, re-label it as a DDK property value, or swap in a
 * new value under the same ID. The instance itself is not changed after construction.
 */
using System;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// UCがもつKeyValueの値表現
    /// IUCValueFaktoryが作成するオブジェクト
    /// キー値のセットが実際に法適正か、コンテナ内でチェックしたくなる事が多いのでここからも取れるようにしといた。
    /// </summary>
    public class UCValue<T> : IUCValueInternalGet<T>, IUCValueInternalChangeable, IUCValueInternal
    {
        private UCValueId _id;
        private T _value;

        //------------------------------------------------------------------
        public UCValue(UCValueId id, T value)
        { 
            _id = id;
            _value = value;
        }

        
        //------------------------------------------------------------------
        public UCValueId ID
        {
            get { return _id; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 保持する値を、KeyValueに反映する。
        /// </summary>
        /// <param name="keyValue"></param>
        public void UpdateKeyValue(IUCKeyValue keyValue)
        {
            // Kinds are tried in the order double, int, bool, string, and the first interface the
            // key value implements wins. A key value implementing none of them is left unchanged.
            IUCKeyValueDouble typeDouble = keyValue as IUCKeyValueDouble;
            if (typeDouble != null)
            {
                typeDouble.Value = Convert.ToDouble(_value);
                return;
            }

            IUCKeyValueInt typeInt =  keyValue as IUCKeyValueInt;
            if (typeInt != null)
            {
                // Convert.ToInt32 rounds to the nearest even integer, so a stored 2.5 becomes 2
                // and 3.5 becomes 4. It throws when the value is out of range.
                typeInt.Value = Convert.ToInt32(_value);
                return;
            }

            IUCKeyValueBool typeBool = keyValue as IUCKeyValueBool;
            if (typeBool != null)
            {
                // Convert.ToBoolean accepts numbers, where 0 is false and anything else is true,
                // and the strings "True" and "False".
                typeBool.Value = Convert.ToBoolean(_value);
                return;
            }

            IUCKeyValueString typeString = keyValue as IUCKeyValueString;
            if (typeString != null)
            {
                // A stored value of "BlankText" is written as an empty string instead.
                typeString.Value = Convert.ToString(_value);

                //コンボでユーザー入力が不可能なもののケースに対応
                if (typeString.Value == "BlankText")
                    typeString.Value = string.Empty;

                return;
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 違うIDだけど値は同じものを作成する。後で業務メソッド用に変換するコネクタで使うと便利。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IPropertyValueInternal CreateIDChanged(PropertyValueId id)
        {
            // This is the UC-to-DDK direction: the same value and type parameter under a new DDK
            // ID.
            return new PropertyValue<T>(id, _value);
        }

        //------------------------------------------------------------------
        /// <summary>
        /// IDは同じだけど値が違うものを作成する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCValueInternalChangeable CreateValueChanged<valueType>(valueType value)
        {
            // The new value may be of a different type; the ID object is shared with this
            // instance.
            return new UCValue<valueType>(_id, value);
        }

        //------------------------------------------------------------------
        /// <summary>
        /// 値を取得する。
        /// </summary>
        /// <returns></returns>
        public T Value
        { 
            get
            {
                return _value; 
            }
        }
    }
}
