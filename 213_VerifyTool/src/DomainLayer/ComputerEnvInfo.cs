/*
 * Builds the computer-information report entry. User name and machine name are always included. OS
 * name (with edition and x64/x86) and OS version are added only when appSettings "OutputOSVersion"
 * equals "true", compared case-sensitively, so "True" or a missing key leaves them out.
 */
using System;
using System.Configuration;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    public class ComputerEnvInfo
    {
        /// <summary>
        /// GetReportEntry method
        /// </summary>
        /// <returns>ReportEntry</returns>
        public ReportEntry GetReportEntry()
        {
            ReportEntry reportEntry = new ReportEntry(ReportEntry.DataType.ComputerInformation, Resource.ReportItem.ComputerInformation);

            reportEntry.AddItem(ReportValueID.User, new ReportValue(Environment.UserName, string.Empty));
            reportEntry.AddItem(ReportValueID.ComputerName, new ReportValue(Environment.MachineName, string.Empty));

            // appSettings設定の"OutputOSVersion"に"true"を設定した場合のみ以降の処理に進む
            if (ConfigurationManager.AppSettings["OutputOSVersion"] != "true")
            {
                return reportEntry;
            }

            // All OS details come from OSInfomationService; the architecture label is chosen by
            // its Is64bit result.
            OSInfomationService osInfoService = new OSInfomationService();
            // プロセッサアーキテクチャの取得
            string arch = osInfoService.Is64bit() ? Resource.UnitResource.X64 : Resource.UnitResource.X86;
            // OS名の取得
            string scanedOsName = osInfoService.GetOSName() + " " + osInfoService.GetOSEdition() + " "+ arch;
            // バージョンの取得
            string osVer = osInfoService.GetOSVersion();
            // When a service-pack string exists, it is appended in parentheses. Example: version V
            // and service pack S give "V (S)".
            if (!string.IsNullOrEmpty(osInfoService.GetSpVersion()))
            {
                osVer = osVer + " (" + osInfoService.GetSpVersion() + ")";
            }

            reportEntry.AddItem(ReportValueID.OSName, new ReportValue( scanedOsName, string.Empty));
            reportEntry.AddItem(ReportValueID.OSVer , new ReportValue(osVer, string.Empty));
            
            return reportEntry;
        }
    }
}
