/*
 * Describes one answer table as read from XML: product name, table file name(s), and where its
 * base folder comes from. GetFullPath joins the base folder, the relative path and the file name
 * with backslashes. When TableFileName holds several names separated by '|', it picks the first
 * one that exists on disk, or the first name if none exist.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using VerifyTool.InfrastructureLayer;
using System.Windows.Forms;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// AnswerFileInfo
    /// </summary>
    public class AnswerFileInfo
    {
        /// <summary>
        /// Any location other than "Reg" falls back to the startup folder, including the "Tool"
        /// value.
        /// </summary>
        private readonly string PATHINFO_REGISTRY = "Reg";
        private readonly string PATHINFO_TOOL = "Tool";

        /// <summary>
        /// ProductName
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// TableFileName
        /// </summary>
        public string TableFileName { get; set; }
        /// <summary>
        /// BasePathInfoLocation
        /// </summary>
        public string BasePathInfoLocation { get; set; }
        /// <summary>
        /// BasePathInfoSection
        /// </summary>
        public string BasePathInfoSection { get; set; }
        /// <summary>
        /// BasePathInfoEntry
        /// </summary>
        public string BasePathInfoEntry { get; set; }
        /// <summary>
        /// RelativePath
        /// </summary>
        public string RelativePath { get; set; }

        //メソッド
        private bool IsLastCharBackSlash(string pathString)
        {
            // The argument must be non-empty; for an empty string, Substring(-1, 1) throws
            // ArgumentOutOfRangeException.
            return (pathString.Substring(pathString.Length - 1, 1) == "\\"); 
        }

        /// <summary>
        /// GetBasePath method
        /// </summary>
        /// <returns>base Path</returns>
        private string GetBasePath()
        {
            if (PATHINFO_REGISTRY == BasePathInfoLocation)
            {
                RegistryAccessService service = new RegistryAccessService();
                // BasePathInfoSection is the full key path, including the hive, and
                // BasePathInfoEntry is the value name.
                return service.GetStringValue(BasePathInfoSection, BasePathInfoEntry);
            }
            else if (PATHINFO_TOOL == BasePathInfoLocation)
            {
                return Application.StartupPath;
            }
            else
            {
                return Application.StartupPath;
            }
        }

        /// <summary>
        /// GetFullPath method
        /// </summary>
        /// <returns>answer data table fullpath</returns>
        public string GetFullPath()
        {
            string basePath = GetBasePath();

            // Example: base "C:\App" becomes "C:\App\" before the relative path is appended.
            if (!IsLastCharBackSlash(basePath))
            {
                basePath = basePath + "\\";
            }

            StringBuilder pathBuilder = new StringBuilder(basePath);

            pathBuilder.Append(RelativePath);
            string currentPath = pathBuilder.ToString();

            if (currentPath.Length > 0)
            {
                // Example: "C:\App\" + "tables" gives "C:\App\tables", which then gets a trailing
                // backslash before the file name.
                if (currentPath.Substring(currentPath.Length - 1, 1) != "\\")
                {
                    pathBuilder.Append("\\");
                }
            }
            else
            {
                pathBuilder.Append(@".\");
            }
            
            string fileName = TableFileName;
            // Example: "a.tbl|b.tbl" where only b.tbl exists in the folder resolves to b.tbl; if
            // neither exists, a.tbl is used.
            if( TableFileName.Contains( '|' ) )
            {
                string[] files = TableFileName.Split('|');
                fileName = files.FirstOrDefault(one => File.Exists(pathBuilder.ToString() + one));
                
                if (fileName == null)
                {
                    fileName = files.First();
                }
            }
            
            pathBuilder.Append(fileName);
            return pathBuilder.ToString();
        }
    }
}
