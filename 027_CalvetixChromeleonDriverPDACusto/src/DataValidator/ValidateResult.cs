using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// Validate処理結果. Each entry is a DDK property ID and a message format whose {0} is
    /// that property's symbol path.
    /// </summary>
    public class ValidateResult
    {
        private List<string> _ddkID = new List<string>();
        private List<string> _errorMessageFormat = new List<string>();

        /// <summary>
        /// OK result: one entry with an empty format.
        /// </summary>
        public ValidateResult() : this("", "") { }

        public ValidateResult(string ddkID, string errorMessageFormat)
        {
            _ddkID.Add(ddkID);
            _errorMessageFormat.Add(errorMessageFormat);
        }

        /// <summary>
        /// ErrorMessageに付加する、DDKプロパティIDリスト.
        /// </summary>
        public List<string> DDKPropertyIDs
        {
            get { return _ddkID; }
        }

        /// <summary>
        /// エラー結果を追加する
        /// </summary>
        public void AddErrorMessage(string ddkID, string errorMessageFormat)
        {
            _ddkID.Add(ddkID);
            _errorMessageFormat.Add(errorMessageFormat);
        }

        /// <summary>
        /// OK判定 (the first entry decides)
        /// </summary>
        public bool IsOK()
        {
            return string.IsNullOrEmpty(_errorMessageFormat[0]);
        }

        /// <summary>
        /// エラーメッセージを取得. Path i fills entry i; a shorter path list reuses its last path.
        /// </summary>
        public List<string> GetErrorMessageList(List<string> ddkSymbolPathList)
        {
            string ddkSymbolPath = "";
            var retErrorMessageList = new List<string>();
            for ( int i = 0; i < _errorMessageFormat.Count; i++ )
            {
                if ( i < ddkSymbolPathList.Count )
                {
                    ddkSymbolPath = ddkSymbolPathList[i];
                }
                retErrorMessageList.Add(string.Format(_errorMessageFormat[i], ddkSymbolPath));
            }
            return retErrorMessageList;
        }
    }
}
