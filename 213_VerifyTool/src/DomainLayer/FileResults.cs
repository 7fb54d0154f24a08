/*
 * Gathers FileResultData entries for one product, whose info is loaded from a product-info file in
 * the constructor. Entries are added until SetFinished records the finish time and freezes the
 * list. GetTotalResult and GetProductReport throw ErrorException before that point, while
 * GetFileReports and GetFinishedDate do not check the finished state.
 */
using System;
using System.Collections.Generic;
using VerifyTool.InfrastructureLayer;
using VerifyTool.Resource;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// FileResults class
    /// </summary>
    public class FileResults
    {
        private DateTime _finishDate;
        private ProductInfo _productInfo;
        private bool _finish;

        /// <summary>
        /// GetProductInfo method
        /// </summary>
        /// <returns>product info</returns>
        public ProductInfo GetProductInfo()
        {
            return _productInfo;
        }
        
        /// <summary>
        /// Insertion-ordered results, reported in the same order.
        /// </summary>
        private List<FileResultData> _resultDataList = new List<FileResultData>();

        /// <summary>
        /// constructer
        /// </summary>
        /// <param name="productInfoFullPath">productinfo file full path</param>
        public FileResults(string productInfoFullPath)
        {
            ProductInfoRepository repository = new ProductInfoRepository(productInfoFullPath);
            // If the repository throws, construction fails and no FileResults exists.
            _productInfo = repository.Get();            
        }

        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="data">FileResultData</param>
        public void Add( FileResultData data )
        {
            // After SetFinished, additions are silently dropped.
            if (_finish)
            {
                return;
            }

            _resultDataList.Add(data);
        }
        
        /// <summary>
        /// SetFinished method
        /// </summary>
        public void SetFinished()
        {
            // DateTime.Now is already local, so ToLocalTime leaves it unchanged.
            _finishDate = DateTime.Now.ToLocalTime();
            _finish = true;
        }

        /// <summary>
        /// GetTotalResult method
        /// </summary>
        /// <returns>result</returns>
        public bool GetTotalResult()
        {
            if (!_finish)
            {
                throw new ErrorException(MessageResources.ErrorMsg_NotExecuted);
            }

            // Stops at the first failing entry. An empty list counts as passed.
            foreach (FileResultData data in _resultDataList)
            {
                if (!data.GetResult())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// GetProductReport method
        /// </summary>
        /// <returns>ReportEntry</returns>
        public ReportEntry GetProductReport()
        {
            if (!_finish)
            {
                throw new ErrorException( MessageResources.ErrorMsg_NotExecuted );
            }

            ReportEntry reportEntry = new ReportEntry(ReportEntry.DataType.ProductResult, Resource.ReportItem.ProductResult + " (" + _productInfo.ProductName + ")");
            // The overall text is only Passed or Failed; warning-mode files have already counted
            // as passing here.
            string totalVerificationResult = (this.GetTotalResult()) ? UnitResource.Passed : UnitResource.Failed ;
            reportEntry.AddItem(ReportValueID.ProductResult_Result, new ReportValue(totalVerificationResult, ""));

            // ツールにより検証されたファイル全体のうちで検査NGのファイルの総数の出力
            List<FileResultData> failedResults = _resultDataList.FindAll(result => !result.GetResult());
            // Uses the same per-file GetResult as the total, so warning-mode files are not
            // counted.
            reportEntry.AddItem(ReportValueID.ProductResult_NFailed, new ReportValue(failedResults.Count.ToString(), String.Empty));

            // 検査NGと判断（≠当該ファイルが改ざんされていると判断）された場合のみ）当該ファイルの一覧の出力
            for ( int i = 0; i < failedResults.Count; i++)
            {
                // Item ids are made unique with a zero-based suffix. Example: two failures get ids
                // ending " No0" and " No1".
                reportEntry.AddItem(ReportValueID.ProductResult_FailedFileName + " No" + i.ToString(), new ReportValue(failedResults[i].GetFileName(), String.Empty));
            }

            return reportEntry;
        }

        /// <summary>
        /// GetFileReports method
        /// </summary>
        /// <returns>ReportEntry</returns>
        public List<ReportEntry> GetFileReports()
        {
            List<ReportEntry> allFileReports = new List<ReportEntry>();

            foreach (FileResultData data in _resultDataList)
            {
                // Each file entry also gets the product name, so the entries can be read apart
                // from this product's report.
                ReportEntry reportEntry =  data.GetReportEntry();
                reportEntry.AddItem(ReportValueID.ProductName, new ReportValue(_productInfo.ProductName, String.Empty));

                allFileReports.Add(reportEntry);
            }
            return allFileReports;
        }

        /// <summary>
        /// Returns default(DateTime) until SetFinished runs.
        /// </summary>
        public DateTime GetFinishedDate()
        {
            return _finishDate;
        }
    }
}
