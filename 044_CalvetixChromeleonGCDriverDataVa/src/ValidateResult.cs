/*
 * Holds one or more validation entries as three parallel lists (DDK ID, message format and initial
 * flag), which every constructor and method keeps in step. An empty message format means OK. Only
 * the first entry decides IsOK, and it also backs the single-value properties. Messages are
 * produced later by filling each format's {0} with a symbol path.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// Validate処理結果
    /// </summary>
    public class ValidateResult
    {
        /// <summary>
        /// ErrorMessageに付加する、DDKプロパティID.
        /// </summary>
        public string DDKPropertyID
        {
            get{
                // Reads the first entry, so at least one entry must exist; after ClearErrorMessage
                // this index fails.
                return _ddkID[0];
            }
        }

        public bool IsInitial
        {
            get
            {
                return _isInitialList[0];
            }
        }

        /// <summary>
        /// ErrorMessageに付加する、DDKプロパティIDリスト.
        /// </summary>
        public List<string> DDKPropertyIDs
        {
            get
            {
                return _ddkID;
            }
        }

        /// <summary>
        /// UC初期値としての登録が許されるものはtrue
        /// </summary>
        public List<bool> IsInitialFlags
        {
            get
            {
                return _isInitialList;
            }
        }
        #region メンバ
        private List<string> _ddkID = new List<string>();
        private List<string> _errorMessageFormat = new List<string>();
        private List<bool> _isInitialList = new List<bool>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Builds a single OK entry: empty ID, empty format and a false flag.
        /// </summary>
        public ValidateResult() : this("", "", false) { }

        public ValidateResult(string ddkID, string errorMessageFormat, bool isInitial)
        {
            _ddkID.Add(ddkID);
            _errorMessageFormat.Add(errorMessageFormat);
            _isInitialList.Add(isInitial);
        }
        #endregion

        #region 独自実装
        /// <summary>
        /// エラー結果を追加する
        /// </summary>
        /// <param name="ddkID"></param>
        /// <param name="errorMessageFormat"></param>
        /// <param name="isInitial"></param>
        public void AddErrorMessage(string ddkID, string errorMessageFormat, bool isInitial)
        {
            // Appends after existing entries. IsOK still looks only at the first entry, so adding
            // to a result that starts with an OK entry leaves it OK.
            _ddkID.Add(ddkID);
            _errorMessageFormat.Add(errorMessageFormat);
            _isInitialList.Add(isInitial);
        }

        /// <summary>
        /// エラー結果を削除する
        /// </summary>
        /// <remarks>
        /// 行単位で結果を残す必要が出たため、エラー結果がない行の場合に削除する
        /// </remarks>
        public void ClearErrorMessage()
        {
            // All three lists are cleared together; IsOK then returns true and GetErrorMessageList
            // returns an empty list.
            _ddkID.Clear();
            _errorMessageFormat.Clear();
            _isInitialList.Clear();
        }

        /// <summary>
        /// OK判定
        /// </summary>
        /// <returns>true:OK, false:NG</returns>
        public bool IsOK()
        {
            // エラー結果は最初の結果を参照
            if( _errorMessageFormat.Count == 0)
            {
                return true;
            }
            return string.IsNullOrEmpty(_errorMessageFormat[0]);
        }

        /// <summary>
        /// エラーメッセージを取得
        /// </summary>
        /// <param name="ddkSymbolPathList"></param>
        /// <returns></returns>
        public List<string> GetErrorMessageList(List<string> ddkSymbolPathList)
        {
            // エラー結果がない場合は空リストを返す
            if (_errorMessageFormat.Count == 0)
            {
                return new List<string>();
            }

            // Paths pair with formats by index. With fewer paths than formats, the last path seen
            // is reused, and with no paths the empty string fills {0}. For example, three formats
            // and two paths give the second path to the third message.
            string ddkSymbolPath = "";
            var retErrorMessageList = new List<string>();
            for ( int i = 0; i < _errorMessageFormat.Count; i++)
            {
                if ( i < ddkSymbolPathList.Count)
                {
                    ddkSymbolPath = ddkSymbolPathList[i];
                }
                retErrorMessageList.Add( string.Format( _errorMessageFormat[i], ddkSymbolPath));
            }
            return retErrorMessageList;
        }

        #endregion
    }
}
