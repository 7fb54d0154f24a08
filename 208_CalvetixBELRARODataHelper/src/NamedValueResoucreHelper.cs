/*
 * Turns a typed key value into display text by looking up a resource string keyed by the key ID
 * and the value. GetStringValue(IUCKeyValue) picks the int, double, string or bool interface and
 * hands ID and value to GetStringValue(string, object). That overload renders the value with
 * ConvertToValueString, optionally maps the ID through the converter, joins the two with an
 * underscore and queries the ResourceManager in the invariant or current culture. When no resource
 * matches, the plain value text is returned instead.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// リソース辞書から、対応する文字列を取得します。
    /// </summary>
    public class NamedValueResoucreHelper
    {
       #region 変数

        /// <summary>
        /// キー値変換クラス
        /// </summary>
        private INamedValueResourceIDConverter _idConverter;

        /// <summary>
        /// 値提供元 ResourceManager
        /// </summary>
        private ResourceManager _resourceManagerNamedValues;

        /// <summary>
        /// この呼び出しでカルチャの変更を行わない場合は true。
        /// </summary>
        private bool _isInvariant;

        #endregion

        /// <summary>
        /// NamedValueResoucreHelperクラスのデフォルトコンストラクタ
        /// </summary>
        /// <param name="resourceManagerNamedValues"></param>
        public NamedValueResoucreHelper(ResourceManager resourceManagerNamedValues)
        {
            // 値提供元 ResourceManager
            _resourceManagerNamedValues = resourceManagerNamedValues;
        }

        /// <summary>
        /// NamedValueResoucreHelperクラスのコンストラクタ
        /// </summary>
        /// <param name="resourceManagerNamedValues"></param>
        /// <param name="idConverter"></param>
        /// <param name="isInvaliant"></param>
        public NamedValueResoucreHelper(ResourceManager resourceManagerNamedValues, INamedValueResourceIDConverter idConverter, bool isInvaliant)
        {
            // 値提供元 ResourceManager
            _resourceManagerNamedValues = resourceManagerNamedValues;

            // キー値変換クラス
            _idConverter = idConverter;

            // この呼び出しでカルチャの変更を行わない場合は true。
            _isInvariant = isInvaliant;
        }

        /// <summary>
        /// primitive な値のオブジェクトから値部分の文字列化
        /// </summary>
        /// <param name="primitiveValue"></param>
        /// <returns></returns>
        private string ConvertToValueString(object primitiveValue)
        {
            // int 型、0 未満の値はマイナス
            if (primitiveValue is int && (int)primitiveValue < 0)
            {
                // A negative int is written as m plus its absolute value, e.g. -5 becomes m5, so
                // the key holds no minus sign.
                return "m" + Math.Abs((int)primitiveValue).ToString();
            }

            // double 型、0 未満の値はマイナス
            if (primitiveValue is double && (double)primitiveValue < 0)
            {
                // Doubles follow the same rule: -1.5 becomes m1.5, with the digits from ToString
                // in the current culture.
                return "m" + Math.Abs((double)primitiveValue).ToString();
            }

            // string 
            string strPrimitiveValue = primitiveValue as string;
            // A string keeps its text except that each space becomes sp, e.g. "Flow Rate" becomes
            // "FlowspRate".
            if (strPrimitiveValue != null)
            {
                // null なら空文字に
                if (strPrimitiveValue == null)
                    return string.Empty;

                // 空白を含む場合は空白文字 sp で置き換える
                if (strPrimitiveValue.Contains(" "))
                {
                    // 空白を "sp" に置換
                    return strPrimitiveValue.Replace(" ", "sp");
                }
                return strPrimitiveValue;
            }
            // Non-negative numbers, bools and any other type use their own ToString, e.g. true
            // gives True.
            return primitiveValue.ToString();
        }




        /// <summary>
        /// rcValue に対応する文字列を取得
        /// </summary>
        /// <param name="rcValue"></param>
        /// <returns></returns>
        public string GetStringValue(IUCKeyValue rcValue)
        {
            // int 型ならば
            {
                // The checks run in the order int, double, string, bool; the first interface the
                // object implements decides which value is passed on.
                var rcIntValue = rcValue as IUCKeyValueInt;
                if (rcIntValue != null)
                {
                    return this.GetStringValue(rcValue.ID, rcIntValue.Value);
                }
            }

            // double 型
            {
                var rcDoubleValue = rcValue as IUCKeyValueDouble;
                if (rcDoubleValue != null)
                {
                    return this.GetStringValue(rcValue.ID, rcDoubleValue.Value);
                }
            }

            // string 型
            {
                var rcStringValue = rcValue as IUCKeyValueString;
                if (rcStringValue != null)
                {
                    return this.GetStringValue(rcValue.ID, rcStringValue.Value);
                }
            }

            // bool 型
            {
                // Bool is tested last; an object implementing none of the four interfaces falls
                // through to empty text.
                var rcBoolValue = rcValue as IUCKeyValueBool;
                if (rcBoolValue != null)
                {
                    return this.GetStringValue(rcValue.ID, rcBoolValue.Value);
                }
            }

            // ここまで当てはまらなければ
            return string.Empty;
        }

        /// <summary>
        /// RC キー名と値から、対応する文字列を取得します。
        /// </summary>
        /// <param name="rcKeyValueID"></param>
        /// <param name="primitiveValue"></param>
        /// <returns></returns>
        public string GetStringValue(string rcKeyValueID, object primitiveValue)
        {
            // A null value returns empty text before conversion, so ConvertToValueString never
            // receives null.
            if (primitiveValue == null)
                return string.Empty;

            // 値のみの文字列化
            string value = this.ConvertToValueString(primitiveValue);

            // 引数が null、もしくは空文字、もしくは 値が null 、もしくは空文字なら 空文字を返します
            if (string.IsNullOrEmpty(rcKeyValueID) || string.IsNullOrEmpty(value))
            {
                // An empty ID or empty converted value stops here, so no lookup is made with a key
                // that has an empty half.
                return string.Empty;
            }

            // RC キーからリソース検索文字列を取得します
            string keyID = _idConverter == null ?
                              rcKeyValueID :
                              _idConverter.ConvertToResourceIdString(rcKeyValueID);


            // RC キー名と値から取得したリソース検索キーを作成
            StringBuilder sb = new StringBuilder(keyID);
            // The key is the converted ID, an underscore and the value text; e.g. ID Mode with
            // value -3 looks up Mode_m3.
            sb.Append("_");
            sb.Append(value);
            string key = sb.ToString();

            // リソースを取得
            CultureInfo cultureInfo = _isInvariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            // The invariant culture is used only when the flag passed to the three-argument
            // constructor was true; the one-argument constructor leaves it false. If GetString
            // finds nothing, the raw value's ToString is returned, so the m and sp forms never
            // reach the caller.
            string resoureSring = _resourceManagerNamedValues.GetString(key, cultureInfo);
            return resoureSring == null ?
                    primitiveValue.ToString() :
                    resoureSring;
        }
    }

}
