/*
 * Builds an InitialVerificationResult for one answer-data file path by loading an
 * AnswerDataRepository and running its table verification. VerifyAnswerData stops there and copies
 * the table-level FileResultData and the combined flag into the result. VerifyFiles also runs a
 * Verify for every AnswerData in every loaded table. It appends each per-file result after the
 * table results, and any failing file turns the overall flag false. In both methods Load must run
 * before VerifyAllAnswerTable and GetDataList, and SetResult is called last, after every result
 * has been added.
 */
using System.Collections.Generic;
using VerifyTool.DomainLayer;

namespace VerifyTool.ApplicationLayer
{
    public class InitialVerification
    {
        public InitialVerificationResult VerifyAnswerData(string answerInfoFilePath)
        {
            InitialVerificationResult result = new InitialVerificationResult();

            AnswerDataRepository answerInfoRepository = new AnswerDataRepository(answerInfoFilePath);

            answerInfoRepository.Load();

            AnswerDataVerifyResultCollection resultCollection = answerInfoRepository.VerifyAllAnswerTable();

            bool res = resultCollection.GetTotalResult();
                        
            resultCollection.GetTableFileResultDataCollection().ForEach(one_result =>
                {
                    result.Add(one_result);                  
                });

            result.SetResult(res);
            return result;

        }

        public InitialVerificationResult VerifyFiles(string answerInfoFilePath)
        {
            InitialVerificationResult result = new InitialVerificationResult();

            AnswerDataRepository answerInfoRepository = new AnswerDataRepository(answerInfoFilePath);

            answerInfoRepository.Load();

            AnswerDataVerifyResultCollection resultCollection = answerInfoRepository.VerifyAllAnswerTable();

            bool res = resultCollection.GetTotalResult();
            List<FileResultData> fileResults = resultCollection.GetTableFileResultDataCollection();

            foreach (AnswerDataTable answerTable in answerInfoRepository.GetDataList())
            {
                foreach (AnswerData answerData in answerTable.GetAnswerDataList())
                {
                    Verify verify = new Verify(answerData);
                    FileResultData oneResult = verify.Execute();
                    fileResults.Add(oneResult);
                    // Once res is false it stays false: a passing table check followed by one
                    // failing file gives false.
                    res = (oneResult.GetResult()) ? res : false;
                }
            }

            fileResults.ForEach(one_result =>
                {
                    result.Add(one_result);
                });

            result.SetResult(res);
            return result;
        }


    }
}
