/*
 * Base for bindable method-editing data: validates text typed into UI fields against int or double
 * ranges, records one error message per field key, and tracks an unsaved-edit flag. Each Validate
 * method parses the text, checks it against limits given directly or through a UIKeyDescription
 * filled by GetLimit from the control's key identification, stores the formatted message or null
 * under the item key, and returns the result. ValidateError then reports whether any stored
 * message is non-empty. Change notifications set the dirty flag except for ErrorText, and
 * expected-trace updates are forwarded through a delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Calvetix.UniversalControl;
using System.Globalization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public class BindingUIDataBase : INotifyPropertyChanged
    {
        #region フィールド
        protected string _configXml = "";
        protected bool _setConfiguartion = false;
        /// <summary>
        /// Field key to error message; a null or empty value means the field is valid, so the
        /// Validate methods overwrite entries rather than remove them.
        /// </summary>
        protected Dictionary<string, string> _errorDict = new Dictionary<string, string>();
        #endregion
        #region 編集状態フィラグ
        protected bool _isDirty = false;
        /// <summary>
        /// UtilityのMethodCommand読み込み後にSetConfiguration
        /// </summary>
        protected void SetConfiguration(string configXml, IBindingMethodUIData uiData)
        {
            // When _setConfiguartion is true the call is skipped and uiData keeps its current
            // configuration; otherwise the given XML is handed to uiData as is.
            if (_setConfiguartion)
            {
                return;
            }
            uiData.SetConfiguration(configXml);
        }
        /// <summary>
        /// Utility読み込みのためのconfigurationを保持して返す
        /// </summary>
        /// <returns>_configXml;</returns>
        protected string GetConfiguration()
        {
            return _configXml;
        }
        #endregion
        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Any property change other than ErrorText marks the data dirty, so error-display updates
        /// never count as edits; with no subscriber the method returns first and the flag is left
        /// unchanged.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            if (propertyName != "ErrorText")
            {
                _isDirty = true;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region 公開プロパティ
        /// <summary>
        /// Returns true when every stored message is null or empty, including when nothing has been
        /// validated yet.
        /// </summary>
        public bool ValidateError()
        {
            foreach (var value in _errorDict.Values)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 編集状態のContext Menuを設定するためのフラグ
        /// </summary>
        public bool ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// 編集状態になったことを設定
        /// </summary>
        public void SetDirty()
        {
            _isDirty = true;
        }
        /// <summary>
        /// 編集状態を元に戻す
        /// </summary>
        public void ClearDirty()
        {
            _isDirty = false;
        }
        /// <summary>
        /// 未保存の編集があったかを判定する
        /// </summary>
        public bool Dirty
        {
            get { return _isDirty;}
        }
        #region 期待値トレース

        /// <summary>
        /// 期待値トレース数
        /// </summary>
        public int TotalExpectedTraceNumber
        {
            // A null trace list counts as zero traces.
            get
            {
                if (_traceInfoList == null)
                {
                    return 0;
                }
                return _traceInfoList.Count;
            }
        }

        /// <summary>
        /// 期待値トレース情報
        /// </summary>
        public delegate void UpdateExpctedTraceDataDelegate(int traceNumber);

        protected List<IUCExpectedTraceInfo> _traceInfoList;
        /// <summary>
        /// 期待値トレース更新通知
        /// </summary>
        public UpdateExpctedTraceDataDelegate UpdateExpctedTraceData;
        /// <summary>
        /// 期待値トレース更新通知
        /// </summary>
        protected void NotifyUpdateExpectedTraceData(int traceNumber)
        {
            // Does nothing until a handler is assigned to UpdateExpctedTraceData.
            if (UpdateExpctedTraceData != null)
            {
                this.UpdateExpctedTraceData(traceNumber);
            }
        }
        #endregion

        #endregion

        #region エラー処理

        /// <summary>
        /// A null or empty key clears every entry without any notification; a named key that exists
        /// is removed and its own property name is raised, which also marks the data dirty.
        /// </summary>
        protected void ClearErrorDict(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                _errorDict.Clear();
                return;
            }
            if (_errorDict.ContainsKey(key))
            {
                _errorDict.Remove(key);
                NotifyPropertyChanged(key);
            }
        }
        /// <summary>
        /// A missing key gives an empty string rather than throwing.
        /// </summary>
        protected string GetErrorText(string key)
        {
            if(!_errorDict.ContainsKey(key))
            {
                return "";
            }
            else
            {
                return _errorDict[key];
            }
        }
        /// <summary>
        /// Contextマウスオーバーエラーを取得
        /// </summary>
        public virtual string ErrorText
        {
            // Delegates to OnGetErrorText, which returns an empty string here.
            get {
                return OnGetErrorText();
            }
        }

        protected virtual string OnGetErrorText()
        {
            return "";
        }

        /// <summary>
        /// Picks the non-empty entry whose GetErrorIndex is lowest; because the test is &lt;=, a
        /// tie goes to the entry met later in enumeration, so with the base GetErrorIndex returning
        /// 0 for every key the last non-empty entry wins. With no non-empty entry the default pair,
        /// with null key and value, is returned.
        /// </summary>
        protected KeyValuePair<string, string> GetFirstError()
        {
            KeyValuePair<string, string> first = new KeyValuePair<string, string>();
            if (_errorDict.Count == 0)
            {
                return first;
            }
            int i = int.MaxValue;
            foreach (KeyValuePair<string, string> pair in _errorDict)
            {
                if (!string.IsNullOrEmpty(pair.Value))
                {
                    int n = GetErrorIndex(pair.Key);
                    if (n <= i)
                    {
                        i = n;
                        first = pair;
                    }
                }
            }
            return first;
        }
        protected virtual int GetErrorIndex(string p)
        {
            return 0;
        }
        /// <summary>
        /// エラーキーから、そのIndexを返す
        /// </summary>
        protected static int GetIndexNumber(string key, string baseID, int failedValue = int.MaxValue)
        {
            // Returns the number left after removing baseID from key, e.g. key "Row12" with baseID
            // "Row" gives 12, while "Row" alone leaves an empty body and gives failedValue, as
            // does any key without baseID or with a non-numeric remainder.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(baseID))
            {
                return failedValue;
            }
            if (!key.Contains(baseID))
            {
                return failedValue;
            }
            // Replace removes every occurrence of baseID, not only a prefix.
            string keyBody = key.Replace(baseID, "");
            int n = 0;
            if (!int.TryParse(keyBody, out n))
            {
                n = failedValue;
            }
            return n;
        }

        protected void UdpateErrorMessage(string key, string errorMessage)
        {
            // An existing key with an empty message is removed and a non-empty one replaces the
            // text; a new key is only added when the message is non-empty. Each change raises
            // ErrorText, which does not mark the data dirty.
            if (_errorDict.Keys.Contains(key))
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    _errorDict.Remove(key);
                }
                else
                {
                    _errorDict[key] = errorMessage;
                }
                NotifyPropertyChanged("ErrorText");
            }
            else if (!string.IsNullOrEmpty(errorMessage))
            {
                _errorDict[key] = errorMessage;
                NotifyPropertyChanged("ErrorText");
            }
        }

        #endregion


        #region 値チェック
        public string GetDoubleFormat(double? data, int decimalpoint)
        {
            // "F" plus decimalpoint, e.g. 2 formats 3.14159 as "3.14" in the current culture.
            string format = string.Format("F{0}", decimalpoint);
            return data.Value.ToString(format);
        }
        /// <summary>
        /// 入力チェック&値返却
        /// </summary>
        public bool ValidateIntData(string item, string intData, int min, int max, out int? intout)
        {
            // intout stays 0 on failure; success copies the parsed value.
            intout = 0;
            int? data = this.GetIntValue(intData);
            bool isValid = true;
            string errorMessage = null;
            // Accepts min <= value <= max inclusive, e.g. min 1 and max 10 accept "10" and reject
            // "11" and "abc"; the message shows the bounds and a step of 1.
            if ((!data.HasValue || (data.Value < min)) || (max < data.Value))
            {
                isValid = false;
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidRange, min, max, 1);
            }
            else
            {
                intout = data;
            }
            // Null on success, so the entry counts as no error in ValidateError and GetFirstError.
            _errorDict[item] = errorMessage;
            return isValid;
        }

        /// <summary>
        /// 入力チェック&値返却
        /// </summary>
        public bool ValidateDoubleData(string item, string doubleData, double min, double max, int decimalPoint, out double? doubleout)
        {
            doubleout = 0.0;
            double? data = this.GetDoubleValue(doubleData);
            bool isValid = true;
            string errorMessage = null;
            // The parse test comes first, so GetDigit, which throws on empty text, only sees text
            // that already parsed; the input also fails if it has more fractional digits than
            // decimalPoint, e.g. "1.234" with decimalPoint 2, even when it is in range.
            if (!data.HasValue || GetDigit(doubleData, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) > decimalPoint || !ValidateDoubleValue(data.Value, min, max, decimalPoint))
            {
                isValid = false;
                // Builds "{0:f2}" for decimalPoint 2, so min 0.5, max 10 and the step 10^-2 appear
                // as "0.50", "10.00" and "0.01".
                string format = string.Format("{{0:f{0}}}", decimalPoint);
                string delta = string.Format(format, Math.Pow(10, decimalPoint * -1));
                string minString = string.Format(format, min);
                string maxString = string.Format(format, max);
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidRange, minString, maxString, delta);
            }
            else
            {
                doubleout = data;
            }
            _errorDict[item] = errorMessage;
            return isValid;
        }

        /// <summary>
        /// 入力チェック&値返却
        /// </summary>
        public bool ValidateDoubleData(string item, double target, UIKeyDescription<double> description)
        {
            // Turns the value into text rounded to the description's decimals, so it has exactly
            // that many fractional digits and passes the digit check, then validates; the parsed
            // value is discarded.
            string format = string.Format("F{0}", description.DecimalPoint);
            string doubleData = target.ToString(format);
            double? doubleout = 0.0;
            return this.ValidateDoubleData(item, doubleData, description, out doubleout);
            
        }

        /// <summary>
        /// 入力チェック&値返却
        /// </summary>
        public bool ValidateIntData(string item, string intData, UIKeyDescription<int> uikey, out int? intout)
        {
            intout = 0;
            int? data = this.GetIntValue(intData);
            bool isValid = true;
            string errorMessage = null;
            // Same inclusive range test as the min/max overload, with bounds taken from uikey.
            if ((!data.HasValue || (data.Value < uikey.Min)) || (uikey.Max < data.Value))
            {
                isValid = false;
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidRange, uikey.Min, uikey.Max, 1);
            }
            else
            {
                intout = data;
            }
            _errorDict[item] = errorMessage;
            return isValid;
        }

        /// <summary>
        /// 入力チェック&値返却
        /// 0の場合の入力もOKとする
        /// </summary>
        public bool ValidateIntData_ArrowZero(string item, string intData, UIKeyDescription<int> uikey, out int? intout)
        {
            // Exactly "0" is accepted even outside the range and records an empty message; other
            // spellings such as "00" go through the normal check.
            if (intData == "0")
            {
                _errorDict[item] = "";
                intout = 0;
                return true;
            }
            intout = 0;
            int? data = this.GetIntValue(intData);
            bool isValid = true;
            string errorMessage = null;
            if ((!data.HasValue || (data.Value < uikey.Min)) || (uikey.Max < data.Value))
            {
                isValid = false;
                // Builds the lower-bound text "0, " plus Min, e.g. "0, 5" for Min 5, so the
                // message lists zero as an allowed value.
                string min = string.Format("0, {0}", uikey.Min);
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidRange, min, uikey.Max, 1);
            }
            else
            {
                intout = data;
            }
            _errorDict[item] = errorMessage;
            return isValid;
        }

        /// <summary>
        /// 入力チェック&値返却
        /// </summary>
        public bool ValidateDoubleData(string item, string doubleData, UIKeyDescription<double> uikey, out double? doubleout)
        {
            // Unlike the plain min/max overload, failure leaves doubleout at the description's
            // initial value rather than 0.
            doubleout = uikey.Init;
            double? data = this.GetDoubleValue(doubleData);
            bool isValid = true;
            string errorMessage = null;
            if (!data.HasValue || GetDigit(doubleData, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) > uikey.DecimalPoint || !ValidateDoubleValue(data.Value, uikey.Min, uikey.Max, uikey.DecimalPoint))
            {
                isValid = false;
                string format = string.Format("{{0:f{0}}}", uikey.DecimalPoint);
                string delta = string.Format(format, Math.Pow(10, uikey.DecimalPoint * -1));
                string minString = string.Format(format, uikey.Min);
                string maxString = string.Format(format, uikey.Max);
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidRange, minString, maxString, delta);
            }
            else
            {
                doubleout = data;
            }
            _errorDict[item] = errorMessage;
            return isValid;
        }

        /// <summary>
        /// 入力したメソッド値がコントロールで入力できる範囲かどうか判定
        /// </summary>
        private static bool ValidateDoubleValue(double value, double min, double max, int decimalPoint)
        {
            // Allows a margin one decimal finer than the displayed precision, e.g. decimalPoint 2
            // gives 0.001, so 0.4995 against min 0.5 passes (0.5005 >= 0.5) while 0.4985 fails
            // (0.4995 < 0.5); the same margin applies above max.
            double delta = Math.Pow(0.1, (double)(decimalPoint + 1));
            if (((value + delta) < min) || ((max + delta) < value))
            {
                return false;
            }
            return true;
        }

        public bool ValidateTextData(string item, string textData, int len)
        {
            bool isValid = true;
            string errorMessage = null;
            // Only the length is checked; text of exactly len characters is accepted.
            if (len < textData.Length)
            {
                isValid = false;
                errorMessage = string.Format(NamedStrings.ErrorMessage_InvalidStringLength, len);
            }
            _errorDict[item] = errorMessage;
            return isValid;
        }
        /// <summary>
        /// 文字列から整数値を取得
        /// </summary>
        private int? GetIntValue(string data)
        {
            // Parses with the current culture; null marks unparsable text such as an empty string.
            int? nullable2;
            int? nullable = null;
            int parsed = 0;
            if (!int.TryParse(data, out parsed))
            {
                nullable2 = null;
                return nullable2;
            }
            nullable = parsed;
            nullable2 = nullable;
            return nullable2;
        }
        /// <summary>
        /// 文字列から小数値を取得
        /// </summary>
        private double? GetDoubleValue(string data)
        {
            // Same, for doubles.
            double? nullable2;
            double? nullable = null;
            double parsed = 0.0;
            if (!double.TryParse(data, out parsed))
            {
                nullable2 = null;
                return nullable2;
            }
            nullable = parsed;
            nullable2 = nullable;
            return nullable2;
        }

        /// <summary>
        /// 参照文字列の小数部分の長さを取得
        /// </summary>
        private static int GetDigit(string valueText, string numberDecimalSeparetor)
        {
            // Splits on the culture's decimal separator and returns the length after it, e.g.
            // "12.345" with "." gives 3 and "12" gives 0; empty text or more than one separator
            // throws ArgumentException.
            int digits = 0;
            if (!string.IsNullOrEmpty(valueText))
            {
                string[] strArray = valueText.Split(new string[] { numberDecimalSeparetor }, StringSplitOptions.None);
                if (strArray.Length == 2)
                {
                    return strArray[1].Length;
                }
                if (strArray.Length == 1)
                {
                    digits = 0;
                }
                else
                {
                    throw new ArgumentException("not corrected double text.");
                }
            }
            else
            {
                throw new ArgumentException("not corrected double text.");
            }
            return digits;
        }
        #endregion
        #region コントール値プロパティ ヘルパー
        /// <summary>
        /// UtilityのPropertyValueを取得 IntValueを使用
        /// </summary>
        public static void GetLimit(IUCKeyIdentification value, ref UIKeyDescription<int> uikey)
        {

            // Each capability interface is tested separately; properties whose interface value
            // does not implement are left as they were in uikey, and Init is only set when the
            // default value is an int value.
            if (value is IUCKeyIdentificationLimitInt)
            {
                uikey.Min = ((IUCKeyIdentificationLimitInt)value).MinValue;
                uikey.Max = ((IUCKeyIdentificationLimitInt)value).MaxValue;
            }
            if (value is IUCKeyIdentificationDefault)
            {

                IUCKeyValue keydata = ((IUCKeyIdentificationDefault)value).CreateDefaultValue();
                if (keydata is IUCKeyValueInt)
                {
                    uikey.Init = ((IUCKeyValueInt)keydata).Value;
                }
            }
            if (value is IUCKeyIdentificationUnit)
            {

                IUCKeyIdentificationUnit unit = value as IUCKeyIdentificationUnit;
                uikey.Unit = unit.Unit;
            }
        }
        /// <summary>
        /// UtilityのPropertyValueを取得 DoubleValueを使用
        /// </summary>
        public static void GetLimit(IUCKeyIdentification value, ref UIKeyDescription<double> uikey)
        {

            // Same as the int version, plus DecimalPoint taken from the formatting interface when
            // present.
            if (value is IUCKeyIdentificationLimitDouble)
            {
                uikey.Min = ((IUCKeyIdentificationLimitDouble)value).MinValue;
                uikey.Max = ((IUCKeyIdentificationLimitDouble)value).MaxValue;
            }
            if (value is IUCKeyIdentificationDefault)
            {

                IUCKeyValue keydata = ((IUCKeyIdentificationDefault)value).CreateDefaultValue();
                if (keydata is IUCKeyValueDouble)
                {
                    uikey.Init = ((IUCKeyValueDouble)keydata).Value;
                }
            }
            if (value is IUCKeyIdentificationFormattingDouble)
            {
                uikey.DecimalPoint = ((IUCKeyIdentificationFormattingDouble)value).DecimalPlaces;
            }
            if (value is IUCKeyIdentificationUnit)
            {

                IUCKeyIdentificationUnit unit = value as IUCKeyIdentificationUnit;
                uikey.Unit = unit.Unit;
            }
        }

        public static int GetInitialValue(UIKeyDescription<int> uikey, int defaultValue)
        {
            // A missing description falls back to defaultValue.
            if (uikey == null)
            {
                return defaultValue;
            }
            return uikey.Init;
        }

        #endregion

        #region IUCConnectionInfo

        public static void CopyConnectionInfo(IUCConnectionInfo copyBase, IUCConnectionInfo src)
        {
            // Nothing is copied when either side is null; otherwise the five connection properties
            // are copied from src onto copyBase.
            if (copyBase == null || src == null)
            {
                return;
            }
            copyBase.Address = src.Address;
            copyBase.Details = src.Details;
            copyBase.SharedPort = src.SharedPort;
            copyBase.SubAddress = src.SubAddress;
            copyBase.Type = src.Type;
        }
        #endregion

        #region 内部動作
        protected string AddSectionName(string errorMessage, string sectionName)
        {
            return MethodUIProcedureBase.AddSectionName(errorMessage, sectionName);
        }

        #endregion


    }

}
