/*
 * Holds the result of verifying one answer table: the product name, one pass flag combining the
 * read, signature and product-info checks, and a FileResultData for the table file used in
 * reports.
 */
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    public class AnswerDataVerifyResult
    {
        private string _productName;
        private bool _result;
        private FileResultData _resultTableFile;

        public AnswerDataVerifyResult(string productName, bool fileReadResult, bool rsa_result, bool productInfo_result, BinaryFile binaryFile)
        {
            _productName = productName;
            // All three checks must pass. Example: read true, signature true, product-info false
            // gives false. The product-info outcome is not passed to the file result, so that
            // entry can still show Passed.
            _result = fileReadResult && rsa_result && productInfo_result;
            _resultTableFile = new FileResultData(binaryFile);
            // The size slot carries the read outcome and the hash slot carries the signature
            // outcome. With warning mode off, a failure is shown as Failed, not Warning.
            _resultTableFile.SetFileSizeResult(fileReadResult);
            _resultTableFile.SetHashResult(rsa_result);
            _resultTableFile.SetShowWarningIfCheckFailed(false);
        }

        /// <summary>
        /// product name
        /// </summary>
        /// <returns>product name</returns>
        public string GetProductName()
        {
            return _productName;
        }
  
        /// <summary>
        /// result
        /// </summary>
        /// <returns>result</returns>
        public bool GetResult()
        {
            return _result;
        }
        
        public FileResultData GetTableFileResultData()
        {
            return _resultTableFile;
        }
    }
}
