/*
 * Turns comma-separated property description strings from .NET resource sets into typed
 * description objects. It then uses those descriptions with reflection to read, write, default and
 * validate same-named properties on a settings object of type TDataObject. Call order matters:
 * LoadPropertyDescription clears all state, runs the simple-type and complex-type hooks that
 * derived classes override to fill the unit, named-string and description dictionaries, and only
 * then marks the descriptions as loaded. SetDefaultPropertyValue and SetPropertyValue load on
 * demand when that flag is false. Unit text is looked up in a per-instance dictionary first and
 * then in a static table shared by all instances. Writes through SetValue raise PropertyChanged
 * only for the object last assigned to DataSource.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.Reflection;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 設定値の取得，設定を処理するクラスです．GUIから設定値の編集操作などを受け付けてパラメータの変更を行います．
    /// </summary>
    /// <typeparam name="TDataObject">ドライバの設定値を持つクラスを指定する．</typeparam>
    public class UCPropertiyManager<TDataObject> where TDataObject : class ,ICloneable
    { 
        #region Constant
        /// <summary>
        /// 文字列形式リソースにて，リソース文字列を要求する為のトークン
        /// </summary>
        private const string REQUEST_DYNAMIC_VALUE_KEYWORD = "@";
		/// <summary>
        /// 値を要求するタイプを表す
		/// </summary>
        protected enum RequestDynamicValueType
        {
            /// <summary>最大値</summary>
            Max,

            /// <summary>最小値</summary>
            Min,

            /// <summary>デフォルト値</summary>
            Default,

            /// <summary>単位</summary>
            Unit
        }
		#endregion
		#region Fields
        /// <summary>
        /// 値と名称の一致検索キー
        /// </summary>
        private static char[] _splitter = new char[] { ',' };
		/// <summary>
        /// アプリ用DESC定数プレフィックス
		/// </summary>
        private static readonly string DESC_NAMEID_PRIFIX = "DESC_";
        /// <summary>
        /// ユニット文字列
        /// </summary>
        private static Dictionary<string, string> _unitCommon = null;

        /// <summary>　
        /// プロパティ情報
        /// </summary>
        protected Dictionary<string, IUCKeyIdentification> _descDict;
        /// <summary>
        /// プロパティ情報
        /// </summary>
        protected Dictionary<string, IUCKeyIdentification> _complexTypeDict;

        /// <summary>
        /// プロパティ情報
        /// </summary>
        protected Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> _namedStringDict;

        /// <summary>
        /// ユニット文字列
        /// </summary>
        protected Dictionary<string, string> _unitStringDict;

        /// <summary>
        /// プロパティの情報がロードされているかどうか
        /// </summary>
        protected bool _descLoaded;

        /// <summary>
        /// 設定値
        /// </summary>
        protected TDataObject _dataSource;
		#endregion
        /// <summary>
        /// 値更新
        /// </summary>
        public event UCPropertyChangedEventHandler PropertyChanged;

        #region Property
        /// <summary>
        /// プロパティの情報がロードされているかどうか
        /// </summary>
        public bool DescriptionLoaded
        {
            // Becomes true only at the end of LoadPropertyDescription and false again in
            // InitializeConfigData. UpdatePropertyDescription reads it to choose between a full
            // load and a rebuild of only the complex-type entries.
            get { return _descLoaded; }
        }
        /// <summary>
        /// 設定値
        /// </summary>
        public TDataObject DataSource
        {
            // Write-only. The assigned object is the one that CheckSetValue(value) validates
            // against, and the only one for which NotifyPropertyChanged raises PropertyChanged.
            set { _dataSource = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
		/// コンストラクタ
		/// </summary>
        public UCPropertiyManager()
        {
            // _unitCommon is static, so this block fills it only for the first instance
            // constructed, and later instances reuse the same table. Invariant-culture entries are
            // loaded first and current-UI-culture entries second, so a key present in both ends up
            // with the localized text.
            if (_unitCommon == null)
            {
                ResourceManager rmUnit = Calvetix.LCDriver.DataHelper.Resources.UnitString.ResourceManager;
                // createIfNotExists and tryParents are both true, so the resource manager loads
                // the set when needed and falls back to a parent culture when the exact culture
                // has no resources.
                ResourceSet rsUnitC = rmUnit.GetResourceSet(CultureInfo.InvariantCulture, true, true);
                ResourceSet rsUnitM = rmUnit.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
                _unitCommon = new Dictionary<string, string>();
                foreach (System.Collections.DictionaryEntry de in rsUnitC)
                {
                    _unitCommon[de.Key.ToString()] = de.Value.ToString();
                }
                foreach (System.Collections.DictionaryEntry de in rsUnitM)
                {
                    _unitCommon[de.Key.ToString()] = de.Value.ToString();
                }
            }
            // Each instance gets its own empty dictionaries, and they stay empty until the load
            // hooks of a derived class fill them.
            _descDict = new Dictionary<string, IUCKeyIdentification>();
            _complexTypeDict = new Dictionary<string, IUCKeyIdentification>();
            _namedStringDict = new Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString>();
            _unitStringDict = new Dictionary<string, string>();
            _descLoaded = false;
        }
        #endregion
        #region Method
        //（2011/2/17）virtualのメソッドのDocStringは派生メソッド側に
        /// <summary>
        /// プロパティ情報を生成するか，クリアする．
        /// </summary>
        public void InitializeConfigData()
        {
            //派生クラスでは各データ順の初期化が必要
            OnInitializeConfigData();

            //プロパティ情報を閉じる
            _descDict.Clear();
            // The OnInitializeConfigData hook has already run by this point, so anything it placed
            // in these dictionaries is removed by these Clear calls.
            _complexTypeDict.Clear();
            _namedStringDict.Clear();
            _unitStringDict.Clear();
            // Resetting the flag forces the next SetDefaultPropertyValue or SetPropertyValue call
            // to rebuild the descriptions first.
            _descLoaded = false;
        }//InitializeConfigData

        /// <summary>
		/// 設定値を初期化します．派生型にて各ドライバのデータクラス毎に設定して下さい．
        /// </summary>
        protected virtual void OnInitializeConfigData()
        {
            //派生型にて各ドライバのデータクラス毎に設定して下さい
        }//OnInitializeConfigData

        /// <summary>
		/// プロパティの詳細情報を再構築します．基底クラスのLoadPropertyDescriptionSimpleType,
		/// LoadPropertyDescriptionComplexTypeメソッドをオーバーライドして下さい．
		/// </summary>
        public void LoadPropertyDescription()
        {
            // Clearing first means a reload never mixes old and new entries. The simple-type hook
            // runs before the complex-type hook, so anything the first hook puts into the shared
            // unit or named-string dictionaries is visible while the second hook parses.
            InitializeConfigData();
            LoadPropertyDescriptionSimpleType();
            LoadPropertyDescriptionComplexType();
            // Set only after both hooks return. If a hook throws, the flag stays false and the
            // next on-demand caller tries the full load again.
            _descLoaded = true;
        }//LoadPropertyDescription

        /// <summary>
		/// プロパティの詳細情報を更新します．
        /// </summary>
        public void UpdatePropertyDescription()
        {
            // Before the first load this performs a full LoadPropertyDescription. Afterwards only
            // _complexTypeDict is emptied and rebuilt, and simple-type descriptions, units and
            // named strings stay as they are.
            if (!_descLoaded)
            {
                LoadPropertyDescription();
            }
            else
            {
                _complexTypeDict.Clear();
                LoadPropertyDescriptionComplexType();
            }
        }//UpdatePropertyDescription

        /// <summary>
		/// 派生型にて実装して下さい．
        /// </summary>
        /// <param name="id">変更する設定値のID</param>
        /// <returns>プロパティ記述情報の更新要求</returns>
        protected virtual bool UpdateConfigProperty(string id)
        {
            // The base version reports that no description refresh is needed, so
            // UpdatePropertyDescription(id) does nothing unless a derived class returns true.
            return false;
        }//UpdateConfigProperty

        /// <summary>
        /// プロパティの詳細情報を更新します．
        /// </summary>
        /// <param name="id">変更する設定値のID</param>
        public void UpdatePropertyDescription(string id)
        {
            // When the derived hook returns true, the descriptions are refreshed through the
            // parameterless overload, which after the first load rebuilds only the complex-type
            // entries.
            if (UpdateConfigProperty(id))
            {
                UpdatePropertyDescription();
            }
        }//UpdatePropertyDescription

        /// <summary>
        /// プロパティ情報からシンプルタイプ型のプロパティ情報を生成するメソッド(１)
		/// 派生型にて各ドライバのデータクラス毎に設定して下さい．
        /// </summary>
        protected virtual void LoadPropertyDescriptionSimpleType()
        {
            //派生型にて各ドライバのデータクラス毎に設定して下さい
        }//LoadPropertyDescriptionSimpleType

        /// <summary>
        /// プロパティ情報からシンプルタイプ型のプロパティ情報を生成するメソッド(２)
		/// 派生型にて各ドライバのデータクラス毎に設定して下さい．
        /// </summary>
        protected virtual void LoadPropertyDescriptionComplexType()
        {
            //派生型にて各ドライバのデータクラス毎に設定して下さい
            //特にモジュール選択などで使用している．ほとんどのドライバでは不要．
        }//LoadPropertyDescriptionComplexType

        #region グリッドの初期表示用
        /// <summary>
		/// 指定したデータクラスに対して，プロパティのデフォルト値を設定します．単一プロパティのデータを想定しています．
        /// </summary>
        /// <param name="dst">デフォルト値を設定するデータクラス</param>
        protected void SetDefaultPropertySimpleType(TDataObject dst)
        {
            // Walks every simple-type description and writes its default onto the property whose
            // name equals the dictionary key, which is the resource key, not token[1] of the
            // description. Properties that do not exist on dst are skipped.
            foreach (var item in _descDict)
            {
                // Each description must implement IUCKeyIdentificationDefault, because otherwise
                // the as-cast yields null and this call throws NullReferenceException. A null
                // default leaves the property unchanged.
                IUCKeyValue defValue = (item.Value as IUCKeyIdentificationDefault).CreateDefaultValue();
                if (defValue != null)
                {
                    PropertyInfo piDst = dst.GetType().GetProperty(item.Key);
                    if (piDst == null) continue;
                    // The write is chosen by the kind of the default value object, not by the
                    // property type. An int default aimed at a property of another type makes
                    // PropertyInfo.SetValue throw ArgumentException.
                    if (defValue is IUCKeyValueInt)
                    {
                        piDst.SetValue(dst, ((IUCKeyValueInt)defValue).Value, null);
                    }
                    else if (defValue is IUCKeyValueDouble)
                    {
                        // A double default can target a string property. It is then written as
                        // invariant-culture text from GetDoubleFormat; for example, 2.5 becomes
                        // "2.50" when the value carries two decimal places.
                        if (piDst.PropertyType == typeof(string))
                        {
                            piDst.SetValue(dst, GetDoubleFormat((IUCKeyValueDouble)defValue), null);
                        }
                        else
                        {
                            piDst.SetValue(dst, ((IUCKeyValueDouble)defValue).Value, null);
                        }
                    }
                    else if (defValue is IUCKeyValueBool)
                    {
                        piDst.SetValue(dst, ((IUCKeyValueBool)defValue).Value, null);
                    }
                    else if (defValue is IUCKeyValueString)
                    {
                        // For string-list descriptions the default text can go to an enum property
                        // through Enum.Parse, which throws if the text is not a member name.
                        // Property types that cannot accept a string are left alone without error.
                        if (item.Value is UCPropertyDescription_String_List)
                        {
                            if (piDst.PropertyType.IsEnum)
                            {
                                piDst.SetValue(dst, Enum.Parse(piDst.PropertyType, ((IUCKeyValueString)defValue).Value), null);
                            }
                            else if (piDst.PropertyType.IsAssignableFrom(typeof(string)))
                            {
                                piDst.SetValue(dst, ((IUCKeyValueString)defValue).Value, null);
                            }
                        }
                        else
                        {
                            if (piDst.PropertyType.IsAssignableFrom(typeof(string)))
                            {
                                piDst.SetValue(dst, ((IUCKeyValueString)defValue).Value, null);
                            }
                        }
                    }
                }
            }
        }//SetDefaultPropertySimpleType

        /// <summary>
		/// 指定したデータクラスに対して，プロパティのデフォルト値を設定します．単一プロパティのデータを想定しています．
        /// </summary>
        /// <param name="desc">デフォルト値に要求するプロパティ情報</param>
        /// <param name="dst">デフォルト値を設定するデータクラス</param>
        protected void SetDefaultPropertySimpleType(IUCKeyIdentification desc, TDataObject dst)
        {
            // Applies the same conversions as the loop overload, but for one description. The
            // property is found by desc.ID instead of a dictionary key. A null default is not
            // filtered out, so it matches none of the branches and nothing is written.
            IUCKeyValue defValue = (desc as IUCKeyIdentificationDefault).CreateDefaultValue();
            PropertyInfo piDst = dst.GetType().GetProperty(desc.ID);
            if (piDst == null) return;
            if (defValue is IUCKeyValueInt)
            {
                piDst.SetValue(dst, ((IUCKeyValueInt)defValue).Value, null);
            }
            else if (defValue is IUCKeyValueDouble)
            {
                if (piDst.PropertyType == typeof(string))
                {
                    piDst.SetValue(dst, GetDoubleFormat((IUCKeyValueDouble)defValue), null);
                }
                else
                {
                    piDst.SetValue(dst, ((IUCKeyValueDouble)defValue).Value, null);
                }
            }
            else if (defValue is IUCKeyValueBool)
            {
                piDst.SetValue(dst, ((IUCKeyValueBool)defValue).Value, null);
            }
            else if (defValue is IUCKeyValueString)
            {
                if (desc is UCPropertyDescription_String_List)
                {
                    if (piDst.PropertyType.IsEnum)
                    {
                        piDst.SetValue(dst, Enum.Parse(piDst.PropertyType, ((IUCKeyValueString)defValue).Value), null);
                    }
                    else if (piDst.PropertyType.IsAssignableFrom(typeof(string)))
                    {
                        piDst.SetValue(dst, ((IUCKeyValueString)defValue).Value, null);
                    }
                }
                else
                {
                    if (piDst.PropertyType.IsAssignableFrom(typeof(string)))
                    {
                        piDst.SetValue(dst, ((IUCKeyValueString)defValue).Value, null);
                    }
                }
            }
        }//SetDefaultPropertySimpleType

        /// <summary>
		/// 指定したデータクラスの指定したIDに対応するプロパティの値を，適切な型にキャストして返します．
        /// </summary>
		/// <param name="src">設定値の参照元データクラス</param>
		/// <param name="desc">設定値を取得する対象プロパティ記述情報</param>
		/// <param name="value">取得したパラメータ設定値</param>
        protected void GetValue(object src, IUCKeyIdentification desc, out IUCKeyValue value)
        {
            // value stays null when desc is not a UCPropertyDescriptionBase or src has no property
            // named desc.ID. No result code is returned, so callers must test for null.
            value = null;
            UCPropertyDescriptionBase d = desc as UCPropertyDescriptionBase;
            if (d == null) return;
            PropertyInfo piSrc = src.GetType().GetProperty(desc.ID);
            if (piSrc == null) return;

            // CreateValue decides the kind of value. The property value is then unboxed with an
            // exact cast, so an int-kind description over a property of type long throws
            // InvalidCastException.
            value = d.CreateValue();
            if (value != null)
            {
                if (value is IUCKeyValueInt)
                {
                    ((IUCKeyValueInt)value).Value = (int)piSrc.GetValue(src, null);
                }
                else if (value is IUCKeyValueDouble)
                {
                    // Double values kept in string properties are parsed with invariant culture
                    // and Float style. "1.25" yields 1.25, while text that does not parse, such as
                    // "abc", an empty string or null, yields 0 instead of an exception.
                    if (piSrc.PropertyType == typeof(string))
                    {
                        double val;
                        ((IUCKeyValueDouble)value).Value = double.TryParse((string)piSrc.GetValue(src, null),
                            System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out val) ? val : 0;
                    }
                    else
                    {
                        ((IUCKeyValueDouble)value).Value = (double)piSrc.GetValue(src, null);
                    }
                }
                else if (value is IUCKeyValueBool)
                {
                    ((IUCKeyValueBool)value).Value = (bool)piSrc.GetValue(src, null);
                }
                else if (value is IUCKeyValueString)
                {
                    // Enum properties are reported by member name through ToString. This matches
                    // the Enum.Parse used when writing, so a read followed by a write keeps the
                    // same member.
                    if (piSrc.PropertyType.IsEnum)
                    {
                        ((IUCKeyValueString)value).Value = piSrc.GetValue(src, null).ToString();
                    }
                    else
                    {
                        ((IUCKeyValueString)value).Value = (string)piSrc.GetValue(src, null);
                    }
                }
            }
        }//GetValue

        /// <summary>
		/// 指定した設定クラスに対して，プロパティの初期値を設定します．
        /// </summary>
        /// <param name="dst">初期値の設定を要求する設定クラス</param>
        public virtual void SetDefaultPropertyValue(TDataObject dst)
        {
            //デフォルトのパラメータを取得する為には，パラメータ情報のロードが必要です．
            if (!DescriptionLoaded) LoadPropertyDescription();

            //シンプルなタイプのデフォルト値を設定
            SetDefaultPropertySimpleType(dst);
        }//SetDefaultPropertyValue

        /// <summary>
		/// 対象となる設定クラス(dst)に対して，値を設定します．
        /// </summary>
        /// <param name="dst">値を設定する対象となるデータクラス</param>
        /// <param name="src">値の参照元データクラス</param>
        public virtual void SetPropertyValue(TDataObject dst, TDataObject src)
        {
            //パラメータ値を設定する為には，パラメータ情報のロードが必要です．
            if (!DescriptionLoaded) LoadPropertyDescription();
            //シンプルなタイプの値設定
            foreach (var item in _descDict)
            {
                // Descriptions are loaded just before this loop when needed. Every property named
                // by a simple-type description key is then copied from src to dst, and
                // complex-type entries are not copied.
                SetValue(dst, src, item.Key);
            }

            // ConfigurationXml is copied in addition to the described properties. When TDataObject
            // has no such property, the private SetValue returns without copying anything.
            SetValue(dst, src, "ConfigurationXml");
        }//SetPropertyValue

        /// <summary>
        /// 指定したプロパティ情報からクラスのプロパティのデフォルト値を設定する．
        /// </summary>
        /// <param name="dst">プロパティ値の初期化対象</param>
        /// <param name="src">初期化変数への参照として使う対象．</param>
        /// <param name="propertyName">プロパティ名</param>
        private void SetValue(TDataObject dst, TDataObject src, string propertyName)
        {
            // Copies one named property by reflection. A missing property ends the call quietly
            // instead of throwing.
            PropertyInfo piDst = dst.GetType().GetProperty(propertyName);
            PropertyInfo piSrc = dst.GetType().GetProperty(propertyName);
            if (piDst == null || piSrc == null) return;
            piDst.SetValue(dst, piSrc.GetValue(src, null), null);
        }

        /// <summary>
        /// Merges a resource table into the caller's dictionary, invariant-culture entries first
        /// and then current-UI-culture entries overwriting equal keys, the same order the
        /// constructor uses for the shared unit table. Existing keys in dict that appear in neither
        /// set are kept.
        /// </summary>
        public static void LoadUnitStrings(Dictionary<string, string> dict, ResourceManager rmUnit)
        {
            ResourceSet rsUnitC = rmUnit.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            ResourceSet rsUnitM = rmUnit.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry de in rsUnitC)
            {
                dict[de.Key.ToString()] = de.Value.ToString();
            }
            foreach (System.Collections.DictionaryEntry de in rsUnitM)
            {
                dict[de.Key.ToString()] = de.Value.ToString();
            }
        }//LoadUnitStrings

        /// <summary>
        /// Unlike the protected overload, reads only the current-UI-culture set, with parent
        /// fallback. Each entry is wrapped as a UCPropertyNamedString built from its value and key
        /// and stored under the resource key, replacing any earlier entry with that key.
        /// </summary>
        public static void LoadNamedStrings(Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dict, ResourceManager rmNamedString)
        {
            ResourceSet rs = rmNamedString.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

            //名前付き文字列を登録．
            foreach (System.Collections.DictionaryEntry de in rs)
            {
                UCPropertyNamedString npns = new UCPropertyNamedString(de.Value.ToString(), de.Key.ToString());
                dict[de.Key.ToString()] = npns;
            }
        }//LoadNamedStrings

        /// <summary>
        /// Fills _namedStringDict, which GetName, CreateDescription_String and
        /// CreateDescription_StringList consult while parsing. It must therefore run before
        /// LoadDescriptions or LoadComplexTypeDescriptions inside the load hooks. Invariant entries
        /// are added first and localized ones overwrite them.
        /// </summary>
        protected void LoadNamedStrings(ResourceManager rmNamedString)
        {
            //対応言語全ての文字列を取る．
            ResourceSet rsC = rmNamedString.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            ResourceSet rsM = rmNamedString.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

            //名前付き文字列を登録．
            foreach (System.Collections.DictionaryEntry de in rsC)
            {
                UCPropertyNamedString npns = new UCPropertyNamedString(de.Value.ToString(), de.Key.ToString());
                _namedStringDict[de.Key.ToString()] = npns;
            }
            foreach (System.Collections.DictionaryEntry de in rsM)
            {
                UCPropertyNamedString npns = new UCPropertyNamedString(de.Value.ToString(), de.Key.ToString());
                _namedStringDict[de.Key.ToString()] = npns;
            }
        }//LoadNamedStrings

        /// <summary>
        /// プロパティ情報の記述文字列をロード
        /// </summary>
        /// <param name="rmDesc">DESC用リソースマネージャ</param>
        /// <param name="dict">辞書情報</param>
        /// <param name="dictUnit">単位用辞書情報</param>
        /// <param name="dictNamedString">固定ラベル用辞書情報</param>
        public void LoadDescriptions(ResourceManager rmDesc, Dictionary<string, IUCKeyIdentification> dict,
            Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // Each resource value is one description string. Any exception while parsing it drops
            // that entry and the loop continues; causes include an unknown type name, a missing
            // token, a bad number or an unknown named-string key.
            ResourceSet rs = rmDesc.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry de in rs)
            {
                UCPropertyDescriptionBase desc;
                try
                {
                    desc = ParseDescription(de.Key.ToString(), de.Value.ToString(), dictUnit, dictNamedString);
                }
                catch(Exception)
                {
                    // 記述は無視・・・・とりあえず
                    desc = null;
                }
                // Results are stored under the resource key. A null result is not stored, and
                // every Collection entry gives null because CreateDescription_Collection returns
                // null.
                if (desc != null)
                    dict[de.Key.ToString()] = desc;
            }
        }//LoadDescriptions

        /// <summary>
        /// プロパティ情報の記述文字列をロード
        /// </summary>
        /// <param name="rmDesc">DESC用リソースマネージャ</param>
        /// <param name="dict">辞書情報</param>
        public void LoadDescriptions(ResourceManager rmDesc, Dictionary<string, IUCKeyIdentification> dict)
        {
            // Parses exactly like the overload above, but units and labels come from this
            // instance's _unitStringDict and _namedStringDict, so those must be filled before the
            // call.
            ResourceSet rs = rmDesc.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry de in rs)
            {
                UCPropertyDescriptionBase desc;
                try
                {
                    desc = ParseDescription(de.Key.ToString(), de.Value.ToString(), _unitStringDict, _namedStringDict);
                }
                catch (Exception)
                {
                    // 記述は無視・・・・とりあえず
                    desc = null;
                }
                if (desc != null)
                    dict[de.Key.ToString()] = desc;
            }
        }//LoadDescriptions

        /// <summary>
        /// プロパティ情報の記述文字列をロード
        /// </summary>
        /// <param name="rmDesc">DESC用リソースマネージャ</param>
        protected void LoadDescriptions(ResourceManager rmDesc)
        {
            // The target is _descDict. That dictionary drives defaults, property copies, value
            // reads and writes, CheckSetValue and CheckResource.
            ResourceSet rs = rmDesc.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry de in rs)
            {
                UCPropertyDescriptionBase desc;
                try
                {
                    desc = ParseDescription(de.Key.ToString(), de.Value.ToString(), _unitStringDict, _namedStringDict);
                }
                catch (Exception)
                {
                    // 記述は無視・・・・とりあえず
                    desc = null;
                }
                if (desc != null)
                    _descDict[de.Key.ToString()] = desc;
            }
        }//LoadDescriptions

        /// <summary>
		/// プロパティ情報の記述文字列のをロード
        /// </summary>
        /// <param name="rmDesc">DESC用リソースマネージャ</param>
        protected void LoadComplexTypeDescriptions(ResourceManager rmDesc)
        {
            // The target is _complexTypeDict, the only dictionary UpdatePropertyDescription clears
            // and rebuilds after the first load. None of the value read, write or check methods
            // here look into it.
            ResourceSet rs = rmDesc.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry de in rs)
            {
                UCPropertyDescriptionBase desc;
                try
                {
                    desc = ParseDescription(de.Key.ToString(), de.Value.ToString(), _unitStringDict, _namedStringDict);
                }
                catch (Exception)
                {
                    // 記述は無視・・・・とりあえず
                    desc = null;
                }
                if (desc != null)
                    _complexTypeDict[de.Key.ToString()] = desc;
            }
        }//LoadComplexTypeDescriptions

        /// <summary>
		/// PropertyDescriptionのパース
        /// </summary>
		/// <param name="key">設定キー(プロパティ名)</param>
		/// <param name="strDesc">プロパティ説明文字列</param>
		/// <param name="dictUnit">単位用ディクショナリ</param>
		/// <param name="dictNamedString">定数ラベル用ディクショナリ</param>
		/// <returns>プロパティ説明情報</returns>
        private UCPropertyDescriptionBase ParseDescription(string key, string strDesc,
            Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The string is split on commas with no trimming or quoting, so a field cannot hold a
            // comma and spaces stay part of the field. Every layout starts with token[0] as the
            // type name, token[1] as the ID (empty means the resource key) and token[2] as the
            // label key; the rest depends on the type.
            UCPropertyDescriptionBase desc = null;
            UCPropertyTypeEnum propertyType;
            string[] token = strDesc.Split(_splitter);
            // Enum.Parse is case-sensitive, also accepts a numeric string, and throws on an
            // unknown name, which the LoadDescriptions callers catch. A parsed type that no case
            // below handles leaves desc null, so the entry is skipped.
            propertyType = (UCPropertyTypeEnum)Enum.Parse(typeof(UCPropertyTypeEnum), token[0]);
            switch (propertyType)
            {
                case UCPropertyTypeEnum.Bool://Bool型
                    desc = CreateDescription_Bool(key, token, dictNamedString);
                    break;
                case UCPropertyTypeEnum.IntMinmax://min,maxあり整数
                    desc = CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.IntList://選択型整数
                    desc = CreateDescription_IntList(key, token, dictUnit, dictNamedString);
                    break;
                // IntHybrid and IntMinmaxList reuse the IntMinmax field layout and produce the
                // same UCPropertyDescription_Int_Minmax type.
                case UCPropertyTypeEnum.IntHybrid:
                    desc = CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.IntMinmaxList:
                    desc = CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.DoubleMinmax://min,maxあり浮動小数
                    desc = CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.DoubleList: //選択型浮動小数
                    desc = CreateDescription_DoubleList(key, token, dictUnit, dictNamedString);
                    break;
                // DoubleHybrid and DoubleMinmaxList likewise share the DoubleMinmax layout and
                // produce a UCPropertyDescription_Double_Minmax.
                case UCPropertyTypeEnum.DoubleHybrid: //自由入力＋入力判定なし
                    desc = CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.DoubleMinmaxList:
                    desc = CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                    break;
                case UCPropertyTypeEnum.String://文字列
                    desc = CreateDescription_String(key, token, dictNamedString);
                    break;
                case UCPropertyTypeEnum.StringList: //選択型文字列
                    desc = CreateDescription_StringList(key, token, dictNamedString);
                    break;  
                // Collection always yields null here, so such entries never reach any description
                // dictionary.
                case UCPropertyTypeEnum.Collection://複合型
                    desc = CreateDescription_Collection(key, token, dictNamedString);
                    break;
            }
            return desc;
        }

        /// <summary>
        /// 動的にリソースを要求する．
        /// </summary>
        /// <param name="key">設定値のキー</param>
		/// <param name="requestValueType">要求する値の種類</param>
        /// <returns>要求した値</returns>
        protected virtual string OnRequestDynamicValueString(string key, RequestDynamicValueType requestValueType)
        {
            // Returning empty makes an "@" field behave exactly like an empty one: limits become
            // the type's extreme values, defaults fall back to their empty-field values and units
            // become empty. The key passed in is the resource key, not token[1].
            return string.Empty;
        }

        /// <summary>
		/// Bool型のプロパティ記述情報を生成します．
        /// </summary>
        /// <param name="key">プロパティ名</param>
        /// <param name="token">プロパティ記述文字配列</param>
        /// <param name="dictNamedString">定数ラベル辞書</param>
        /// <returns>生成するプロパティ記述情報</returns>
        private UCPropertyDescriptionBase CreateDescription_Bool(string key, string[] token,
            Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The Bool layout is token[3] default and token[4] access-mode name. Fewer than five
            // fields make the indexing throw, and the entry is dropped. A description such as
            // "Bool,Enable,,True," followed by a mode name gives ID Enable, a label looked up as
            // DESC_Enable, and default true.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            string strDefault = token[3];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }

            bool bDefault = false;
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                // bool.Parse accepts True or False in any letter case, with surrounding white
                // space; other text throws and drops the entry. An empty field, or an empty
                // dynamic value, gives false.
                bDefault = bool.Parse(strDefault);
            }
            eKeyIdentificationAccessModeTypes accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[4]);
            return new UCPropertyDescription_Bool(id, name, bDefault, accessMode);
        }//CreateDescription_Bool

        /// <summary>
        /// 名前の取得
        /// </summary>
        /// <param name="token">記述文字列</param>
        /// <param name="dictNamedString">名前付き文字列記述</param>
        /// <param name="id">ID文字列</param>
        /// <returns>表示名</returns>
        private static string GetName(string[] token,  Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString,string id)
        {
            // token[2] names a named-string key, and when it is empty the key is DESC_ plus the
            // ID, so ID Gain looks up DESC_Gain. A missing key is not an error; the ID itself
            // becomes the display name.
            string labelKey = token[2];
            if (string.IsNullOrEmpty(labelKey))
            {
                labelKey = DESC_NAMEID_PRIFIX + id;
            }
            IUCKeyIdentificationPossibleValuesNamedString value;
            if (dictNamedString.TryGetValue(labelKey, out value))
            {
                return value.DisplayValue;
            }
            else
            {
                return id;
            }
        }//GetName

        /// <summary>
		/// 整数のプロパティ記述情報を生成します．
        /// </summary>
		/// <param name="key">プロパティ名</param>
		/// <param name="token">プロパティ記述文字配列</param>
		/// <param name="dictUnit">単位文字列辞書</param>
		/// <param name="dictNamedString">定数ラベル辞書</param>
		/// <returns>生成するプロパティ記述情報</returns>
        private UCPropertyDescriptionBase CreateDescription_IntMinmax(string key, string[] token,
            Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The IntMinmax layout is token[3] unit ID, token[4] decimal places, token[5] minimum,
            // token[6] maximum, token[7] default and token[8] access mode. For example,
            // "IntMinmax,Gain,,,0,,100,10," plus a mode gives no unit, 0 decimals, minimum
            // int.MinValue, maximum 100 and default 10.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            // The unit is looked up even when token[3] is "@"; the dynamic answer then replaces
            // that lookup result.
            string unit = UCPropertiyManager<TDataObject>.GetUnitString(token[3], dictUnit);
            if (token[3] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                unit = OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            int decimalPlaces = int.Parse(token[4]);
            int minimum;
            int maximum;
            string strDefault;
            int defaultValue;
            eKeyIdentificationAccessModeTypes accessMode;

            // An empty minimum, or an "@" whose dynamic answer is empty, means no lower limit and
            // becomes int.MinValue. Any other text must parse as an integer under the current
            // culture, or the entry is dropped.
            if (string.IsNullOrEmpty(token[5]))
            {
                minimum = int.MinValue;
            }
            else if (token[5] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                string strMinimum = OnRequestDynamicValueString(key, RequestDynamicValueType.Min);
                if(string.IsNullOrEmpty(strMinimum))
                {
                    minimum = int.MinValue;
                }
                else
                {
                    minimum = int.Parse(strMinimum);
                }
            }
            else
            {
                minimum = int.Parse(token[5]);
            }

            // The maximum follows the same rules, with an empty or empty-dynamic field becoming
            // int.MaxValue.
            if (string.IsNullOrEmpty(token[6]))
            {
                maximum = int.MaxValue;
            }
            else if (token[6] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                string strMaximum = OnRequestDynamicValueString(key, RequestDynamicValueType.Max);
                if (string.IsNullOrEmpty(strMaximum))
                {
                    maximum = int.MaxValue;
                }
                else
                {
                    maximum = int.Parse(strMaximum);
                }
            }
            else
            {
                maximum = int.Parse(token[6]);
            }

            strDefault = token[7];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }

            // int.MinValue serves as the value when no default is given, the same number used for
            // an absent minimum.
            defaultValue = int.MinValue;
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                defaultValue = int.Parse(strDefault);
            }
            accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[8]);
            return new UCPropertyDescription_Int_Minmax(id, name, unit, decimalPlaces, minimum, maximum, defaultValue, accessMode);
        }//CreateDescription_IntMinmax

        /// <summary>
        /// 整数選択型のプロパティ記述情報を生成します．
        /// </summary>
        /// <param name="key">プロパティ名</param>
        /// <param name="token">プロパティ記述文字配列</param>
        /// <param name="dictUnit">単位文字列辞書</param>
        /// <param name="dictNamedString">定数ラベル辞書</param>
        /// <returns>生成するプロパティ記述情報</returns>
        private UCPropertyDescriptionBase CreateDescription_IntList(string key, string[] token,
            Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The layout shares token[1] to token[4] with IntMinmax, then lists allowed values
            // from token[5] up to an empty field, followed by the default and the access mode. For
            // example, "IntList,Rate,,,0,1,2,4,,2," plus a mode collects 1, 2 and 4, stops at the
            // empty token[8], reads default 2 from token[9] and the mode from token[10].
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            string unit = UCPropertiyManager<TDataObject>.GetUnitString(token[3], dictUnit);
            if (token[3] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                unit = OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            int decimalPlaces = int.Parse(token[4]);
            List<int> allowedValues = new List<int>();
            int indextoken = 5;
            int defaultValue;
            string strDefault;
            eKeyIdentificationAccessModeTypes accessMode;
            // The list ends at the first empty field, so the description must contain an empty
            // token after the values. Without one the index runs past the array and the
            // IndexOutOfRangeException drops the entry. An empty token[5] gives an empty
            // allowed-value list.
            while (!(string.IsNullOrEmpty(token[indextoken])))
            {
                int tmp = int.Parse(token[indextoken]);
                allowedValues.Add(tmp);
                indextoken++;
            }
            // Skips the empty terminator so indextoken points at the default field; the increment
            // further down then moves it to the access mode.
            indextoken++;

            defaultValue = int.MinValue;
            strDefault = token[indextoken];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                defaultValue = int.Parse(strDefault);
            }
            indextoken++;
            accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[indextoken]);
            return new UCPropertyDescription_Int_List(id, name, unit, decimalPlaces, allowedValues.ToArray(), defaultValue, accessMode);
        }//CreateDescription_IntList

        /// <summary>
        /// 少数のプロパティ記述情報を生成します．
        /// </summary>
        /// <param name="key">プロパティ名</param>
        /// <param name="token">プロパティ記述文字配列</param>
        /// <param name="dictUnit">単位文字列辞書</param>
        /// <param name="dictNamedString">定数ラベル辞書</param>
        /// <returns>生成するプロパティ記述情報</returns>
        private UCPropertyDescriptionBase CreateDescription_DoubleMinmax(string key, string[] token,
            Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // This layout adds an increment: token[3] unit, token[4] decimal places, token[5]
            // increment, token[6] minimum, token[7] maximum, token[8] default and token[9] access
            // mode. For example, fields ",,,1,0.5,-10,50.5,20," after the type name give 1 decimal
            // place, step 0.5, range -10 to 50.5 and default 20.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            string unit = UCPropertiyManager<TDataObject>.GetUnitString(token[3], dictUnit);
            if (token[3] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                unit = OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }

            int decimalPlaces = int.Parse(token[4]);
            // The increment, limits and default are parsed with invariant culture, so "0.5" is
            // read with a period whatever the UI culture is, while decimal places use int.Parse
            // under the current culture. The increment has no empty or "@" case and must always be
            // present.
            double increment = double.Parse(token[5], CultureInfo.InvariantCulture.NumberFormat);
            double minimum;
            double maximum;
            double defaultValue;
            eKeyIdentificationAccessModeTypes accessMode;

            // Absent limits become double.MinValue and double.MaxValue, and an absent default is
            // double.MinValue.
            minimum = double.MinValue;
            string strMinimum = token[6];
            if (strMinimum == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strMinimum = OnRequestDynamicValueString(key, RequestDynamicValueType.Min);
            }
            if (!(string.IsNullOrEmpty(strMinimum)))
            {
                minimum = double.Parse(strMinimum, CultureInfo.InvariantCulture.NumberFormat);
            }

            maximum = double.MaxValue;
            string strMaximum = token[7];
            if (strMaximum == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strMaximum = OnRequestDynamicValueString(key, RequestDynamicValueType.Max);
            }
            if (!(string.IsNullOrEmpty(strMaximum)))
            {
                maximum = double.Parse(strMaximum, CultureInfo.InvariantCulture.NumberFormat);
            }

            defaultValue = double.MinValue;
            string strDefault = token[8];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                defaultValue = double.Parse(strDefault, CultureInfo.InvariantCulture.NumberFormat);
            }
            accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[9]);
            return new UCPropertyDescription_Double_Minmax(id, name, unit, decimalPlaces, increment,
                minimum, maximum, defaultValue, accessMode);
        }//CreateDescription_DoubleMinmax

        /// <summary>
		/// 少数選択型のプロパティ記述情報を生成します．
        /// </summary>
        /// <param name="key">プロパティ名</param>
        /// <param name="token">プロパティ記述文字配列</param>
        /// <param name="dictUnit">単位文字列辞書</param>
        /// <param name="dictNamedString">定数ラベル辞書</param>
        /// <returns>生成するプロパティ記述情報</returns>
        private UCPropertyDescriptionBase CreateDescription_DoubleList(string key, string[] token, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // Matches DoubleMinmax up to the increment in token[5]. Allowed values start at
            // token[6] and end at the first empty field, followed by the default and the access
            // mode. For example, "0.1,0.2,,0.2," after the increment gives allowed values 0.1 and
            // 0.2 and default 0.2.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            string unit = UCPropertiyManager<TDataObject>.GetUnitString(token[3], dictUnit);
            if (token[3] == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                unit = OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }

            int decimalPlaces = int.Parse(token[4]);
            double increment = double.Parse(token[5],CultureInfo.InvariantCulture.NumberFormat);
            List<double> allowedValues = new List<double>();
            int indextoken = 6;
            // As with IntList, a missing empty terminator runs the index past the array and the
            // whole entry is dropped.
            while (!(string.IsNullOrEmpty(token[indextoken])))
            {
                double tmp = double.Parse(token[indextoken], CultureInfo.InvariantCulture.NumberFormat);
                allowedValues.Add(tmp);
                indextoken++;
            }
            indextoken++;

            double defaultValue = double.MinValue;
            string strDefault = token[indextoken];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                defaultValue = double.Parse(strDefault, CultureInfo.InvariantCulture.NumberFormat);
            }
            indextoken++;
            eKeyIdentificationAccessModeTypes accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[indextoken]);
            return new UCPropertyDescription_Double_List(id, name, unit, decimalPlaces, increment,
                allowedValues.ToArray(), defaultValue, accessMode);
        }//CreateDescription_DoubleList

        /// <summary>
        /// 文字列のプロパティ記述情報を生成
        /// </summary>
		/// <param name="key">プロパティ名</param>
		/// <param name="token">プロパティ記述文字配列</param>
		/// <param name="dictNamedString">定数ラベル辞書</param>
        private UCPropertyDescriptionBase CreateDescription_String(string key, string[] token,
            Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The String layout is token[3] default label key and token[4] access mode. A
            // non-empty token[3] other than "@" must be a named-string key whose DisplayValue
            // becomes the default, and an unknown key throws so the entry is dropped. An empty
            // field gives an empty default.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            string strDefault = string.Empty;
            string stringDefault = token[3];
            if (!string.IsNullOrEmpty(stringDefault))
            {
                if(stringDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
                {
                    // The dynamic answer is used as the default text itself, not as a named-string
                    // key.
                    strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
                }
                else
                {
                    IUCKeyIdentificationPossibleValuesNamedString value;
                    if (dictNamedString.TryGetValue(stringDefault, out value))
                    {
                        strDefault = value.DisplayValue;
                    }
                    else
                        throw ExceptionHelper.CreateException(typeof(ArgumentNullException), "", true);
                }
            }
            eKeyIdentificationAccessModeTypes accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[4]);
            return new UCPropertyDescription_String(id, name, strDefault, accessMode);
        }//CreateDescription_String

        /// <summary>
        /// 文字列選択型のプロパティ記述情報を生成
        /// </summary>
        /// <param name="key">プロパティ名</param>
        /// <param name="token">プロパティ記述文字配列</param>
        /// <param name="dictNamedString">定数ラベル辞書</param>
        private UCPropertyDescriptionBase CreateDescription_StringList(string key, string[] token,
            Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            // The StringList layout lists allowed choices from token[3] onward as named-string
            // keys, ends them at an empty field, then gives an integer default and the access
            // mode. For example, "StringList,Mode,,Lo,Hi,,1," plus a mode collects the entries for
            // Lo and Hi in that order, then default 1.
            string id = token[1];
            if (string.IsNullOrEmpty(id))
            {
                id = key;
            }
            string name = UCPropertiyManager<TDataObject>.GetName(token, dictNamedString, id);
            List<IUCKeyIdentificationPossibleValuesNamedString> allowedValues = new List<IUCKeyIdentificationPossibleValuesNamedString>();
            int indextoken = 3;
            while (!(string.IsNullOrEmpty(token[indextoken])))
            {
                IUCKeyIdentificationPossibleValuesNamedString tmp;
                if (dictNamedString.TryGetValue(token[indextoken], out tmp))
                {
                    allowedValues.Add(tmp);
                }
                else
                {
                    // A choice key missing from the named strings throws, and the loading loop
                    // then drops the whole description rather than just that choice.
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                indextoken++;
            }
            indextoken++;

            // The default is an integer, 0 when empty, not a label; int.Parse throws on text such
            // as a choice name.
            int defaultValue = 0;
            string strDefault = token[indextoken];
            if (strDefault == UCPropertiyManager<TDataObject>.REQUEST_DYNAMIC_VALUE_KEYWORD)
            {
                strDefault = OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!(string.IsNullOrEmpty(strDefault)))
            {
                defaultValue = int.Parse(strDefault);
            }
            indextoken++;
            eKeyIdentificationAccessModeTypes accessMode = (eKeyIdentificationAccessModeTypes)Enum.Parse(
                typeof(eKeyIdentificationAccessModeTypes), token[indextoken]);
            return new UCPropertyDescription_String_List(id, name, allowedValues.ToArray(),defaultValue, accessMode);
        }//CreateDescription_StringList

        /// <summary>
		/// 複合データ型のプロパティ記述情報生成
        /// </summary>
		/// <param name="key">キーとなる文字列</param>
		/// <param name="token">プロパティ記述文字列</param>
		/// <param name="dictNamedString">定数ラベル辞書</param>
		/// <returns>生成したプロパティ記述情報</returns>
        private static UCPropertyDescriptionBase CreateDescription_Collection(string key, string[] token,
            Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString)
        {
            return null;
        }//CreateDescription_Collection

        /// <summary>
        /// ユニット文字列を返します．(共通，個別の優先順)
        /// </summary>
        /// <param name="id">ユニット文字列のID</param>
        /// <param name="dictUnit">単位用ディクショナリ</param>
        /// <returns>ユニットの表示用文字列</returns>
        private static string GetUnitString(string id, Dictionary<string, string> dictUnit)
        {
            // The lookup order is the given dictionary (skipped when null), then the shared
            // _unitCommon table, then the empty string. An ID found nowhere produces no error.
            string unit = null;
            if (dictUnit != null)
            {
                if (!dictUnit.TryGetValue(id, out unit))
                {
                    unit = null;
                }
            }
            if (unit == null)
            {
                if (!_unitCommon.TryGetValue(id, out unit))
                {
                    unit = string.Empty;
                }
            }
            return unit;
        }//GetUnitString

        /// <summary>
        /// 指定したIDのプロパティ情報を返す．
        /// </summary>
        /// <param name="id">プロパティ情報のID</param>
        /// <returns>プロパティ情報</returns>
        public virtual IUCKeyIdentification GetDescription(string id)
        {
            // Only simple-type descriptions are searched by dictionary key; complex-type entries
            // and unknown IDs give null.
            IUCKeyIdentification def;
            if (!_descDict.TryGetValue(id, out def))
            {
                def = null;
            }
            return def;
        }//GetDescription

        /// <summary>
		/// プロパティ情報の一覧を返す．
        /// </summary>
        /// <param name="category">獲得するカテゴリの文字列</param>
        /// <returns>プロパティ一覧</returns>
        public virtual IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Builds a new array holding every simple-type description in dictionary enumeration
            // order. Changing the array does not affect _descDict.
            IUCKeyIdentification[] retval = new IUCKeyIdentification[_descDict.Count];
            int i = 0;
            foreach (var item in _descDict)
            {
                retval[i] = item.Value;
                i++;
            }
            return retval;
        }//GetDescriptions
        /// <summary>
        /// 指定したIDにアクセスが可能か確認を行う．この場合読出し書込み権限は問われない．
        /// </summary>
        /// <param name="id">リソースID</param>
		/// <returns></returns>
        public virtual IUCResourceResult CheckResource(string id)
        {
            // Checks existence only: any key in _descDict is OK whatever its access mode, and
            // complex-type entries count as unknown.
            if (_descDict.ContainsKey(id))
            {
                return ResourceResultHelper.OK;
            }
            else
            {
                return ResourceResultHelper.UnknownID;
            }
        }//CheckResource

        /// <summary>
		/// 指定したリソースパスに対して，コマンドを実行する．
        /// </summary>
		/// <param name="resourceID">リソースID</param>
        /// <param name="inParameters">アクションに対する引数</param>
        /// <param name="outParameters">アクションの返却値</param>
        /// <returns></returns>
        public virtual IUCResourceResult ExecuteAction(string resourceID,
            IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // The base implementation knows no actions, so every call reports UnknownID with a
            // null output collection.
            outParameters = null;
            return ResourceResultHelper.UnknownID;
        }//ExecuteAction

        /// <summary>
		/// 指定したリソースパスの現在値を取得する
        /// </summary>
		/// <param name="src">値の参照元データクラス</param>
		/// <param name="ID">プロパティ記述情報のID</param>
		/// <param name="value">キーとログの値</param>
        /// <returns></returns>
        public virtual IUCResourceResult GetValue(TDataObject src, string ID, out IUCKeyValue value)
        {
            // There are three outcomes: UnknownID when ID is not a simple-type description key,
            // Unavailable when no value can be created or src lacks a property named ID, and OK
            // otherwise. No load is triggered, so before LoadPropertyDescription every ID is
            // unknown.
            value = null;
            IUCResourceResult retval;
            IUCKeyIdentification desc;
            if (_descDict.TryGetValue(ID, out desc))
            {
                PropertyInfo piSrc = src.GetType().GetProperty(ID);
                UCPropertyDescriptionBase d = desc as UCPropertyDescriptionBase;
                if (d != null)
                {
                    value = d.CreateValue();
                }
                if (piSrc != null && value != null)
                {
                    if (value is IUCKeyValueInt)
                    {
                        ((IUCKeyValueInt)value).Value = (int)piSrc.GetValue(src, null);
                    }
                    else if (value is IUCKeyValueDouble)
                    {
                        // Uses the same string-to-double rule as the other GetValue overloads:
                        // unparsable text reads as 0 rather than failing.
                        if(piSrc.PropertyType == typeof(string))
                        {
                            double val;
                            ((IUCKeyValueDouble)value).Value = double.TryParse((string)piSrc.GetValue(src, null),
                                System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out val) ? val : 0d;
                        }
                        else
                        {
                            ((IUCKeyValueDouble)value).Value = (double)piSrc.GetValue(src, null);
                        }
                    }
                    else if (value is IUCKeyValueBool)
                    {
                        ((IUCKeyValueBool)value).Value = (bool)piSrc.GetValue(src, null);
                    }
                    else if (value is IUCKeyValueString)
                    {
                        if (piSrc.PropertyType.IsEnum)
                        {
                            ((IUCKeyValueString)value).Value = piSrc.GetValue(src, null).ToString();
                        }
                        else
                        {
                            ((IUCKeyValueString)value).Value = (string)piSrc.GetValue(src, null);
                        }
                    }
                    // OK is returned even if the value kind matched none of the branches, in which
                    // case value keeps whatever CreateValue gave it.
                    retval = ResourceResultHelper.OK;
                }
                else
                {
                    retval = ResourceResultHelper.Unavailable;
                }
            }
            else
            {
                retval = ResourceResultHelper.UnknownID;
            }
            return retval;
        }

        /// <summary>
		/// 指定したプロパティ情報の現在値を取得する
        /// </summary>
        /// <param name="desc">設定値を取得する対象プロパティ記述情報</param>
        /// <param name="src">値の参照元データクラス</param>
        /// <param name="value">キーとログの値</param>
        protected IUCResourceResult GetValue(IUCKeyIdentification desc, TDataObject src, out IUCKeyValue value)
        {
            // This variant is for a description already at hand. It skips the dictionary check, so
            // it never returns UnknownID, and reads the property named desc.ID.
            value = null;
            IUCResourceResult retval;
            PropertyInfo piSrc = src.GetType().GetProperty(desc.ID);
            UCPropertyDescriptionBase d = desc as UCPropertyDescriptionBase;
            if (d != null)
            {
                value = d.CreateValue();
            }
            if (piSrc != null && value != null)
            {
                if (value is IUCKeyValueInt)
                {
                    ((IUCKeyValueInt)value).Value = (int)piSrc.GetValue(src, null);
                }
                else if (value is IUCKeyValueDouble)
                {
                    if (piSrc.PropertyType == typeof(string))
                    {
                        double val;
                        ((IUCKeyValueDouble)value).Value = double.TryParse((string)piSrc.GetValue(src, null),
                            System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out val) ? val : 0d;
                    }
                    else
                    {
                        ((IUCKeyValueDouble)value).Value = (double)piSrc.GetValue(src, null);
                    }
                }
                else if (value is IUCKeyValueBool)
                {
                    ((IUCKeyValueBool)value).Value = (bool)piSrc.GetValue(src, null);
                }
                else if (value is IUCKeyValueString)
                {
                    if (piSrc.PropertyType.IsEnum)
                    {
                        ((IUCKeyValueString)value).Value = piSrc.GetValue(src, null).ToString();
                    }
                    else
                    {
                        ((IUCKeyValueString)value).Value = (string)piSrc.GetValue(src, null);
                    }
                }
                retval = ResourceResultHelper.OK;
            }
            else
            {
                retval = ResourceResultHelper.Unavailable;
            }
            return retval;
        }//GetValue

        /// <summary>
        /// 指定したデータクラスに対して，値を設定します．
        /// </summary>
        /// <param name="dst">値の設定を要求する設定クラス</param>
        /// <param name="value">値</param>
        public virtual IUCResourceResult SetValue(TDataObject dst, IUCKeyValue value)
        {
            // Only writes; no range or choice check happens here, so callers who need validation
            // call CheckSetValue first. The result is UnknownID when value.ID is not a simple-type
            // description, and Unavailable when dst lacks the property named by the description
            // ID.
            IUCKeyIdentification desc;
            UCPropertyDescriptionBase d = null;
            if(_descDict.TryGetValue(value.ID, out desc))
            {
                d = desc as UCPropertyDescriptionBase;
            }
            if (d == null)
            {
                return ResourceResultHelper.UnknownID;
            }
            
            PropertyInfo piSrc = dst.GetType().GetProperty(d.ID);
            if (piSrc == null)
            {
                return ResourceResultHelper.Unavailable;
            }

            // The branch follows the kind of the incoming value. A mismatched property type makes
            // PropertyInfo.SetValue throw ArgumentException, which reaches the caller.
            if (value is IUCKeyValueInt)
            {
                piSrc.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
            }
            else if (value is IUCKeyValueDouble)
            {
                // Doubles bound for string properties are stored as invariant-culture text through
                // GetDoubleFormat; for example, 3 with three decimal places becomes "3.000".
                if (piSrc.PropertyType == typeof(string))
                {
                    piSrc.SetValue(dst, GetDoubleFormat((IUCKeyValueDouble)value),
                        null);
                }
                else
                {
                    piSrc.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
                }
            }
            else if (value is IUCKeyValueBool)
            {
                piSrc.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
            }
            else if (value is IUCKeyValueString)
            {
                // Enum properties take the string as a member name, matching the ToString output
                // of GetValue. Enum.Parse throws ArgumentException for a name that is not a
                // member.
                if (piSrc.PropertyType.IsEnum)
                {
                    piSrc.SetValue(dst, Enum.Parse(piSrc.PropertyType, ((IUCKeyValueString)value).Value), null);
                }
                else if (piSrc.PropertyType.IsAssignableFrom(typeof(string)))
                {
                    piSrc.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                }
            }
            // Raised for the description ID after the write; NotifyPropertyChanged stays silent
            // unless dst is the DataSource object.
            NotifyPropertyChanged(dst, d.ID);

            return ResourceResultHelper.OK;
        }//SetValue

        /// <summary>
		/// 指定したuc値を整形して返します．
        /// </summary>
		/// <param name="data">uc値</param>
		/// <returns></returns>
        protected string GetDoubleFormat(IUCKeyValueDouble data)
        {
            // Decimal places apply only when the value object also implements
            // IUCKeyIdentificationFormattingDouble: with DecimalPlaces 2, 1.5 becomes "1.50", and
            // otherwise it is written as "1.5". Invariant culture keeps the period as separator,
            // which the invariant parse in GetValue reads back.
            if (data is IUCKeyIdentificationFormattingDouble)
            {
                string format = string.Format("F{0}", ((IUCKeyIdentificationFormattingDouble)data).DecimalPlaces);
                return data.Value.ToString(format, CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {
                return data.Value.ToString(CultureInfo.InvariantCulture.NumberFormat);
            }
        }//GetDoubleFormat

        /// <summary>
		/// 指定したデータクラスに対して，複数の値を設定可能か確認します．
        /// </summary>
        /// <param name="dst">値の設定を要求する設定クラス</param>
		/// <param name="values">値</param>
		/// <param name="results">指定した値の設定可否</param>
		/// <returns></returns>
        public virtual bool CheckSetValues(TDataObject dst, IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // Checks every value even after a failure, so results has one entry per input in the
            // same order. The return is true only if all are OK, and an empty array gives true
            // with an empty results array.
            bool allOk = true;
            
            List<IUCResourceResult> retval = new List<IUCResourceResult>();
            foreach (var value in values)
            {
                IUCResourceResult resourceresult = CheckSetValue(dst, value);

                // Any result code other than OK marks the whole batch as failed.
                if (resourceresult.ResourceResult != EResourceResult.OK)
                {
                    allOk = false;
                }
                retval.Add(resourceresult);
            }
            results = retval.ToArray();
            return allOk;
        }//CheckSetValues

        /// <summary>
        /// 指定したデータクラスに対して，値を設定可能か確認を行います．
        /// </summary>
        /// <param name="dst">値の設定を要求する設定クラス</param>
        /// <param name="value">値</param>
        /// <returns></returns>
        public virtual IUCResourceResult CheckSetValue(TDataObject dst, IUCKeyValue value)
        {
            // Only simple-type descriptions can validate. An unknown ID, or a description that is
            // not a UCPropertyDescriptionBase, gives UnknownID.
            UCPropertyDescriptionBase desc = null;
            if (_descDict.ContainsKey(value.ID))
            {
                desc = _descDict[value.ID] as UCPropertyDescriptionBase;
            }
            if (desc == null)
            {
                return UCResourceResult.UnknownID;
            }

            EResourceResult r;
            // The description decides whether the value is acceptable and supplies the failure
            // code, which is wrapped into the returned result; nothing is written.
            if (!desc.CheckSetValue(value, out r))
            {
                return UCResourceResult.Create(r);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// 指定したデータクラスに対して，値を設定可能か確認を行います．
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        public IUCResourceResult CheckSetValue(IUCKeyValue value)
        {
            // Validates against the object assigned through DataSource, and the field is null
            // until that assignment.
            return CheckSetValue(this._dataSource, value);
        }
        #region InnerProcessing
        #region EventHandler

        /// <summary>
        /// Compares references through object casts, so only the exact DataSource instance triggers
        /// the event, not a clone with equal values. The event argument is the property ID.
        /// </summary>
        protected void NotifyPropertyChanged(TDataObject dst, string id)
        {
            if ((object)dst == (object)_dataSource)
            {
                // With no subscribers the event field is null, so the check avoids a
                // NullReferenceException.
                if (PropertyChanged != null)
                {
                    PropertyChanged(id);
                }
            }
        }

        #endregion

        #endregion
        #endregion
        #endregion
    }
}
