/*
 * Builds a ResultReport from a list of FileResults; every report from this factory gets the same
 * ComputerEnvInfo instance, created along with the factory.
 */
using System.Collections.Generic;

namespace VerifyTool.DomainLayer
{
    public class ResultReportFactory
    {
        private ComputerEnvInfo _computerEnvInfo = new ComputerEnvInfo();

        public ResultReportFactory()
        {
        }

        public ResultReport CreateResultReport(List<FileResults> allResults)
        {
            ResultReport resultReport = new ResultReport();
            resultReport.SetConputerEnvinfo(_computerEnvInfo);

            foreach (FileResults one_result in allResults)
            {
                // The returned product information is discarded; results are added in list order.
                one_result.GetProductInfo();
                resultReport.AddFileResults(one_result);
            }

            return resultReport;
        }
    }

}
