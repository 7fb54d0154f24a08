namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// Keys of the report values; the export prints them as labels and column headings.
    /// </summary>
    public static class ReportValueID
    {
        public const string Date = "Date";
        public const string User = "User";
        public const string ComputerName = "Computer Name";
        public const string OSName = "OS";
        public const string OSVer = "OS Version";
        public const string OverallResult = "Overall Result";
        public const string ProductName = "Product Name";
        public const string ProductVer = "Product Version";
        public const string ProductResult_Result = "Product Result";
        public const string ProductResult_NFailed = "Number of NG Files";
        /// <summary>
        /// Failed-file keys start with this text, and no other product result key holds it.
        /// </summary>
        public const string ProductResult_FailedFileName = "Failed File";
        public const string FileResult_FileName = "File Name";
        public const string FileResult_FileSize = "Size";
        public const string FileResult_FileVer = "Version";
        public const string FileResult_LastUpdate = "Last Update";
        public const string FileResult_FolderPath = "Folder";
        public const string FileResult_CheckResult = "Result";
    }
}
