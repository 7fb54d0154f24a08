/*
 * Prepares one Verify per AnswerData, grouped by each table's product information path, and runs
 * them to produce one FileResults per product.
 */
using System.Collections.Generic;

namespace VerifyTool.DomainLayer
{
    public class VerifyCue
    {
        private Dictionary<string, List<Verify>> _verifyList = new Dictionary<string, List<Verify>>();

        public VerifyCue(List<AnswerDataTable> answerTableList)
        {
            foreach (AnswerDataTable one_answerTable in answerTableList)
            {
                // Dictionary.Add throws ArgumentException if two tables share the same product
                // information path.
                _verifyList.Add(one_answerTable.GetProductInfoFullPath(), new List<Verify>());
                foreach (AnswerData answerData in one_answerTable.GetAnswerDataList())
                {
                    Verify verify = new Verify(answerData);
                    _verifyList[one_answerTable.GetProductInfoFullPath()].Add(verify);
                }
            }
        }

        public List<FileResults> Execute()
        {
            List<FileResults> results = new List<FileResults>();

            foreach ( KeyValuePair<string, List<Verify>> value in _verifyList)
            {
                FileResults resultForOneProduct = new FileResults(value.Key);
                foreach( Verify verify in value.Value)
                {
                    // Verifies run one after another; an exception from any one of them stops the
                    // whole run.
                    FileResultData verifyResult = verify.Execute();
                    resultForOneProduct.Add(verifyResult);
                }
                // SetFinished runs only after every file of the product has been verified.
                resultForOneProduct.SetFinished();
                results.Add(resultForOneProduct);
            }
            return results;
        }
    }
}
