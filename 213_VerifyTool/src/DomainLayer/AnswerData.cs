/*
 * Turns one eight-field record of byte arrays into a file-check entry: text fields are decoded,
 * the size is read as a long, the hash bytes are kept raw, and a warning flag is parsed from text.
 * Records with an empty name, an empty base location, a zero size or an empty hash are rejected
 * with an ErrorException. The constructor then calls Initialize, which builds the full path from
 * three parts: a base folder taken from the registry or the tool's startup folder, the relative
 * path, and the file name. The getters then return these fixed values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// AnswerData class
    /// </summary>
    public class AnswerData
    {
        /// <summary>
        /// Decoded record fields. _fullPath is set only by Initialize, which the constructor runs
        /// after validation.
        /// </summary>
        private string _fileName;
        private string _basePathInfoLocation;
        private string _basePathInfoSection;
        private string _basePathInfoEntry;
        private string _relativePath;
        private string _fullPath;
        private long _fileSize;
        private byte[] _hashValue;
        private bool _showWarningIfCheckFailed;

        /// <summary>
        /// Position of each field in the list given to the constructor. The list must have at least
        /// eight entries (index 0 to 7) or indexing throws; AnswerDataTable passes only lists of
        /// exactly eight.
        /// </summary>
        private readonly int ID_FILENAME = 0;
        /// <summary>
        /// Location values that choose the base-path source. Any other value gives GetBasePath an
        /// empty base path.
        /// </summary>
        private readonly string PATHINFO_REGISTRY = "Reg";
        private readonly string PATHINFO_SAME_AS_TOOL = "Tool";
        private readonly int ID_BASEPATHINFO_LOCATION = 1;
        private readonly int ID_BASEPATHINFO_SECTION = 2;
        private readonly int ID_BASEPATHINFO_ENTRY = 3;
        private readonly int ID_RELATIVEPATH = 4;
        private readonly int ID_FILESIZE= 5;
        private readonly int ID_HASHVALUE= 6;
        private readonly int ID_SHOW_WARNING_IF_CHECK_IF_FAILED = 7;

        /// <summary>
        /// constructer
        /// </summary>
        /// <param name="dataList">answer data list</param>
        public AnswerData(List<byte[]> dataList)
        {
            ConvertByteToStringService service = new ConvertByteToStringService();
            _fileName= service.GetStringValue(dataList[ID_FILENAME]);
            _basePathInfoLocation = service.GetStringValue(dataList[ID_BASEPATHINFO_LOCATION]);            
            _basePathInfoSection = service.GetStringValue(dataList[ID_BASEPATHINFO_SECTION]);
            _basePathInfoEntry = service.GetStringValue(dataList[ID_BASEPATHINFO_ENTRY]);
            _relativePath = service.GetStringValue(dataList[ID_RELATIVEPATH]);
            _fileSize = service.GetLongValue(dataList[ID_FILESIZE]);
            // The hash is stored as the same array object that the caller passed, not decoded or
            // copied.
            _hashValue = dataList[ID_HASHVALUE];
            // Convert.ToBoolean accepts only "True" or "False" (case-insensitive, surrounding
            // spaces allowed). Any other text throws FormatException instead of ErrorException.
            _showWarningIfCheckFailed = Convert.ToBoolean(service.GetStringValue(dataList[ID_SHOW_WARNING_IF_CHECK_IF_FAILED]));

            // Section, entry and relative path may be empty; only these four fields are required.
            if ((String.IsNullOrEmpty(_fileName)) ||
                (String.IsNullOrEmpty(_basePathInfoLocation)) ||
                (_fileSize == 0) ||
                (_hashValue.Length == 0))
            {
                throw new ErrorException(MessageResources.ErrorMsg_InvalidApplication);
            }
            // Runs after validation, so the registry or startup-folder lookup happens during
            // construction.
            Initialize();
        }

        /// <summary>
        /// file name
        /// </summary>
        /// <returns>file name</returns>
        public string GetFileName()
        {
            return _fileName;
        }

        /// <summary>
        /// file size
        /// </summary>
        /// <returns>file size</returns>
        public long GetFileSize()
        {
            return _fileSize;
        }
      
        /// <summary>
        ///Fullpath
        /// </summary>
        /// <returns>fullpath</returns>
        public string GetFullPath()
        {
            return _fullPath;
        }
        
        /// <summary>
        /// hashdata
        /// </summary>
        /// <returns>hashdata</returns>
        public byte[] GetHashValue()
        {
            return _hashValue;
        }            

        /// <summary>
        /// whether to display a warning or not when the check fails
        /// </summary>
        /// <returns></returns>
        public bool GetShowWarningIfCheckFailed()
        {
            return _showWarningIfCheckFailed;
        }
        
        /// <summary>
        /// initialize
        /// </summary>
        public void Initialize()
        {
            // Example: base "C:\App", relative "data", file "a.dll" gives "C:\App\data\a.dll". An
            // empty relative path leaves the base unchanged before the file name is joined.
            UnitePathService service = new UnitePathService();
            string basePath  = GetBasePath();
            string currentPath = service.UnitePath(basePath, _relativePath);
            _fullPath = service.UnitePath(currentPath, _fileName);  
        }

        /// <summary>
        /// A registry location reads the value named by the entry field under the key path in the
        /// section field. An unrecognised location returns an empty string, and UnitePath("",
        /// "data") then yields just "data", so the full path becomes relative.
        /// </summary>
        private string GetBasePath()
        {
            string returnValue = string.Empty;
            
            if (PATHINFO_REGISTRY == _basePathInfoLocation)
            {
                RegistryAccessService service = new RegistryAccessService();
                returnValue = service.GetStringValue(_basePathInfoSection, _basePathInfoEntry);
            }
            else if (PATHINFO_SAME_AS_TOOL == _basePathInfoLocation)
            {
                returnValue = Application.StartupPath;
            }

            return returnValue;
        }
    }
}
