/*
 * Collects per-table verification results and reduces them to one overall pass flag or a list of
 * table-file result data. After SetReadOnly, Add silently ignores new results, but reading still
 * works.
 */
using System.Collections.Generic;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// ResultCollection class
    /// </summary>
    public class AnswerDataVerifyResultCollection
    {
        List<AnswerDataVerifyResult> _anserDataVerifyResultCollection = new List<AnswerDataVerifyResult>();
        /// <summary>
        /// Once set there is no way to clear it.
        /// </summary>
        private bool _readonly;

        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="result">result</param>
        public void Add(AnswerDataVerifyResult result)
        {
            if (_readonly)
            {
                return;
            }

            _anserDataVerifyResultCollection.Add(result);
        }

        public void SetReadOnly()
        {
            _readonly = true;
        }
         
        /// <summary>
        /// GetTotalResult method
        /// </summary>
        /// <returns>TotalResult</returns>
        public bool GetTotalResult()
        {
            // True only when no stored result failed, so an empty collection counts as passed.
            return !_anserDataVerifyResultCollection.Exists( result => !result.GetResult() );
        }

        public List<FileResultData> GetTableFileResultDataCollection()
        {
            List<FileResultData> tableFileResultCollecion = new List<FileResultData>();

            // The list keeps the order in which results were added.
            _anserDataVerifyResultCollection.ForEach(one_result => tableFileResultCollecion.Add(one_result.GetTableFileResultData()));

            return tableFileResultCollecion;
        }
    }
}
