/*
 * Builds the property descriptions used by the resource layer and applies values through them.
 * Each Create method wraps one constructor and returns the description as an interface.
 * CreateAlias copies an existing description under a new ID. The CheckSetValue pair passes
 * validation to the description itself. SetValue writes a value into a data object by reflection,
 * matching the description ID to a property name, and does no range or access checks of its own.
 */
using System;
using System.Reflection;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Description定義クラス
    /// </summary>
    public class RCPropertyDescription
    {
        /// <summary>
        /// The result isn't an RCPropertyDescriptionBase, so it takes no part in CheckSetValue and
        /// CreateAlias returns null for it; its access mode is fixed to Execute.
        /// </summary>
        public static IUCKeyIdentification CreateCommand(string id, string name)
        {
            return new RCPropertyDescription_Command(id, name);
        }

        /// <summary>
        /// Derives from the command type, so the same limits apply; both parameter collections are
        /// stored as given, not copied.
        /// </summary>
        public static IUCKeyIdentification CreateExecutable(string id, string name, IUCKeyIdentificationCollection inParameters, IUCKeyIdentificationCollection outParameters)
        {
            return new RCPropertyDescription_Executable(id, name, inParameters, outParameters);
        }

        public static IUCKeyIdentification CreateBool(string id, string name, bool defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new RCPropertyDescription_Bool(id, name, defaultValue, accessMode);
        }

        /// <summary>
        /// Arguments go to the constructor unchanged, with no checking in this method.
        /// </summary>
        public static IUCKeyIdentification CreateIntMinmax(string id, string name, string unit, int increment, int minValue, int maxValue, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new RCPropertyDescription_Int_Minmax(id, name, unit, increment, minValue, maxValue, defaultValue, accessMode);
        }

        /// <summary>
        /// RCResources reads DecimalPlaces from any double description that exposes
        /// IUCKeyIdentificationFormattingDouble and cuts incoming values to that many digits.
        /// </summary>
        public static IUCKeyIdentification CreateDoubleMinmax(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new RCPropertyDescription_Double_Minmax(id, name, unit, decimalPlaces, increment, minValue, maxValue, defaultValue, accessMode);
        }

        public static IUCKeyIdentification CreateString(string id, string name, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new RCPropertyDescription_String(id, name, accessMode);
        }

        /// <summary>
        /// RCResources looks up incoming member IDs in entries; a null defaultValue makes
        /// CreateDefaultValue start from an empty collection.
        /// </summary>
        public static IUCKeyIdentificationCollection CreateCollection(string id, string name, IUCKeyIdentification[] entries, IUCKeyValueCollection defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new RCPropertyDescription_Collection(id, name, entries, defaultValue, accessMode);
        }

        /// <summary>
        /// Descriptionのエイリアスを作成する
        /// </summary>
        public static IUCKeyIdentification CreateAlias(string id, IUCKeyIdentification src)
        {
            // Each branch calls the copy constructor of the matching type, which takes the new ID
            // and keeps the source's settings. A null src, or any type not listed, such as a
            // command or executable, gives null.
            if (src is RCPropertyDescription_Int_Minmax)
            {
                return new RCPropertyDescription_Int_Minmax(id, (RCPropertyDescription_Int_Minmax)src);
            }
            else if (src is RCPropertyDescription_Int_List)
            {
                return new RCPropertyDescription_Int_List(id, (RCPropertyDescription_Int_List)src);
            }
            else if (src is RCPropertyDescription_Int_Hybrid)
            {
                return new RCPropertyDescription_Int_Hybrid(id, (RCPropertyDescription_Int_Hybrid)src);
            }
            else if (src is RCPropertyDescription_Int_MinmaxList)
            {
                return new RCPropertyDescription_Int_MinmaxList(id, (RCPropertyDescription_Int_MinmaxList)src);
            }
            else if (src is RCPropertyDescription_Double_Minmax)
            {
                return new RCPropertyDescription_Double_Minmax(id, (RCPropertyDescription_Double_Minmax)src);
            }
            else if (src is RCPropertyDescription_Double_List)
            {
                return new RCPropertyDescription_Double_List(id, (RCPropertyDescription_Double_List)src);
            }
            else if (src is RCPropertyDescription_Double_Hybrid)
            {
                return new RCPropertyDescription_Double_Hybrid(id, (RCPropertyDescription_Double_Hybrid)src);
            }
            else if (src is RCPropertyDescription_Double_MinmaxList)
            {
                return new RCPropertyDescription_Double_MinmaxList(id, (RCPropertyDescription_Double_MinmaxList)src);
            }
            else if (src is RCPropertyDescription_Bool)
            {
                return new RCPropertyDescription_Bool(id, (RCPropertyDescription_Bool)src);
            }
            else if (src is RCPropertyDescription_String)
            {
                return new RCPropertyDescription_String(id, (RCPropertyDescription_String)src);
            }
            else if (src is RCPropertyDescription_String_List)
            {
                return new RCPropertyDescription_String_List(id, (RCPropertyDescription_String_List)src);
            }
            else if (src is RCPropertyDescription_Collection)
            {
                return new RCPropertyDescription_Collection(id, (RCPropertyDescription_Collection)src);
            }
            return null;
        }

        /// <summary>
        /// 値に関する妥当性をチェックする
        /// </summary>
        public static IUCResourceResult CheckSetValue(IUCKeyIdentification desc, IUCKeyValue value)
        {
            // Only descriptions built by this factory derive from RCPropertyDescriptionBase; for
            // any other IUCKeyIdentification the cast gives null and the next call throws.
            var desc_ = desc as RCPropertyDescriptionBase;
            EResourceResult result;
            desc_.CheckSetValue(value, out result);
            // Wraps the description's enum code in a new result object; the bool overload below
            // hands the code back directly.
            return RCResourceResult.Create(result);
        }

        /// <summary>
        /// 値に関する妥当性をチェックする
        /// </summary>
        public static bool CheckSetValue(IUCKeyIdentification desc, IUCKeyValue value, out EResourceResult result)
        {
            // Same cast as above, so it also needs a description built by this factory.
            var desc_ = desc as RCPropertyDescriptionBase;
            return desc_.CheckSetValue(value, out result);
        }

        /// <summary>
        /// Descriptionの型として値を出力貯める
        /// </summary>
        public static IUCResourceResult SetValue(IUCKeyIdentification desc, object dst, IUCKeyValue value)
        {
            // GetProperty matches the ID against dst's public properties by exact, case-sensitive
            // name; an ID with no such property returns Unavailable and leaves dst untouched.
            PropertyInfo prop = dst.GetType().GetProperty(desc.ID);
            if (prop == null)
            {
                return ResourceResultHelper.Unavailable;
            }

            if (value is IUCKeyValueInt)
            {
                // The boxed value must suit the property type, or PropertyInfo.SetValue throws
                // ArgumentException, for example a double value into an int property.
                prop.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
            }
            else if (value is IUCKeyValueDouble)
            {
                prop.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
            }
            else if (value is IUCKeyValueBool)
            {
                prop.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
            }
            else if (value is IUCKeyValueString)
            {
                // Enum.Parse takes a member name, case-sensitively, or a numeric string such as
                // "2", and throws ArgumentException for text that names no member.
                if (prop.PropertyType.IsEnum)
                {
                    prop.SetValue(dst, Enum.Parse(prop.PropertyType, ((IUCKeyValueString)value).Value), null);
                }
                else if (prop.PropertyType.IsAssignableFrom(typeof(string))) //stringの特殊性対策
                {
                    // Both string and object-typed properties pass the IsAssignableFrom test, so
                    // both take the text as is.
                    prop.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                }
            }

            return RCResourceResult.OK;
        }
    }
}
