/*
 * Turns comma-separated property description strings held in .NET resources into description
 * objects, keeps them in per-instance dictionaries, and uses reflection to read, write, check and
 * default the same-named properties of a TDataObject. Unit and named-string resources are loaded
 * first, because ParseDescription resolves unit IDs and display names through them; description
 * strings whose parse throws are dropped. Subclasses drive loading by overriding the
 * LoadPropertyDescription hooks, which LoadPropertyDescription calls after clearing the
 * dictionaries. The object set through DataSource is shared state: only writes to that exact
 * instance raise PropertyChanged, and the one-argument CheckSetValue checks against it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

// For Rapid Control
using System.Resources;
using System.Globalization;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper {
	/// <summary>
	/// Rapid Control のプロパティ管理クラスです。
	/// </summary>
	public class RCPropertiyManager<TDataObject> where TDataObject : class,ICloneable {
		/// <summary>
		/// リソースから単位文字列を読み込みます。
		/// </summary>
		/// <param name="dict">定義ファイル格納先</param>
		/// <param name="rmUnit">リソース</param>
		public static void LoadUnitStrings(Dictionary<string, string> dict, ResourceManager rmUnit) {
            // GetResourceSet with tryParents returns the single set of the first culture found on
            // the fallback chain, not a merge, so the invariant set is read first and the
            // current-culture set second. A key in both ends up with the current-culture text, and
            // a key only in the invariant set keeps its invariant text. Example: key K with "a"
            // invariant and "b" current leaves dict[K] equal to "b".
            ResourceSet rs1 = rmUnit.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            ResourceSet rs2 = rmUnit.GetResourceSet(CultureInfo.CurrentCulture, true, true);

            // Indexer assignment rather than Add, so keys already in dict, or repeated between the
            // two sets, overwrite instead of throwing; entries in dict that no resource mentions
            // are left as they are.
            foreach (System.Collections.DictionaryEntry d in rs1) {
                dict[d.Key.ToString()] = d.Value.ToString();
            }
            foreach (System.Collections.DictionaryEntry d in rs2) {
                dict[d.Key.ToString()] = d.Value.ToString();
            }
		}

		/// <summary>
		/// リソースから名称文字列を読み込みます。
		/// </summary>
		/// <param name="dict">定義ファイル格納先</param>
		/// <param name="rmNamedString">リソース</param>
		public static void LoadNamedStrings(Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dict, ResourceManager rmNamedString) {
            // Unlike the instance overload below, only the current-culture set is read, so keys
            // present only in the invariant resources are missing whenever a more specific culture
            // set exists on the fallback chain.
            ResourceSet rs = rmNamedString.GetResourceSet(CultureInfo.CurrentCulture, true, true);
            foreach (System.Collections.DictionaryEntry d in rs) {
                // Each entry becomes a named string built from the resource value and key and
                // stored under the key; GetName and the String and StringList parsers later look
                // these up by that key and read DisplayValue.
                RCPropertyNamedString n = new RCPropertyNamedString(d.Value.ToString(), d.Key.ToString());
                dict[d.Key.ToString()] = n;
            }
		}
        /// <summary>
		/// リソースから定義文字列を読み込みます。
		/// </summary>
		protected void LoadNamedStrings(ResourceManager rmNamedString) {
            // Fills the instance dictionary _namedStringDict that the two-argument and protected
            // LoadDescriptions pass to ParseDescription, so it has to run before them; it uses the
            // same invariant-then-current merge as LoadUnitStrings.
            ResourceSet rs1 = rmNamedString.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            ResourceSet rs2 = rmNamedString.GetResourceSet(CultureInfo.CurrentCulture, true, true);

            foreach (System.Collections.DictionaryEntry d in rs1) {
                RCPropertyNamedString n = new RCPropertyNamedString(d.Value.ToString(), d.Key.ToString());
                _namedStringDict[d.Key.ToString()] = n;
            }
            
            foreach (System.Collections.DictionaryEntry d in rs2) {
                RCPropertyNamedString n = new RCPropertyNamedString(d.Value.ToString(), d.Key.ToString());
                _namedStringDict[d.Key.ToString()] = n;
            }
        }

		/// <summary>
		/// リソースからプロパティ説明を読み込みます。内部でparseDescriptionを呼びます。
		/// </summary>
		/// <param name="rmDesc">プロパティ説明定義ファイル</param>
		/// <param name="dict">定義ファイル格納先</param>
		/// <param name="dictUnit">単位定義ファイル</param>
		/// <param name="dictNamedString">名前定義ファイル</param>
		public void LoadDescriptions(ResourceManager rmDesc, Dictionary<string, IUCKeyIdentification> dict, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // Every description string is parsed against the caller's unit and named-string
            // dictionaries, which should already be filled; a name key missing there falls back to
            // the ID, and a unit ID missing there falls back to the shared common units.
            ResourceSet rs = rmDesc.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
            foreach (System.Collections.DictionaryEntry d in rs) {
                RCPropertyDescriptionBase n;
                // Any exception from parsing, such as an unknown type or access-mode name, a
                // missing token, a number that does not parse or an unknown named-string key, is
                // swallowed, and that resource entry is left out of dict without notice.
                try {
                    n = this.ParseDescription(d.Key.ToString(), d.Value.ToString(), dictUnit, dictNamedString);
                } catch (Exception) {
                    n = null;
                }
                // A null result leaves any existing entry under the same key in dict untouched.
                if (n != null) {
                    dict[d.Key.ToString()] = n;
                }
            }
		}

        /// <summary>
        /// リソースからプロパティ説明を読み込みます。内部でparseDescriptionを呼びます。
        /// </summary>
        /// <param name="rmDesc">プロパティ説明定義ファイル</param>
        /// <param name="dict">定義ファイル格納先</param>
        public void LoadDescriptions(ResourceManager rmDesc, Dictionary<string, IUCKeyIdentification> dict) {
            // Same as the overload above except that units and names come from this instance's
            // _unitStringDict and _namedStringDict, which the subclass fills through the protected
            // fields or LoadNamedStrings beforehand.
            ResourceSet rs = rmDesc.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
            foreach (System.Collections.DictionaryEntry d in rs) {
                RCPropertyDescriptionBase n;
                try {
                    n = this.ParseDescription(d.Key.ToString(), d.Value.ToString(), _unitStringDict, _namedStringDict);
                } catch (Exception) {
                    n = null;
                }
                if (n != null) {
                    dict[d.Key.ToString()] = n;
                }
            }
        }
        /// <summary>
        /// リソースからプロパティ説明を読み込みます。内部でparseDescriptionを呼びます。
        /// </summary>
        /// <param name="rmDesc">プロパティ説明定義ファイル</param>
        protected void LoadDescriptions(ResourceManager rmDesc) {
            // Stores into _descDict, the dictionary that GetDescription, GetDescriptions,
            // CheckResource, the public GetValue, SetValue, CheckSetValue and
            // SetDefaultPropertySimpleType(dst) consult, so descriptions loaded here become
            // reachable by their resource key.
            ResourceSet rs = rmDesc.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
            foreach (System.Collections.DictionaryEntry d in rs) {
                RCPropertyDescriptionBase n;
                try {
                    n = this.ParseDescription(d.Key.ToString(), d.Value.ToString(), _unitStringDict, _namedStringDict);
                } catch (Exception) {
                    n = null;
                }
                if (n != null) {
                    _descDict[d.Key.ToString()] = n;
                }
            }
		}
        /// <summary>
        /// リソースからプロパティ説明を読み込みます。内部でparseDescriptionを呼びます。
        /// </summary>
        protected void LoadComplexTypeDescriptions(ResourceManager rmDesc) {
            // Goes to _complexTypeDict instead of _descDict; UpdatePropertyDescription clears and
            // refills only this dictionary, so complex-type descriptions can be reloaded without
            // touching the simple ones.
            ResourceSet rs = rmDesc.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
            foreach (System.Collections.DictionaryEntry d in rs) {
                RCPropertyDescriptionBase n;
                try {
                    n = this.ParseDescription(d.Key.ToString(), d.Value.ToString(), _unitStringDict, _namedStringDict);
                } catch (Exception) {
                    n = null;
                }
                if (n != null) {
                    _complexTypeDict[d.Key.ToString()] = n;
                }
            }
		}
        /// <summary>
        /// プロパティ説明をパースして内部データを返します。
        /// </summary>
        /// <param name="strDesc">プロパティ説明文字列</param>
        /// <param name="dictUnit">単位辞書</param>
        /// <param name="dictNamedString">名称辞書</param>
        /// <returns></returns>
        private RCPropertyDescriptionBase ParseDescription(string key, string strDesc, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            RCPropertyDescriptionBase desc = null;
            // Splits on commas only, with no quoting, so no field may itself contain a comma.
            // Empty fields are kept, which matters because an empty token means not given for IDs,
            // names, limits and defaults, and it ends the value lists.
            string[] token = strDesc.Split(RCPropertiyManager<TDataObject>._splitter);
            // token[0] must be a member name of RCPropertyTypeEnum as written in the enum
            // (Enum.Parse here is case-sensitive and also accepts a numeric string); anything else
            // throws, and the caller drops the entry.
            RCPropertyTypeEnum type = (RCPropertyTypeEnum)Enum.Parse(typeof(RCPropertyTypeEnum), token[0]);

            switch (type) {
            case RCPropertyTypeEnum.Bool:
                desc = this.CreateDescription_Bool(key, token, dictNamedString);
                break;
            case RCPropertyTypeEnum.IntMinmax:
                desc = this.CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.IntList:
                desc = this.CreateDescription_IntList(key, token, dictUnit, dictNamedString);
                break;
            // IntHybrid and IntMinmaxList share the IntMinmax token layout and produce an
            // Int_Minmax description; the DoubleHybrid and DoubleMinmaxList cases below do the
            // same with the DoubleMinmax layout.
            case RCPropertyTypeEnum.IntHybrid:
                desc = this.CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.IntMinmaxList:
                desc = this.CreateDescription_IntMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.DoubleMinmax:
                desc = this.CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.DoubleList:
                desc = this.CreateDescription_DoubleList(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.DoubleHybrid:
                desc = this.CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.DoubleMinmaxList:
                desc = this.CreateDescription_DoubleMinmax(key, token, dictUnit, dictNamedString);
                break;
            case RCPropertyTypeEnum.String:
                desc = this.CreateDescription_String(key, token, dictNamedString);
                break;
            case RCPropertyTypeEnum.StringList:
                desc = this.CreateDescription_StringList(key, token, dictNamedString);
                break;
            case RCPropertyTypeEnum.Collection:
                desc = CreateDescription_Collection(key, token, dictNamedString);
                break;
            }
            return desc;
        }

        /// <summary>
        /// 動的な要求データキー
        /// </summary>
        private const string REQUEST_DYNAMIC_VALUE_KEYWORD = "@";

        /// <summary>
        /// 動的な要求で要求される値の種類
        /// </summary>
        protected enum RequestDynamicValueType : int {
            /// <summary>
            /// Tells OnRequestDynamicValueString which field is being asked for, since one resource
            /// key can request its Max, Min, Default and Unit separately.
            /// </summary>
            Max = 0,    // 最大値要求
            Min = 1,    // 最小値要求
            Default = 2,// デフォルト値要求
            Unit = 3,   // 単位要求
        }

        /// <summary>
        /// 概要説明情報から動的な要求を処理します。
        /// </summary>
        protected virtual string OnRequestDynamicValueString(string key, RequestDynamicValueType requestValueType) {
            // The base hook returns an empty string, and the parsers treat an empty answer like an
            // empty token: Bool default false, int limits int.MinValue and int.MaxValue, int and
            // double defaults at their MinValue, double limits at double.MinValue and
            // double.MaxValue, unit text empty, String default empty, StringList default 0.
            // Subclasses override it to supply values for fields written as "@".
            return string.Empty;
        }

        /// <summary>
        /// 概要説明情報からBool型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictNamedString">名称辞書</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_Bool(string key, string[] token, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string strID = token[1];
            // Bool layout: [1] ID, [2] name key, [3] default, [4] access mode. An empty ID falls
            // back to the resource key, so the property name used for reflection is then the
            // resource key itself.
            if (string.IsNullOrEmpty(strID)) {
                strID = key;
            }
            // GetName runs after the ID fallback, so with both [1] and [2] empty and resource key
            // "Flow" the name lookup uses "DESC_Flow".
            string strName = GetName(token, dictNamedString, strID);
            // デフォルト値取得
            string strDefaultValue = token[3];
            // The "@" marker asks the subclass for the default, and an empty answer leaves
            // defaultValue false. bool.Parse accepts "True" or "False" in any letter case and
            // throws on anything else, which drops the entry.
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            bool defaultValue = false;
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = bool.Parse(strDefaultValue);
            }
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[4]);
            
            return new RCPropertyDescription_Bool(strID, strName, defaultValue, accessModeType);
        }

        /// <summary>
        /// 説明に対応する名称を取得します
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dictNamedString"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private static string GetName(string[] token, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString,string id) {
            // 名称取得
            string strName = token[2];              // 記載されている名称
            // 名称が記載されていない場合は DESC_[ID] に対応した名称文字列を取得
            if (string.IsNullOrEmpty(strName)) {
                // With no name key given, the key is built as the DESC_ prefix plus the ID; for
                // example ID "Flow" looks up "DESC_Flow". The prefix is added only here, so an
                // explicit token[2] has to be the full key.
                strName = DESC_NAMEID_PRIFIX + id;
            }
            IUCKeyIdentificationPossibleValuesNamedString desc2;
            // Either way a miss returns the ID, not token[2], so an unknown explicit name key
            // shows the ID; for example token[2] "X" absent from the dictionary with ID "Flow"
            // yields "Flow".
            if (dictNamedString.TryGetValue(strName,out desc2)) {
                return desc2.DisplayValue;
            } else {
                return id; //無ければそのまま返す
            }
        }

        /// <summary>
        /// 概要説明情報からInt_Minmax型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictUnit">単位文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_IntMinmax(string key, string[] token, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // IntMinmax layout, also used for IntHybrid and IntMinmaxList: [1] ID, [2] name key,
            // [3] unit ID, [4] decimal digits, [5] min, [6] max, [7] default, [8] access mode,
            // nine tokens in all; fewer makes an index throw and the entry is dropped.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token,dictNamedString,id);
            // 単位取得
            string strUnitString = token[3];
            // The unit ID is resolved through GetUnitString even when it is "@"; in that case the
            // lookup result is then replaced by the subclass's answer.
            string unitString = RCPropertiyManager<TDataObject>.GetUnitString(strUnitString, dictUnit);
            if (strUnitString == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                unitString = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            // 表示小数点以下桁数取得
            int decimalDegit = int.Parse(token[4]);
            // 最小値取得
            int min;
            // An empty min means unbounded below, int.MinValue; "@" asks the subclass and maps an
            // empty answer to the same; any other text goes through int.Parse with the current
            // culture and throws if it is not an integer or is outside the Int32 range. Example:
            // token[5] "0" and token[6] "100" give the range 0 to 100, and two empty tokens give
            // int.MinValue to int.MaxValue.
            if (string.IsNullOrEmpty(token[5])) {
                min = int.MinValue;
            } else if (token[5] == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                string strMin = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Min);
                if (string.IsNullOrEmpty(strMin)) { min = int.MinValue; }
                else { min = int.Parse(strMin); }
            } else {
                min = int.Parse(token[5]);
            }
            // 最大値取得
            int max;
            // Max mirrors min, with int.MaxValue as the open end.
            if (string.IsNullOrEmpty(token[6])) {
                max = int.MaxValue;
            } else if (token[6] == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                string strMax = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Max);
                if (string.IsNullOrEmpty(strMax)) { max = int.MaxValue; } 
                else { max = int.Parse(strMax); }
            } else {
                max = int.Parse(token[6]);
            }          
            // デフォルト値取得
            string strDefaultValue = token[7];
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            // int.MinValue is kept as the default when token[7] is empty or "@" yields nothing;
            // token[7] "5" gives 5, and the default is not compared with min or max here.
            int defaultValue = int.MinValue;
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = int.Parse(strDefaultValue);
            }
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[8]);

            // decimalDegit came from token[4] through int.Parse with no empty fallback, so unlike
            // min, max and default that field cannot be left blank.
            return new RCPropertyDescription_Int_Minmax(id, strName, unitString, decimalDegit, min, max, defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からInt_List型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictUnit">単位文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_IntList(string key, string[] token, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // IntList layout: [1] ID, [2] name key, [3] unit ID, [4] decimal digits, then the list
            // values from [5] up to an empty token, then the default, then the access mode.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token, dictNamedString, id);
            // 単位取得
            string strUnitString = token[3];
            string unitString = RCPropertiyManager<TDataObject>.GetUnitString(strUnitString, dictUnit);
            if (strUnitString == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                unitString = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            // 表示小数点以下桁数取得
            int decimalDegit = int.Parse(token[4]);
            // 値リスト取得
            List<int> lst = new List<int>();
            // The list runs until the first empty token, so it cannot hold an empty entry and must
            // be followed by one. Example: tokens 5 to 7 "10", "20", "30" and token 8 empty add
            // three values and stop with i at 8; the increment below moves to 9 for the default,
            // and the access mode is read at 10. Without an empty terminator the loop indexes past
            // the array and the entry is dropped.
            int i = 5;
            int member;
            while (!string.IsNullOrEmpty(token[i])) {
                member = int.Parse(token[i]);
                lst.Add(member);
                ++i;
            }
            ++i;
            // デフォルト値取得
            int defaultValue = int.MinValue;
            string strDefaultValue = token[i];
            // The default is parsed as a plain int and is not required to be one of the list
            // values; with an empty token or an empty "@" answer it stays int.MinValue.
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = int.Parse(strDefaultValue);
            }
            // Moves past the default so that i indexes the access-mode token, the last field read.
            ++i;
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[i]);

            return new RCPropertyDescription_Int_List(id, strName, unitString, decimalDegit, lst.ToArray(), defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からDouble_Minmax型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictUnit">単位文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_DoubleMinmax(string key, string[] token, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // DoubleMinmax layout, also used for DoubleHybrid and DoubleMinmaxList: [1] ID, [2]
            // name key, [3] unit ID, [4] decimal digits, [5] display factor, [6] min, [7] max, [8]
            // default, [9] access mode, ten tokens in all. The display factor has no empty
            // fallback and must parse as a double or the entry is dropped.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token, dictNamedString, id);            
            // 単位取得
            string strUnitString = token[3];
            string unitString = RCPropertiyManager<TDataObject>.GetUnitString(strUnitString, dictUnit);
            if (strUnitString == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                unitString = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            // 表示小数点以下桁数取得
            int decimalDegit = int.Parse(token[4]);
            // クロマトグラム表示単位倍率取得
            double dispFactor = double.Parse(token[5], System.Globalization.CultureInfo.InvariantCulture);
            // 最小値取得
            double min;
            // Unlike the int parser, "@" is first replaced by the subclass's text and then goes
            // through the same empty check, so an empty answer and an empty token both give
            // double.MinValue. Doubles are parsed with InvariantCulture, so resources write "0.5"
            // with a period even when the current culture uses a comma as decimal separator.
            string strMin = token[6];
            if (strMin == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strMin = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Min);
            }
            if (string.IsNullOrEmpty(strMin)) {
                min = double.MinValue;
            } else {
                min = double.Parse(strMin, System.Globalization.CultureInfo.InvariantCulture);
            }
            // 最大値取得
            double max;
            // double.MinValue is the most negative finite double, not the smallest positive one,
            // so an open min and an open max together span the whole finite range.
            string strMax = token[7];
            if (strMax == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strMax = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Max);
            }
            if (string.IsNullOrEmpty(strMax)) {
                max = double.MaxValue;
            } else {
                max = double.Parse(strMax, System.Globalization.CultureInfo.InvariantCulture);
            }
            // デフォルト値取得
            double defaultValue = double.MinValue;
            // double.MinValue is kept as the default when token[8] is empty or "@" yields nothing,
            // matching the int parser's use of int.MinValue.
            string strDefaultValue = token[8];
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = double.Parse(strDefaultValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[9]);

            return new RCPropertyDescription_Double_Minmax(id, strName, unitString, decimalDegit, dispFactor, min, max, defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からDouble_List型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictUnit">単位文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_DoubleList(string key, string[] token, Dictionary<string, string> dictUnit, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // DoubleList layout: [1] ID, [2] name key, [3] unit ID, [4] decimal digits, [5]
            // display factor, then list values from [6] up to an empty token, then the default,
            // then the access mode.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token, dictNamedString, id);
            // 単位取得
            string strUnitString = token[3];
            string unitString = RCPropertiyManager<TDataObject>.GetUnitString(strUnitString, dictUnit);
            if (strUnitString == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                unitString = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Unit);
            }
            // 表示小数点以下桁数取得
            int decimalDegit = int.Parse(token[4]);
            // クロマトグラム表示単位倍率取得
            double dispFactor = double.Parse(token[5], System.Globalization.CultureInfo.InvariantCulture);
            // 値リスト取得
            List<double> lst = new List<double>();
            // Same terminator rule as the int list, one position later because of the display
            // factor. Example: "0.1" and "0.5" at 6 and 7 with token 8 empty leave i at 8, so the
            // default is read at 9 and the access mode at 10.
            int i = 6;
            double member;
            while (!string.IsNullOrEmpty(token[i])) {
                member = double.Parse(token[i], System.Globalization.CultureInfo.InvariantCulture); ;
                lst.Add(member);
                ++i;
            }
            ++i;
            // デフォルト値取得
            double defaultValue = double.MinValue;
            string strDefaultValue = token[i];
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = double.Parse(strDefaultValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            ++i;
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[i]);

            return new RCPropertyDescription_Double_List(id, strName, unitString,decimalDegit, dispFactor, lst.ToArray(), defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からString型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictNamedString">文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_String(string key, string[] token, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // String layout: [1] ID, [2] name key, [3] default given as a named-string key, [4]
            // access mode.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token, dictNamedString, id);            
            // デフォルト値取得
            string defaultValue = string.Empty;
            // An empty token leaves the default as string.Empty; "@" takes the subclass's text as
            // it is, with no dictionary lookup; any other text must be a key in dictNamedString,
            // and the stored default is its DisplayValue, not the key. An unknown key throws, and
            // LoadDescriptions drops the whole entry.
            string token3 = token[3];
            if (!string.IsNullOrEmpty(token3)) {
                if (token3 == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                    defaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
                } else if (dictNamedString.TryGetValue(token3,out IUCKeyIdentificationPossibleValuesNamedString desc)) {
                    defaultValue = desc.DisplayValue;
                } else {
                    throw ExceptionHelper.CreateException(typeof(ArgumentNullException), "", true);
                }
            }
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[4]);

            return new RCPropertyDescription_String(id, strName, defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からStringList型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictNamedString">文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private  RCPropertyDescriptionBase CreateDescription_StringList(string key, string[] token, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {
            // 名称取得
            string id = token[1];
            // StringList layout: [1] ID, [2] name key, then named-string keys from [3] up to an
            // empty token, then the default, then the access mode.
            if (string.IsNullOrEmpty(id)) {
                id = key;
            }
            string strName = GetName(token, dictNamedString, id);            
            // 値リスト取得
            List<IUCKeyIdentificationPossibleValuesNamedString> lst = new List<IUCKeyIdentificationPossibleValuesNamedString>();
            // Each list token must be a key in dictNamedString; the matched named-string objects
            // go into the list in token order. An unknown key throws instead of being skipped, so
            // one bad key removes the whole description. Example: keys at 3 and 4 with token 5
            // empty leave i at 5, so the default is read at 6 and the access mode at 7.
            int i = 3;
            IUCKeyIdentificationPossibleValuesNamedString member;
            while (!string.IsNullOrEmpty(token[i])) {
                if (dictNamedString.TryGetValue(token[i],out member)) {
                    lst.Add(member);
                } else {
                    throw ExceptionHelper.CreateArgumentException(true);
                }
                    ++i;
            }
            ++i;
            // デフォルト値取得
            int defaultValue = 0;
            // Here the default is an int, not a string: it goes through int.Parse and is 0 when
            // the token is empty or "@" yields nothing, and it is not compared with the list
            // length here.
            string strDefaultValue = token[i];
            if (strDefaultValue == REQUEST_DYNAMIC_VALUE_KEYWORD) {
                strDefaultValue = this.OnRequestDynamicValueString(key, RequestDynamicValueType.Default);
            }
            if (!string.IsNullOrEmpty(strDefaultValue)) {
                defaultValue = int.Parse(strDefaultValue);
            }
            ++i;
            // アクセスモード取得
            eKeyIdentificationAccessModeTypes accessModeType = (eKeyIdentificationAccessModeTypes)Enum.Parse(typeof(eKeyIdentificationAccessModeTypes), token[i]);
            
            return new RCPropertyDescription_String_List(id, strName, lst.ToArray(), defaultValue, accessModeType);
        }

        /// <summary>
        /// 概要説明情報からCollectionType型説明を生成します。
        /// </summary>
        /// <param name="key">リソースキー</param>
        /// <param name="token">説明情報</param>
        /// <param name="dictNamedString">文字列情報</param>
        /// <returns>プロパティ説明</returns>
        private static RCPropertyDescriptionBase CreateDescription_Collection(string key, string[] token, Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> dictNamedString) {

            RCPropertyDescription_Collection ret = null;

            return ret;
        }

        /// <summary>
        /// IDに対応する単位名称を取得します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="dictUnit">単位辞書</param>
        /// <returns>単位名称</returns>
        private static string GetUnitString(string id, Dictionary<string, string> dictUnit) {
            // Lookup order is the caller's unit dictionary, when one is given, then the shared
            // _unitCommon built by the constructor; a miss in both gives string.Empty, never null.
            // Example: an ID absent from dictUnit but present in _unitCommon returns the common
            // text.
            string unitString = null;
            // 共通単位リソースかコンポーネント単位リソースにあったらそこから、無かったらstring.Empty
            if (null != dictUnit) {
                if (!dictUnit.TryGetValue(id, out unitString)) {
                    unitString = null;
                }
            }
            if (null == unitString) {
                // _unitCommon is static and filled in the constructor, so it is non-null once any
                // instance of this closed generic type exists, and ParseDescription only runs on
                // instances.
                if (!_unitCommon.TryGetValue(id, out unitString)) {
                    unitString = string.Empty;
                }
            }
            return unitString;
        }

        /// <summary>
        /// プロパティ説明を取得します。
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <returns>プロパティ説明</returns>
        public virtual IUCKeyIdentification GetDescription(string id) {
            IUCKeyIdentification desc;
            // Returns null for an unknown ID rather than throwing; only _descDict is searched, so
            // descriptions loaded into _complexTypeDict are not found here.
            if (!_descDict.TryGetValue(id,out desc)) {
                desc = null;
            }
            return desc;
        }

        /// <summary>
        /// カテゴリ情報からプロパティ情報を取得します。
        /// </summary>
        /// <param name="category">カテゴリ情報</param>
        /// <returns>プロパティ説明</returns>
        public virtual IUCKeyIdentification[] GetDescriptions(string category) {
            // Copies every value of _descDict into an array sized to its count, in the
            // dictionary's enumeration order; an empty dictionary gives an empty array, not null.
            IUCKeyIdentification[] array = new IUCKeyIdentification[_descDict.Count];
            int i = 0;
            foreach (KeyValuePair<string,IUCKeyIdentification> p in _descDict) {
                array[i] = p.Value;
                ++i;
            }
            return array;
        }

        /// <summary>
        /// IDに対応する定義の有無を調べます。
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>リソースの結果</returns>
        public virtual IUCResourceResult CheckResource(string id) {
            // Answers only from _descDict, so an ID reports OK once its description parsed,
            // whether or not the data object has a property of that name.
            if (_descDict.ContainsKey(id)) {
                return ResourceResultHelper.OK;
            } else {
                return ResourceResultHelper.UnknownID;
            }
        }

        /// <summary>
        /// アクション処理を行います。（パラメータ情報から。）
        /// </summary>
        /// <param name="resourceID">IDを示すResourceID</param>
        /// <param name="inParameters">入力パラメータ</param>
        /// <param name="outParameters">出力パラメータ</param>
        /// <returns>リソースの結果</returns>
        public virtual IUCResourceResult ExecuteAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) {
            // The base class performs no actions: it reports UnknownID for any resource ID and
            // returns no output parameters; subclasses override it.
            outParameters = null;
            return ResourceResultHelper.UnknownID;
        }

        /// <summary>
        /// 指定したIDに対応する値を取得します。
        /// </summary>
        /// <param name="src">取得元オブジェクト</param>
        /// <param name="ID">値を取得するIDを示すResourceID</param>
        /// <param name="value">取得した値</param>
        /// <returns>リソースの結果</returns>
        public virtual IUCResourceResult GetValue(TDataObject src, string ID, out IUCKeyValue value) {
            // Three outcomes: UnknownID, with value null, when ID has no entry in _descDict;
            // Unavailable when the data object lacks a public property named ID, the description
            // is not an RCPropertyDescriptionBase, or CreateValue returns null; otherwise OK with
            // value filled from the property.
            value = null;
            IUCResourceResult result;
            IUCKeyIdentification desc;
            if (_descDict.TryGetValue(ID, out desc)) {          // 定義情報が存在するとき
                // GetProperty(string) finds a public instance or static property by exact,
                // case-sensitive name, and throws AmbiguousMatchException when more than one
                // property has that name, as with a property hidden by new in a derived type.
                PropertyInfo info = src.GetType().GetProperty(ID);
                RCPropertyDescriptionBase desc2 = desc as RCPropertyDescriptionBase;
                if (desc2 != null) {
                    value = desc2.CreateValue();
                }
                if (info != null && value != null) {
                    // The casts unbox, so the property's runtime type has to match the
                    // description: an int description over a long property throws
                    // InvalidCastException out of this method. A created value of none of the four
                    // kinds is returned unfilled with OK.
                    if (value is IUCKeyValueInt) {
                        ((IUCKeyValueInt)value).Value = (int)info.GetValue(src,null); 
                    } else if (value is IUCKeyValueDouble) {
                        ((IUCKeyValueDouble)value).Value = (double)info.GetValue(src, null);
                    } else if (value is IUCKeyValueBool) {
                        ((IUCKeyValueBool)value).Value = (bool)info.GetValue(src, null);
                    } else if (value is IUCKeyValueString) {
                        // Enum properties are reported by their ToString name, so a member named A
                        // comes back as "A", which SetValue turns back into the enum with
                        // Enum.Parse.
                        if (info.PropertyType.IsEnum) {
                            ((IUCKeyValueString)value).Value = info.GetValue(src, null).ToString();
                        } else {
                            ((IUCKeyValueString)value).Value = (string)info.GetValue(src, null);
                        }
                    }
                    result = ResourceResultHelper.OK;
                } else {
                    result = ResourceResultHelper.Unavailable;
                }
            } else {
                result = ResourceResultHelper.UnknownID;
            }
            return result;
        }

        /// <summary>
        /// 指定したIDに対応する値を取得します。
        /// </summary>
        /// <param name="desc">値説明</param>
        /// <param name="src">取得元オブジェクト</param>
        /// <param name="value">取得した値</param>
        /// <returns>リソースの結果</returns>
        protected IUCResourceResult GetValue(IUCKeyIdentification desc, TDataObject src, out IUCKeyValue value) {
            // Same conversion as the public GetValue but takes the description directly, so it
            // also works for descriptions held outside _descDict, such as in _complexTypeDict; the
            // property is found by desc.ID, and a null desc throws NullReferenceException.
            value = null;
            IUCResourceResult result;
            PropertyInfo info = src.GetType().GetProperty(desc.ID);
            RCPropertyDescriptionBase desc2 = desc as RCPropertyDescriptionBase;
            if (desc2 != null) {
                value = desc2.CreateValue();
            }
            if (info != null && value != null) {
                if (value is IUCKeyValueInt) {
                    ((IUCKeyValueInt)value).Value = (int)info.GetValue(src, null);
                } else if (value is IUCKeyValueDouble) {
                    ((IUCKeyValueDouble)value).Value = (double)info.GetValue(src, null);
                } else if (value is IUCKeyValueBool) {
                    ((IUCKeyValueBool)value).Value = (bool)info.GetValue(src, null);
                } else if (value is IUCKeyValueString) {
                    if (info.PropertyType.IsEnum) {
                        ((IUCKeyValueString)value).Value = info.GetValue(src, null).ToString();
                    } else {
                        ((IUCKeyValueString)value).Value = (string)info.GetValue(src, null);
                    }
                }
                result = ResourceResultHelper.OK;
            } else {
                result = ResourceResultHelper.Unavailable;
            }
            return result;
        }

        /// <summary>
        /// 指定したIDに対応する値を変更します。設定先がデータソースオブジェクトの場合のみ、変更通知を行います。
        /// </summary>
        /// <param name="dst">設定先オブジェクト</param>
        /// <param name="value">設定値</param>
        /// <returns>リソースの結果</returns>
        public virtual IUCResourceResult SetValue(TDataObject dst, IUCKeyValue value) {
            // The description is found by value.ID among the resource keys, while the property is
            // found by the description's own ID; the two strings match only when the resource key
            // equals the description ID, as happens when the ID token was left empty.
            IUCKeyIdentification desc;
            RCPropertyDescriptionBase desc2 = null;
            if (_descDict.TryGetValue(value.ID,out desc)) {
                desc2 = desc as RCPropertyDescriptionBase;
            }
            if (desc2 == null) {
                return ResourceResultHelper.UnknownID;
            }
            PropertyInfo info = dst.GetType().GetProperty(desc2.ID);
            if (info == null) {
                return ResourceResultHelper.Unavailable;
            }
            // Limits are not applied here; CheckSetValue is the method that compares a value with
            // its description. Each kind of value is boxed and handed to PropertyInfo.SetValue,
            // which throws if the property has no setter or cannot take that type.
            if (value is IUCKeyValueInt) {
                info.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
            } else if (value is IUCKeyValueDouble) {
                info.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
            } else if (value is IUCKeyValueBool) {
                info.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
            } else if (value is IUCKeyValueString) {
                // For a string value the property type decides: an enum property is parsed from
                // the member name, case-sensitive and throwing on an unknown name; a property of
                // type string, or of a type a string converts to such as object, takes the text;
                // any other property type is left unchanged while the method still notifies and
                // returns OK.
                if (info.PropertyType.IsEnum) {
                    info.SetValue(dst, Enum.Parse(info.PropertyType, ((IUCKeyValueString)value).Value), null);
                } else if (info.PropertyType.IsAssignableFrom(typeof(string))) {
                    info.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                }
            }

            // Runs after whichever branch was taken, including when nothing was written, and
            // raises PropertyChanged only when dst is the object set through DataSource.
            this.NotifyPropertyChanged(dst, desc2.ID);
            return ResourceResultHelper.OK;
        }


        /// <summary>
        /// 複数のパラメータを変更できるか判定します。
        /// </summary>
        /// <param name="values">値の配列</param>
        /// <param name="results">結果の配列</param>
        /// <returns>変更出来る場合はtrue、出来ない場合はfalse+result</returns>
        /// <remarks>「ガードされた変更」を行うために使用します。resultは変更要求に対するリソースの結果を返します。</remarks>
        public virtual bool CheckSetValues(TDataObject dst,IUCKeyValue[] values, out IUCResourceResult[] results) {
            // Every value is checked, with no early exit at the first failure, so results has one
            // entry per input in the same order, and the return is false if any entry is not OK.
            // Nothing is written; an empty array gives true and an empty results array.
            bool can = true;
            List<IUCResourceResult> list = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values) {
                IUCResourceResult result = this.CheckSetValue(dst, value);
                if (result.ResourceResult != EResourceResult.OK) { can = false; }
                list.Add(result);
            }
            results = list.ToArray();
            return can;
        }

        /// <summary>
        /// 指定したIDに対応する値を変更できるか判定します。
        /// </summary>
        /// <param name="dst">変更対象オブジェクト</param>
        /// <param name="value">設定値</param>
        /// <returns>指定したIDに対する新規のRCResourceResult情報。Get/Set/Notifyの結果情報</returns>
        /// <remarks>値の代入時の制限チェックを行います。</remarks>
        public virtual IUCResourceResult CheckSetValue(TDataObject dst, IUCKeyValue value) {
            // Unknown IDs and descriptions that are not RCPropertyDescriptionBase both report
            // UnknownID. The decision itself comes from the description's CheckSetValue, and its
            // failure reason is wrapped by RCResourceResult.Create.
            RCPropertyDescriptionBase desc = null;
            if (_descDict.ContainsKey(value.ID)) {
                desc = _descDict[value.ID] as RCPropertyDescriptionBase;
            }
            if (desc == null) {
                return RCResourceResult.UnknownID;
            }
            EResourceResult result;
            return (!desc.CheckSetValue(value,out result)) ? RCResourceResult.Create(result) : RCResourceResult.OK;
        }

        /// <summary>
        /// 指定したIDに対応する値を変更できるか判定します。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>指定したIDに対する新規のRCResourceResult情報。Get/Set/Notifyの結果情報</returns>
        /// <remarks>値の代入時の制限チェックを行います。</remarks>
        public IUCResourceResult CheckSetValue( IUCKeyValue value) {
            // Passes the object set through DataSource as the target, which is null until
            // DataSource has been assigned.
            return CheckSetValue(_dataSource, value);
        }

		/// <summary>
		/// 戻り値変更通知用イベント
		/// </summary>
		public event RCPropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// プロパティの変更を通知します。
		/// </summary>
		/// <param name="id">値を書き込むIDを示すResourceID</param>
		protected void NotifyPropertyChanged(TDataObject dst, string id) {
            // Reference comparison, since TDataObject is constrained to class: writes to other
            // objects stay silent even when they are equal in value. The handler receives only the
            // ID, not the object.
            if (dst == this._dataSource && this.PropertyChanged != null) {
				this.PropertyChanged(id);
			}
		}

        /// <summary>
        /// プロパティ説明データを読み込まれているかを取得します。
        /// </summary>
        public bool DescriptionLoaded {
            get { return this._descLoaded; }
        }
        /// <summary>
        /// プロパティ説明データを読み込みます。
        /// </summary>
        public void LoadPropertyDescription() {
            // InitializeConfigData clears the dictionaries first; the complex-type hook then runs
            // after the simple one, so it sees what the simple hook loaded; only then is the
            // loaded flag set, so an exception in a hook leaves DescriptionLoaded false.
            this.InitializeConfigData();
            this.LoadPropertyDescriptionSimpleType();
            this.LoadPropertyDescriptionComplexType();
            this._descLoaded = true;
        }
        /// <summary>
        /// 設定情報依存の複雑型プロパティ説明データを再読み込みします。
        /// </summary>
        public void UpdatePropertyDescription() {
            // A first call does the full load; later calls clear and refill only _complexTypeDict,
            // leaving _descDict, names and units as they were.
            if (!this._descLoaded) {
                this.LoadPropertyDescription();
            } else {
                this._complexTypeDict.Clear();
                this.LoadPropertyDescriptionComplexType();
            }
        }
        /// <summary>
        /// 設定情報をDBからロードされている設定情報を更新します。
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>true=更新した場合</returns>
        protected virtual  bool UpdateConfigProperty(string id) {
           // 設定情報依存の複雑型プロパティIDの場合のみ、設定情報をDBからロードする。
           return false;
        }
        /// <summary>
        /// 設定情報依存の複雑型プロパティ説明データを更新します。
        /// </summary>
        /// <param name="id">プロパティID</param>
        public void UpdatePropertyDescription(string id) {
            // The base UpdateConfigProperty returns false, so in the base class this does nothing;
            // an override that returns true triggers the complex-type reload above.
            bool b = this.UpdateConfigProperty(id);
            if (b) {
                this.UpdatePropertyDescription();
            }
        }
        /// <summary>
        /// ローカルの設定情報データを初期化します。
        /// </summary>
        public void InitializeConfigData() {
            // The subclass hook runs before the dictionaries are cleared, so it can still read the
            // previous descriptions; after this call DescriptionLoaded is false until
            // LoadPropertyDescription finishes.
            this.OnInitializeConfigData();
            this._descDict.Clear();
            this._complexTypeDict.Clear();
            this._namedStringDict.Clear();
            this._unitStringDict.Clear();
            this._descLoaded = false;
        }
        /// <summary>
        /// ローカルの設定情報データを初期化します。
        /// </summary>
        /// <remarks>
        /// コントロールのプロパティ定義リソースからのプロパティ説明情報の読み込みの前に呼ばれます。
        /// サブクラスでローカルの設定情報データを初期化してください。
        /// </remarks>
        protected virtual void OnInitializeConfigData() {
        }
        /// <summary>
        /// プロパティ説明定義ファイルからプロパティ説明データを読み込みます。
        /// </summary>
        protected virtual void LoadPropertyDescriptionSimpleType() {
        }
        /// <summary>
        /// プロパティ説明定義ファイルからプロパティ説明データを読み込みます。
        /// </summary>
        protected virtual void LoadPropertyDescriptionComplexType() {
            //専用ローカルキー保持できるクラスで設定情報依存の値を設定する。
        }
        /// <summary>
        /// プロパティ説明情報をデフォルト値で初期化します。
        /// </summary>
        /// <param name="dst">設定先のデータソースオブジェクト</param>
        protected void SetDefaultPropertySimpleType(TDataObject dst) {
            // Properties are looked up by the dictionary key p.Key, the resource key, not by the
            // description's ID as SetValue does; the two differ when a description names an
            // explicit ID that is not its resource key. A null default or a key with no matching
            // property is skipped.
            IUCKeyValue value;
            PropertyInfo info;
            foreach (KeyValuePair<string,IUCKeyIdentification> p in _descDict) {
                // Every entry in _descDict is expected to implement IUCKeyIdentificationDefault.
                // The "as" cast gives null otherwise, and the next line throws.
                IUCKeyIdentificationDefault desc = p.Value as IUCKeyIdentificationDefault;
                value = desc.CreateDefaultValue();
                if (value != null) {
                    info = dst.GetType().GetProperty(p.Key);
                    if (info != null) {
                        if (value is IUCKeyValueInt) {
                            info.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
                        } else if (value is IUCKeyValueDouble) {
                            info.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
                        } else if (value is IUCKeyValueBool) {
                            info.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
                        } else if (value is IUCKeyValueString) {
                            // For string values, only String_List descriptions may write into an
                            // enum property, parsed from the member name; other string
                            // descriptions write only into properties that accept a string, and
                            // other property types are left as they are.
                            if (p.Value is RCPropertyDescription_String_List) {
                                if (info.PropertyType.IsEnum) {
                                    info.SetValue(dst, Enum.Parse(info.PropertyType, ((IUCKeyValueString)value).Value), null);
                                } else if (info.PropertyType.IsAssignableFrom(typeof(string))) {
                                    info.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                                }
                            } else {
                                if (info.PropertyType.IsAssignableFrom(typeof(string))) {
                                    info.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Single-description form: the property is found by desc.ID, and unlike the loop above a
        /// null default simply matches no branch and writes nothing.
        /// </summary>
        protected void SetDefaultPropertySimpleType(IUCKeyIdentification desc, TDataObject dst) {
            // The description must implement IUCKeyIdentificationDefault, because the default
            // value comes from it.
            IUCKeyIdentificationDefault id = desc as IUCKeyIdentificationDefault;
            IUCKeyValue value = id.CreateDefaultValue();
            PropertyInfo info = dst.GetType().GetProperty(desc.ID);
            if (info == null) { return; }
            if (value is IUCKeyValueInt) {
                info.SetValue(dst, ((IUCKeyValueInt)value).Value, null);
            } else if (value is IUCKeyValueDouble) {
                info.SetValue(dst, ((IUCKeyValueDouble)value).Value, null);
            } else if (value is IUCKeyValueBool) {
                info.SetValue(dst, ((IUCKeyValueBool)value).Value, null);
            } else if (value is IUCKeyValueString) {
                if (desc is RCPropertyDescription_String_List) {
                    if (info.PropertyType.IsEnum) {
                        info.SetValue(dst, Enum.Parse(info.PropertyType, ((IUCKeyValueString)value).Value), null);
                    } else if (info.PropertyType.IsAssignableFrom(typeof(string))) {
                        info.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                    }
                } else {
                    if (info.PropertyType.IsAssignableFrom(typeof(string))) {
                        info.SetValue(dst, ((IUCKeyValueString)value).Value, null);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したIDに対応する値を取得します。
        /// </summary>
        /// <param name="src">取得先のデータソースオブジェクト</param>
        /// <param name="desc">取得プロパティの説明情報</param>
        /// <param name="value">取得した値</param>
        protected void GetValue(Object src, IUCKeyIdentification desc, out IUCKeyValue value) {
            // value stays null when desc is not an RCPropertyDescriptionBase or src lacks the
            // property; no result code is returned, so a caller tells failure apart only by the
            // null. src is typed Object, so any object can be read, not only a TDataObject.
            value = null;
            RCPropertyDescriptionBase desc2 = desc as RCPropertyDescriptionBase;
            if (desc2 == null) { return; }
            PropertyInfo info = src.GetType().GetProperty(desc.ID);
            if (info == null) { return; }
            value = desc2.CreateValue();
            if (value != null) {
                if (value is IUCKeyValueInt) {
                    ((IUCKeyValueInt)value).Value = (int)info.GetValue(src, null);
                } else if (value is IUCKeyValueDouble) {
                    ((IUCKeyValueDouble)value).Value = (double)info.GetValue(src, null);
                } else if (value is IUCKeyValueBool) {
                    ((IUCKeyValueBool)value).Value = (bool)info.GetValue(src, null);
                } else if (value is IUCKeyValueString) {
                    if (info.PropertyType.IsEnum) {
                        ((IUCKeyValueString)value).Value = info.GetValue(src, null).ToString();
                    } else {
                        ((IUCKeyValueString)value).Value = (string)info.GetValue(src, null);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// プロパティ説明情報をデフォルト値で初期化します。
        /// </summary>
        /// <param name="dst">設定先のデータソースオブジェクト</param>
        public virtual void SetDefaultPropertyValue(TDataObject dst) {
            //説明データが未読込みならば
            if (!this.DescriptionLoaded) {
                // Descriptions load lazily on first use, so a subclass whose
                // LoadPropertyDescriptionSimpleType fills _descDict gets defaults for the
                // descriptions it loaded.
                this.LoadPropertyDescription();
            }
            this.SetDefaultPropertySimpleType(dst);
        }
        /// <summary>
        /// プロパティ説明情報に指定したデータソースオブジェクトからのプロパティ値を設定します。
        /// </summary>
        /// <param name="dst">設定先のデータソースオブジェクト</param>
        /// <param name="src">設定元のデータソースオブジェクト</param>
        public virtual void SetPropertyValue(TDataObject dst, TDataObject src) {
            //説明データが未読込みならば
            if (!this.DescriptionLoaded) {
                this.LoadPropertyDescription();
            }
            //プロパティ説明のすべてのIDから値を取得、設定
            foreach (KeyValuePair<string,IUCKeyIdentification> ent in this._descDict) {
                // Copies each described property by reflection, so for reference-typed properties
                // dst and src end up holding the same instance, not a copy.
                this.SetValue(dst, src, ent.Key);
            }
            // ConfigurationXml is copied as well although it has no description; like any other
            // name it is skipped when either object lacks that property.
            this.SetValue(dst, src, "ConfigurationXml");
        }
        /// <summary>
        /// オブジェクトから指定したIDのプロパティ値を取得し、別のオブジェクトに設定します。
        /// </summary>
        /// <param name="dst">設定先のデータソースオブジェクト</param>
        /// <param name="src">設定元のデータソースオブジェクト</param>
        /// <param name="propertyName">設定対象プロパティ名</param>
		private void SetValue(TDataObject dst, TDataObject src, string propertyName) {
            // Each side is looked up on its own runtime type, so dst and src may be different
            // subclasses of TDataObject; if either lacks the property nothing happens, and a
            // property without a setter on dst makes SetValue throw.
            PropertyInfo dstProertyInfo = dst.GetType().GetProperty(propertyName);
            PropertyInfo srcProertyInfo = src.GetType().GetProperty(propertyName);
            if (dstProertyInfo == null || srcProertyInfo == null) { return; }
            dstProertyInfo.SetValue(dst, srcProertyInfo.GetValue(src, null), null);
        }
		
		/// <summary>
		/// The one separator used by ParseDescription for every description string.
		/// </summary>
		private static char[] _splitter = { ',' };

        /// <summary>
        /// コンフィギュレーションデータソース
        /// </summary>
        public TDataObject DataSource {
            // Only a setter exists; the object set here is the one NotifyPropertyChanged compares
            // against and the one the single-argument CheckSetValue checks against.
            set { _dataSource = value; }
        }

        /// <summary>
        /// Static fields of a generic class exist once per type argument, so the common unit table
        /// is built the first time a manager for a given TDataObject is constructed and reused
        /// after that; later changes of CurrentCulture do not rebuild it.
        /// </summary>
        public RCPropertiyManager() {

            //Rapid Control
            if (null == _unitCommon) {
                ResourceManager rm = Calvetix.BELRARO.DataHelper.Resources.UnitString.ResourceManager;
                // Same invariant-then-current merge as LoadUnitStrings, here over the library's
                // own UnitString resource, with current-culture text winning for keys in both.
                ResourceSet rs1 = rm.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
                ResourceSet rs2 = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);

                _unitCommon = new Dictionary<string, string>();

                foreach (System.Collections.DictionaryEntry d in rs1) {
                    _unitCommon[d.Key.ToString()] = d.Value.ToString();
                }
                foreach (System.Collections.DictionaryEntry d in rs2) {
                    _unitCommon[d.Key.ToString()] = d.Value.ToString();
                }
            }
            // Each instance gets its own empty dictionaries until a subclass loads them, and
            // _descLoaded false makes SetDefaultPropertyValue and SetPropertyValue trigger a load
            // on first use.
            this._descDict = new Dictionary<string, IUCKeyIdentification>();
            this._complexTypeDict = new Dictionary<string, IUCKeyIdentification>();
            this._namedStringDict = new Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString>();
            this._unitStringDict = new Dictionary<string, string>();
            this._descLoaded = false;
        }

        /// <summary>
        /// 共通単位情報
        /// </summary>
        private static Dictionary<string, string> _unitCommon;
        /// <summary>
        /// プロパティ説明情報を設定したオブジェクトを取得します。
        /// </summary>
        protected Dictionary<string, IUCKeyIdentification> _descDict;
        /// <summary>
        /// プロパティ説明情報（複雑型）を設定したオブジェクトを取得します。
        /// </summary>
        protected Dictionary<string, IUCKeyIdentification> _complexTypeDict;
        /// <summary>
        /// 名前情報を設定したオブジェクトを取得します。
        /// </summary>
        protected Dictionary<string, IUCKeyIdentificationPossibleValuesNamedString> _namedStringDict;
        /// <summary>
        /// 単位情報を設定したオブジェクトを取得します。
        /// </summary>
        protected Dictionary<string, string> _unitStringDict;
        /// <summary>
        /// プロパティ説明情報が読み込まれているかを設定したオブジェクトを取得します。
        /// </summary>
        protected bool _descLoaded;
        /// <summary>
        /// コンフィギュレーションデータソース
        /// </summary>
        protected TDataObject _dataSource;
        /// <summary>
        /// リソースキー名称のIDに付けるPrefix
        /// </summary>
        private static readonly string DESC_NAMEID_PRIFIX = "DESC_";
    }
}
