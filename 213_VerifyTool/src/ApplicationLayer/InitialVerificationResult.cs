/*
 * Holds the outcome of an initial verification: a list of per-file results, a separate list of NG
 * answer-file strings, and one overall pass flag that stays false until SetResult is called.
 */
using System.Collections.Generic;
using System.Text;

namespace VerifyTool.ApplicationLayer
{
    public class InitialVerificationResult
    {
        private List<VerifyTool.DomainLayer.FileResultData> _resultDataCollection = new List<DomainLayer.FileResultData>();
        private List<string> _ngAnswerFileList = new List<string>();
        private bool _isOk;

        public void AddNGAnswerFileList(string listString)
        {
            _ngAnswerFileList.Add(listString);
        }

        /// <summary>
        /// Joins the NG entries with a line terminator after each one; with no entries it returns
        /// an empty string.
        /// </summary>
        public string GetNGAnswerFileList()
        {
            StringBuilder listBuilder = new StringBuilder();
            _ngAnswerFileList.ForEach(one_list =>
                {
                    listBuilder.AppendLine(one_list);
                });
            return listBuilder.ToString();
        }

        public void Add(VerifyTool.DomainLayer.FileResultData oneResult)
        {
            _resultDataCollection.Add(oneResult);
        }

        public void SetResult(bool isOK)
        {
            _isOk = isOK;
        }

        public bool GetResult()
        {
            return _isOk;
        }

        public List<VerifyTool.DomainLayer.FileResultData> GetFileResults()
        {
            // Returns the internal list itself, so changes made by a caller show up in this
            // object.
            return _resultDataCollection;
        }
    }
}
