/*
 * Collects FileResults for several products plus one ComputerEnvInfo and turns them into an
 * ordered list of ReportEntry sections. The overall pass flag and the report time are derived from
 * the product results: every product must pass, and the time is the latest finish date.
 * SetConputerEnvinfo must be called before GetReportEntries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VerifyTool.Resource;

namespace VerifyTool.DomainLayer
{
    public class ResultReport
    {
        private List<FileResults> _fileResults = new List<FileResults>();
        private ComputerEnvInfo _computerEnvInfo;

        public ResultReport()
        {
        }

        public void AddFileResults(FileResults results)
        {
            _fileResults.Add(results);
        }

        public void SetConputerEnvinfo(ComputerEnvInfo computerEnvInfo)
        {
            _computerEnvInfo = computerEnvInfo;
        }

        /// <summary>
        /// Order matters to TextExport. First comes verification info with the date and the merged
        /// computer items, then the overall result. Each product then adds its product information,
        /// its product result and its file entries.
        /// </summary>
        public List<ReportEntry> GetReportEntries()
        {
            List<ReportEntry> report = new List<ReportEntry>();

            ReportEntry verifyInfo = new ReportEntry(ReportEntry.DataType.VerifyInformation,ReportItem.VerifyInformation);
            TimeZoneInfo localTimeZone = TimeZoneInfo.Local;
            // The date is the latest finish time formatted with the current culture's ToString,
            // with the local time zone's display name as its unit.
            verifyInfo.AddItem(ReportValueID.Date, new ReportValue(GetTotalEndTime().ToString(), localTimeZone.DisplayName));
            ReportEntry computerSummary = _computerEnvInfo.GetReportEntry();
            foreach (string key in computerSummary.GetDataKeys())
            {
                // Computer items are copied into the same section; a computer key equal to the
                // date key would overwrite the date.
                verifyInfo.AddItem(key, computerSummary.GetValue(key));
            }
            report.Add(verifyInfo);

            ReportEntry overallResults = new ReportEntry(ReportEntry.DataType.OverallResult, ReportItem.OverallResult);
            overallResults.AddItem(ReportValueID.OverallResult, new ReportValue(GetTotalResultString(), string.Empty));
            report.Add(overallResults);

            foreach (FileResults res in _fileResults)
            {
                ProductInfo product = res.GetProductInfo();
                report.Add(product.GetReportEntry());
                report.Add(res.GetProductReport());
                foreach (ReportEntry entry in res.GetFileReports())
                {
                    report.Add(entry);
                }
            }
            return report;
        }

        /// <summary>
        /// With no results this returns true.
        /// </summary>
        public bool GetTotalResult()
        {
            foreach (FileResults one_result in _fileResults)
            {
                if (!one_result.GetTotalResult())
                {
                    return false;
                }
            }
            return true;
        }

        private string GetTotalResultString()
        {
            if (!GetTotalResult())
            {
                return UnitResource.Failed;
            }
            else
            {
                return UnitResource.Passed;
            }
        }

        public string GetVerifyID()
        {
            StringBuilder fileNameBuilder = new StringBuilder();

            DateTime endTime = GetTotalEndTime();
            endTime = endTime.ToLocalTime();
            string dateStr = endTime.ToString();

            // Separators '.', '/' and ':' become '-', and then spaces become '_', giving text
            // usable in a file name; the exact form follows the current culture's date format.
            Regex separatorRegex = new Regex(@"\.|/|:");
            string dashedDate = separatorRegex.Replace(dateStr, "-");
            Regex spaceRegex = new Regex(@" ");
            string fileSafeDate = spaceRegex.Replace(dashedDate, "_");

            fileNameBuilder.Append(fileSafeDate);

            return fileNameBuilder.ToString();
        }

        public DateTime GetTotalEndTime()
        {
            DateTime dateTime = DateTime.MinValue;
            // With no results this locally converted minimum value is returned; otherwise the
            // latest finish date wins.
            dateTime = dateTime.ToLocalTime();

            foreach (FileResults one_result in _fileResults)
            {
                DateTime date = one_result.GetFinishedDate();
                if (dateTime < date)
                {
                    dateTime = date;
                }
            }
            return dateTime;
        }
    }
}
