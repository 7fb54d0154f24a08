/*
 * Copies a Universal Control key value into a DDK property by pairing their types. Int properties
 * take int or bool values, double properties take double values, and string properties take string
 * values. The method returns true only when a value was written, and false for a mismatched pair
 * or any other property type.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// DDKプロパティ保持クラスの値を更新するクラスです
    /// </summary>
    public class DefaultPropertyUpdator : IPropertyUpdator
    {
        /// <summary>
        /// DDKプロパティを更新する
        /// </summary>
        public bool UpdateProperty(IProperty targetDDKproperty, IUCKeyValue keyValue)
        {
            var intProperty = targetDDKproperty as IIntProperty;
            if (intProperty != null)
            {
                var keyValueInt = keyValue as IUCKeyValueInt;
                if (keyValueInt != null)
                {
                    intProperty.Update(keyValueInt.Value);
                    return true;
                }

                var keyValueBool = keyValue as IUCKeyValueBool;
                if (keyValueBool != null)
                {
                    // A bool is stored as 1 for true and 0 for false.
                    intProperty.Update(keyValueBool.Value ? 1 : 0);
                    return true;
                }

                return false;
            }

            var doubleProperty = targetDDKproperty as IDoubleProperty;
            if (doubleProperty != null)
            {
                var keyValueDouble = keyValue as IUCKeyValueDouble;
                // An int key value is not widened into a double property; the mismatch returns
                // false and writes nothing.
                if (keyValueDouble == null)
                {
                    return false;
                }

                doubleProperty.Update(keyValueDouble.Value);
                return true;
            }

            var stringProperty = targetDDKproperty as IStringProperty;
            if (stringProperty != null)
            {
                var keyValueString = keyValue as IUCKeyValueString;
                if (keyValueString == null)
                {
                    return false;
                }

                stringProperty.Update(keyValueString.Value);
                return true;
            }
            // Properties of any other type are left unchanged.
            return false;
        }
    }
}
