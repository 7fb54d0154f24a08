/*
 * Builds and parses injector ID strings made of the device ID, an underscore, "Line" and a line
 * number, and forms a display name from the device name and line. The integer constructor takes
 * its inputs as given and marks the ID valid. The string constructor checks the text against the
 * given device ID and sets the valid flag from that check. SEPARATOR and LINE_INDEX are shared by
 * parsing and ToIDString, so an ID built for a device ID without an underscore parses back to the
 * same line number.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// HSSインジェクタID
    /// </summary>
    public class HSSInjectorID
    {
        #region メンバ変数
        /// <summary>
        /// Stays false unless a constructor reaches its success path; the string constructor leaves
        /// it false whenever a check fails.
        /// </summary>
        private bool _isValid = false;
        private readonly char SEPARATOR = '_';
        private readonly string LINE_INDEX = "Line";
        private int _lineNo = 1;
        private string _deviceID = "CalvetixHSS";
        private string _deviceName = "Calvetix HSS";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="deviceName"></param>
        /// <param name="lineNo"></param>
        public HSSInjectorID(string deviceID, string deviceName, int lineNo)
        {
            this._deviceID = deviceID;
            this._deviceName = deviceName;
            this._lineNo = lineNo;
            this._isValid = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="deviceName"></param>
        /// <param name="idString"></param>
        public HSSInjectorID(string deviceID, string deviceName, string idString)
        {
            this._deviceID = deviceID;
            this._deviceName = deviceName;
            
            // Example with deviceID "CalvetixHSS": "CalvetixHSS_Line2" splits into "CalvetixHSS"
            // and "Line2" and passes the checks below. "CalvetixHSS_Line" fails the length check,
            // because "Line" alone is 4 characters and at least one more must follow.
            // "Other_Line2" fails the device comparison.
            var injectorIDArray = idString.Split(this.SEPARATOR);

            // injectorIDArray[0]はデバイスID
            // injectorIDArray[1]はラインID
            // それ以外に要素があったらNG。
            if (injectorIDArray == null || injectorIDArray.Count() < 2 || injectorIDArray[1].Length < 5 || 
                !injectorIDArray[1].StartsWith(this.LINE_INDEX) || injectorIDArray[0] != this._deviceID)
            {
                // On these early exits _lineNo keeps its field default of 1.
                this._isValid = false;
                return;
            }

            // 最初の"Line"という文字列を除いてint.TryParseを試みる
            var LineNoString = injectorIDArray[1].Substring(this.LINE_INDEX.Length);

            // 結果が"Line"に続く数字だったら、その数字を_lineNoにセットして終わる。
            if (false == int.TryParse(LineNoString, out this._lineNo))
            {
                // A failed TryParse has already written 0 to _lineNo, so an ID such as
                // "CalvetixHSS_LineX" leaves line number 0 along with the invalid flag.
                this._isValid = false;
                return;
            }

            this._isValid = true;
        }

        /// <summary>
        /// インジェクタIDの文字列を組むメソッド
        /// </summary>
        /// <returns></returns>
        public string ToIDString()
        {
            var lineIndex = this._lineNo.ToString();

            var sb = new StringBuilder();
            sb.Append(this._deviceID);
            sb.Append(this.SEPARATOR);
            sb.Append(this.LINE_INDEX);
            sb.Append(lineIndex);

            return sb.ToString();
        }

        /// <summary>
        /// 行番号取得メソッド
        /// </summary>
        /// <returns></returns>
        public int GetLineNo()
        {
            return this._lineNo;
        }

        /// <summary>
        /// 有効性チェックメソッド
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            return this._isValid;
        }

        /// <summary>
        /// インジェクタ名取得メソッド
        /// </summary>
        /// <returns></returns>
        public string GetInjectorName()
        {
            // The device name is format argument 0 and the line number is argument 1.
            return string.Format(Resource.LineNameFormat, this._deviceName, this._lineNo);
        }
    }
}
