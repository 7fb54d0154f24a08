/*
 * Reads a resource property by its ID and returns its value as the caller's type T, paired with a
 * flag that tells whether the read worked. The resources object passed to the constructor is the
 * only state, and every lookup goes through it. The returned key value is then tested against four
 * kinds in order: bool, int, double and string.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class UCResourceValue
    {
        private IUCResources _resources;

        public UCResourceValue(IUCResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// The key is true only when the lookup succeeds and the stored value converts to T
        /// exactly. For example, an int value requested as long fails, because unboxing needs the
        /// exact type.
        /// </summary>
        public KeyValuePair<bool, T> GetPrimitiveValue<T>(string keyValueID)
        {
            IUCKeyValue keyVal;
            IUCResourceResult res = _resources.GetResourceProperty(keyValueID, out keyVal);
            // A failed lookup result or a null key value yields false with default(T).
            if (res.ResourceResult != EResourceResult.OK || null == keyVal)
            {
                return new KeyValuePair<bool, T>(false, default(T));
            }

            IUCKeyValueBool boolKeyValue = keyVal as IUCKeyValueBool;
            if (null != boolKeyValue)
            {
                object boxedValue = boolKeyValue.Value;
                // Casting the boxed value throws when T does not match, and the catch turns that
                // into false.
                try
                {
                    return new KeyValuePair<bool, T>(true, (T)boxedValue);
                }
                catch
                {
                    return new KeyValuePair<bool, T>(false, default(T));
                }

            }
            IUCKeyValueInt intKeyValue = keyVal as IUCKeyValueInt;
            if (null != intKeyValue)
            {
                object boxedValue = intKeyValue.Value;
                try
                {
                    return new KeyValuePair<bool, T>(true, (T)boxedValue);
                }
                catch
                {
                    return new KeyValuePair<bool, T>(false, default(T));
                }

            }
            IUCKeyValueDouble doubleKeyValue = keyVal as IUCKeyValueDouble;
            if (null != doubleKeyValue)
            {
                object boxedValue = doubleKeyValue.Value;
                try
                {
                    return new KeyValuePair<bool, T>(true, (T)boxedValue);
                }
                catch
                {
                    return new KeyValuePair<bool, T>(false, default(T));
                }

            }
            IUCKeyValueString stringKeyValue = keyVal as IUCKeyValueString;
            if (null != stringKeyValue)
            {
                object boxedValue = stringKeyValue.Value;
                try
                {
                    return new KeyValuePair<bool, T>(true, (T)boxedValue);
                }
                catch
                {
                    return new KeyValuePair<bool, T>(false, default(T));
                }

            }

            // A key value of any other kind also yields false with default(T).
            return new KeyValuePair<bool, T>(false, default(T));

        }

    }
}
