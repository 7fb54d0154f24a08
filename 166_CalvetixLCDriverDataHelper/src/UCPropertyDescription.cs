/*
 * Builds property description objects (key identifications) through static factory methods, copies
 * them under a new ID, and applies a key value to a data object by reflection. The factories only
 * pass their arguments to the constructors of the description types. CreateAlias picks the copy
 * constructor by the source's runtime type. CheckSetValue hands validation to the description
 * object itself. SetValue then writes a value into the property of the target object whose name
 * equals the description's ID, so a data class's property names must match the IDs used in its
 * descriptions.
 */
#region Using directives
using System;
using System.Reflection;
using Calvetix.UniversalControl.KeyValueInterfaces;            // KeyValueInterfaces
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;   // KeyValueIdentification
using Calvetix.UniversalControl.ResourceInterfaces;           // ResourceInterface
#endregion
// ************************************************************************
/// <summary>
/// プロパティ情報作成クラス
/// </summary>
// ========================================================================
namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// All methods here are static and keep no state. Each factory passes its arguments unchanged
    /// to the matching description constructor. The returned interface hides the concrete type,
    /// which CreateAlias and CheckSetValue later recover by runtime type tests or casts.
    /// </summary>
    public class UCPropertyDescription
    {
        // ********************************************************************
        /// <summary>
        /// 実行情報のキー識別情報を作成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateCommand(string id, string name)
        {
            return new UCPropertyDescription_Command(id, name);
        }

        // ********************************************************************
        /// <summary>
        /// コマンド・実行情報のキー識別情報を作成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="inParameters">IN引数</param>
        /// <param name="outParameters">OUT引数</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateExecutable(string id, string name, IUCKeyIdentificationCollection inParameters, IUCKeyIdentificationCollection outParameters)
        {
            // The in and out parameter collections are stored as the references given, so later
            // changes to those collection objects show through the returned description.
            return new UCPropertyDescription_Executable(id, name, inParameters, outParameters);
        }

        // ********************************************************************
        /// <summary>
        /// ブーリアンに対するキー識別情報を作成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="accessMode">アクセス属性</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateBool(string id, string name, bool defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new UCPropertyDescription_Bool(id, name, defaultValue, accessMode);
        }

        // ********************************************************************
        /// <summary>
        /// IUCKeyIdentificationIntMinmaxを作成する
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <param name="name">プロパティの名前</param>
        /// <param name="unit">単位</param>
        /// <param name="increment">インクリメント</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="accessMode">アクセス属性</param>
        /// <returns></returns>
        // ====================================================================
        public static IUCKeyIdentification CreateIntMinmax(string id, string name, string unit, int increment, int minValue, int maxValue, int defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            return new UCPropertyDescription_Int_Minmax(id, name, unit, increment, minValue, maxValue, defaultValue, accessMode);
        }

        // ********************************************************************
        /// <summary>
        /// IUCKeyIdentificationDoubleMinmaxを作成する
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <param name="name">プロパティの名前</param>
        /// <param name="unit">単位</param>
        /// <param name="decimalPlaces">小数点以下の桁数</param>
        /// <param name="increment">インクリメント</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="accessMode">アクセスモード</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateDoubleMinmax(string id, string name, string unit, int decimalPlaces, double increment, double minValue, double maxValue, double defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            // decimalPlaces is the digit count that UCResources later cuts incoming double values
            // to, when the built description is reachable as IUCKeyIdentificationFormattingDouble.
            return new UCPropertyDescription_Double_Minmax(id, name, unit, decimalPlaces, increment, minValue, maxValue, defaultValue, accessMode);
        }

        // ********************************************************************
        /// <summary>
        /// 文字列に対するキー識別情報を作成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="accessMode">アクセス属性</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateString(string id, string name, eKeyIdentificationAccessModeTypes accessMode)
        {
            // 文字列
            return new UCPropertyDescription_String(id, name, accessMode);
        }

        // ********************************************************************
        /// <summary>
        /// コレクションのキー識別情報を作成する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="entries">エントリーの配列</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="accessMode">アクセス属性</param>
        /// <returns>キー識別情報</returns>
        // ====================================================================
        public static IUCKeyIdentificationCollection CreateCollection(string id, string name, IUCKeyIdentification[] entries, IUCKeyValueCollection defaultValue, eKeyIdentificationAccessModeTypes accessMode)
        {
            // エントリーの配列
            // defaultValue field contains default values with ID and the data type defined in IUCKeyValue
            return new UCPropertyDescription_Collection(id, name, entries, defaultValue, accessMode);
        }

        // ********************************************************************
        /// <summary>
        /// エイリアスIUCKeyIdentificationを作成する
        /// </summary>
        /// <param name="id">エイリアスのID</param>
        /// <param name="src">コピー元</param>
        /// <returns>エイリアス</returns>
        // ====================================================================
        public static IUCKeyIdentification CreateAlias(string id, IUCKeyIdentification src)
        {
            // The is-tests run top to bottom and the first match wins, so a type that derives from
            // one listed further down must stay above it. Each branch calls the copy constructor
            // that takes the new ID and the source.
            if (src is UCPropertyDescription_Int_Minmax)
            {
                return new UCPropertyDescription_Int_Minmax(id, (UCPropertyDescription_Int_Minmax)src);
            }
            else if (src is UCPropertyDescription_Int_List)
            {
                return new UCPropertyDescription_Int_List(id, (UCPropertyDescription_Int_List)src);
            }
            else if (src is UCPropertyDescription_Int_Hybrid)
            {
                return new UCPropertyDescription_Int_Hybrid(id, (UCPropertyDescription_Int_Hybrid)src);
            }
            else if (src is UCPropertyDescription_Int_MinmaxList)
            {
                return new UCPropertyDescription_Int_MinmaxList(id, (UCPropertyDescription_Int_MinmaxList)src);
            }
            else if (src is UCPropertyDescription_Double_Minmax)
            {
                return new UCPropertyDescription_Double_Minmax(id, (UCPropertyDescription_Double_Minmax)src);
            }
            else if (src is UCPropertyDescription_Double_List)
            {
                return new UCPropertyDescription_Double_List(id, (UCPropertyDescription_Double_List)src);
            }
            else if (src is UCPropertyDescription_Double_Hybrid)
            {
                return new UCPropertyDescription_Double_Hybrid(id, (UCPropertyDescription_Double_Hybrid)src);
            }
            else if (src is UCPropertyDescription_Double_MinmaxList)
            {
                return new UCPropertyDescription_Double_MinmaxList(id, (UCPropertyDescription_Double_MinmaxList)src);
            }
            else if (src is UCPropertyDescription_Bool)
            {
                return new UCPropertyDescription_Bool(id, (UCPropertyDescription_Bool)src);
            }
            else if (src is UCPropertyDescription_String_List)
            {
                return new UCPropertyDescription_String_List(id, (UCPropertyDescription_String_List)src);
            }
            else if (src is UCPropertyDescription_String)
            {
                return new UCPropertyDescription_String(id, (UCPropertyDescription_String)src);
            }
            else if (src is UCPropertyDescription_Collection)
            {
                return new UCPropertyDescription_Collection(id, (UCPropertyDescription_Collection)src);
            }
            // Any description type not tested above, and a null src (which matches no is-test),
            // yields null rather than an alias, so callers must check the result.
            return null;
        }

        // ********************************************************************
        /// <summary>
        /// プロパティの設定事前チェックをおこなう
        /// </summary>
        /// <param name="desc">プロパティ情報</param>
        /// <param name="value">設定値</param>
        /// <returns>処理結果情報</returns>
        // ====================================================================
        public static IUCResourceResult CheckSetValue(
            IUCKeyIdentification desc,
            IUCKeyValue value)
        {
            // Forwards to the description's own check and wraps the reported code with
            // UCResourceResult.Create. desc must derive from UCPropertyDescriptionBase; any other
            // object makes the as-cast null and the call throws NullReferenceException.
            EResourceResult result;
            (desc as UCPropertyDescriptionBase).CheckSetValue(value, out result);
            return UCResourceResult.Create(result);
        }
        /// <summary>
        /// Same check and same precondition on desc, but it returns the check's bool and hands back
        /// the raw result code instead of a wrapped result object.
        /// </summary>
        public static bool CheckSetValue(
            IUCKeyIdentification desc,
            IUCKeyValue value,
            out EResourceResult result)
        {
            return (desc as UCPropertyDescriptionBase).CheckSetValue(value, out result);
        }

        // ********************************************************************
        /// <summary>
        /// 不揮発情報に対するプロパティを設定する
        /// </summary>
        /// <param name="desc">プロパティ情報</param>
        /// <param name="dst">不揮発情報オブジェクト</param>
        /// <param name="value">設定値</param>
        /// <returns>設定結果</returns>
        // ====================================================================
        public static IUCResourceResult SetValue(
            IUCKeyIdentification desc,
            object dst,
            IUCKeyValue value)
        {
            System.Reflection.PropertyInfo pi;
            // Finds a public property on the runtime type of dst whose name equals desc.ID
            // exactly; the name match is case-sensitive. dst must not be null, since GetType is
            // called on it.
            pi = dst.GetType().GetProperty(desc.ID);
            if (pi == null)
            {
                // A description with no matching property reports Unavailable and leaves dst
                // untouched.
                return ResourceResultHelper.Unavailable;
            }

            // The value is tested against the Int, Double, Bool and String key value interfaces in
            // that order, and the first one it implements decides the branch.
            // PropertyInfo.SetValue throws ArgumentException when the value does not fit the
            // property type, for example a double value for an int property.
            if (value is IUCKeyValueInt)
            {
                pi.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
            }
            else if (value is IUCKeyValueDouble)
            {
                pi.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
            }
            else if (value is IUCKeyValueBool)
            {
                pi.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
            }
            else if (value is IUCKeyValueString)
            {
                // A string value for an enum property is parsed by member name: for an enum with a
                // member Auto, the string "Auto" sets that member. Enum.Parse is case-sensitive
                // here and throws ArgumentException for a name that is not defined.
                if (pi.PropertyType.IsEnum)
                {
                    pi.SetValue(dst, Enum.Parse(pi.PropertyType, ((IUCKeyValueString)value).Value), null);
                }
                else if (pi.PropertyType.IsAssignableFrom(typeof(string)))
                {
                    pi.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                }
            }
            // Reached from every branch, including a value kind that none of the branches handle;
            // in that case nothing is written and OK is still returned.
            return UCResourceResult.OK;
        }
    }
}
