/*
 * Reads a file's name, version, size, last-update time and folder from a BinaryFile when
 * constructed; callers then set the size-check and hash-check results. These produce a pass flag
 * and a report entry. In warning mode GetResult always returns true, while the report still shows
 * the Warning text instead of Passed when a check failed.
 */
using System;
using System.IO;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// FileResultData 
    /// </summary>
    public class FileResultData
    {
        /// <summary>
        /// _priKey is the plain file name used in the report title; _fileName may carry the Missing
        /// suffix.
        /// </summary>
        private string _priKey;
        private string _fileName;
        private string _version;
        private long _fileSize;
        private DateTime _lastUpdate;
        private bool _isSizeOK;
        private bool _isHashOK;
        private readonly string STRING_SPACE = "  ";
        private bool _showWarningIfCheckFailed;
        /// <summary>
        /// Stays "Failed" until SetShowWarningIfCheckFailed changes it.
        /// </summary>
        private string _checkNGDisplayString = Resource.UnitResource.Failed;
        private string _fileFolderPath;
        private bool _isMissing = false;

        public FileResultData(BinaryFile file)
        {
            // A null file is reported as a fatal error, not a NullReferenceException.
            if (file == null)
            {
                throw new ErrorException(MessageResources.ErrorMsg_FatalError);
            }

            _priKey = file.GetFileName();
            // A file counts as missing when GetBinary returns null.
            _isMissing = file.GetBinary() == null;
            // Example: a missing "a.dll" is shown as "a.dll", two spaces, then the Missing
            // resource text.
            _fileName = !_isMissing ? file.GetFileName() : file.GetFileName() + STRING_SPACE + Resource.UnitResource.Missing;
            _version = file.GetVersion();
            _fileSize = file.GetFileSize();
            _lastUpdate = file.GetLastUpdate().ToLocalTime();
            _fileFolderPath = Path.GetDirectoryName(file.GetFullPath());
        }

        /// <summary>
        /// 対象ファイル名を返す
        /// </summary>
        /// <returns></returns>
        public string GetFileName()
        {
            return _fileName;
        }

        /// <summary>
        /// SetFileSizeResult method
        /// </summary>
        /// <param name="result">result</param>
        public void SetFileSizeResult(bool result)
        {
            _isSizeOK = result;
        }
        
        /// <summary>
        /// GetResult method
        /// </summary>
        /// <returns>result</returns>
        public bool GetResult()
        {
            // Warning mode makes the file pass the overall check, whatever the two flags are.
            if(_showWarningIfCheckFailed)
            {
                return true;
            }            
            return _isSizeOK && _isHashOK;
        }

        /// <summary>
        /// SetHashResult method
        /// </summary>
        /// <param name="result">hash result</param>
        public void SetHashResult(bool result)
        {
            _isHashOK = result;
        }

        public void SetShowWarningIfCheckFailed(bool showWarningIfCheckFailed)
        {
            // Sets the display text and the flag together, so the report wording matches how
            // GetResult behaves.
            _checkNGDisplayString = showWarningIfCheckFailed ? 
                Resource.UnitResource.Warning : Resource.UnitResource.Failed;
            _showWarningIfCheckFailed = showWarningIfCheckFailed;
        }

        /// <summary>
        /// GetReportEntry method
        /// </summary>
        /// <returns>ReportEntry</returns>
        public ReportEntry GetReportEntry()
        {            
            ReportEntry reportEntry = new ReportEntry(ReportEntry.DataType.FileResult, Resource.ReportItem.FileResult +" \"" + _priKey +"\"");

            reportEntry.AddItem(ReportValueID.FileResult_FileName , new ReportValue(_fileName, String.Empty));
            reportEntry.AddItem(ReportValueID.FileResult_FileSize , new ReportValue(_fileSize.ToString(), Resource.UnitResource.Byte));
            if (string.IsNullOrEmpty(_version))
            {
                reportEntry.AddItem(ReportValueID.FileResult_FileVer, new ReportValue(Resource.UnitResource.NotApplicable, String.Empty));
            }
            else
            {
                reportEntry.AddItem(ReportValueID.FileResult_FileVer, new ReportValue(_version, String.Empty));
            }
            TimeZoneInfo local_zone = TimeZoneInfo.Local;
            // The timestamp uses current-culture formatting, and the local time zone's display
            // name serves as its unit.
            reportEntry.AddItem(ReportValueID.FileResult_LastUpdate , new ReportValue(_lastUpdate.ToString(), local_zone.DisplayName));
            reportEntry.AddItem(ReportValueID.FileResult_FolderPath, new ReportValue(_fileFolderPath, String.Empty));

            // Passed needs both checks; otherwise the text is Failed or Warning, depending on the
            // mode.
            string checkResult = ((_isSizeOK) && (_isHashOK)) ? Resource.UnitResource.Passed : _checkNGDisplayString;
            reportEntry.AddItem(ReportValueID.FileResult_CheckResult, new ReportValue(checkResult, String.Empty));
            
            return reportEntry;
        }
    }
}
