/*
 * Keeps per-address system check files under the common application data folder, in a subfolder
 * named from the configured result folder and the address with dots turned into underscores. The
 * method settings file (Setting.xml) is loaded with a fallback to defaults, and saving it only
 * logs errors. Results go to one latest file, SystemCheck.lscx. Before SaveResult overwrites that
 * file, RenameResult copies the old one to a name stamped with its check time, so earlier results
 * stay beside the latest. Both path builders share the same folder logic, so settings and results
 * for one address live together.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.Logger;
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

using System.Diagnostics;
using System.Reflection;

namespace Calvetix.LCDriver.LCBase
{
    public class SystemCheckFile
    {
        private readonly string VIEWER_PATH;
        /// <summary>
        /// Read once when the type is initialized, so later changes to the optional settings do not
        /// move the folder for this process.
        /// </summary>
        private static readonly string SYSTEM_CHECK_FOLDER_NAME = OptionalSettings.Settings.SystemCheckResultStoreFolder;
        private static readonly string SYSTEM_CHECK_LATEST_FILE_NAME = "SystemCheck";      // ファイル名： SystemCheck.lscx
        private static readonly string SYSTEM_CHECK_SETTING_FILE_NAME = "Setting.xml";      // ファイル名： Setting.xml
        private static readonly string SYSTEM_CHECK_TIME_FORMAT = "yyyy_MM_dd_HH_mm_ss";   // フォーマット： yyyy_MM_dd_HH_mm_ss
        private static readonly string SYSTEM_CHECK_FILE_EXTENSION = ".lscx";

        // 結果ファイルの保存先フォルダ名に使用するIPアドレス
        private readonly string IP_ADDRESS;

        public SystemCheckFile(string address)
        {
            // CodeBase is a URI, so LocalPath turns it into a file path before the directory of
            // the executing assembly is taken.
            VIEWER_PATH = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            IP_ADDRESS = address;
        }


        /// <summary>
        /// Builds CommonApplicationData\&lt;result folder&gt;\&lt;address&gt;\SystemCheck.lscx. It
        /// also returns folderName so callers can create the directory before writing.
        /// </summary>
        public void CreateResultFilePath(out string folderName, out string fullPath)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            folderName = Path.Combine(folder, SYSTEM_CHECK_FOLDER_NAME);
            folderName = Path.Combine(folderName, GetAdress());

            fullPath = Path.Combine(folderName, SYSTEM_CHECK_LATEST_FILE_NAME + SYSTEM_CHECK_FILE_EXTENSION);
        }

        private void CreateSettingFilePath(out string folderName, out string fullPath)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            folderName = Path.Combine(folder, SYSTEM_CHECK_FOLDER_NAME);
            folderName = Path.Combine(folderName, GetAdress());

            fullPath = Path.Combine(folderName, SYSTEM_CHECK_SETTING_FILE_NAME);
        }

        private string GetAdress()
        {
            // Dots become underscores, so an address a.b.c.d gives the folder name a_b_c_d. A null
            // address throws here, whenever any path is built.
            return IP_ADDRESS.Replace('.', '_');
        }

        /// <summary>
        /// SystemCheckファイルをロードします。
        /// </summary>
        /// <returns>System Check Method</returns>
        public SystemCheckMethodData LoadSetting()
        {
            string folderName;
            string fullPath;
            CreateSettingFilePath(out folderName, out fullPath);

            try
            {
                // A missing file is normal on first use and yields default method data without
                // logging.
                if (!File.Exists(fullPath))
                {
                    return new SystemCheckMethodData();
                }

                using (StreamReader reader = new StreamReader(fullPath))
                {
                    return SystemCheckMethodData.Parse(reader.ReadToEnd());
                }
            }
            catch (IOException ex)
            {
                // Only IOException is caught and falls back to defaults. Other exceptions,
                // including any thrown by Parse, reach the caller.
                Trace.WriteLine(ex.Message);
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck setting file. Use default setting." + ex.Message);
            }

            return new SystemCheckMethodData();
        }

        public void SaveSetting(SystemCheckMethodData method)
        {
            string folderName;
            string fullPath;
            CreateSettingFilePath(out folderName, out fullPath);

            try
            {
                // Does nothing when the folder exists. It is needed on the first save so the
                // StreamWriter can create the file.
                Directory.CreateDirectory(folderName);
                using (StreamWriter writer = new StreamWriter(fullPath))
                {
                    writer.Write(method.Serialize());
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so callers get no sign that the setting
                // was not written.
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to save systemcheck method data. " + ex.Message);
            }
        }

        /// <summary>
        /// SystemCheckの結果を保存します。
        /// </summary>
        public void SaveResult(ApplicationSystemCheckReport report)
        {
            // A null report is logged and nothing on disk changes.
            if (report == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to create system check report.");
                return;
            }

            string folderName;
            string fullPath;
            CreateResultFilePath(out folderName, out fullPath);

            // Order matters here: the old latest file is archived before Save overwrites it, and
            // RenameResult reads that old file's contents. A freshly created folder has nothing to
            // archive.
            if (Directory.Exists(folderName) == true)
            {
                if (File.Exists(fullPath) == true)
                {
                    RenameResult(fullPath);
                }
            }
            else
            {
                Directory.CreateDirectory(folderName);
            }

            ApplicationSystemCheckReportHelper.Save(fullPath, report);
        }

        /// <summary>
        /// 保存の時に名前変更をします。
        /// </summary>
        public void RenameResult(string fullPath)
        {
            // The timestamp comes from the report stored at the path CreateResultFilePath builds.
            // fullPath is used only for the fallback creation time and for the copy.
            string time = LoadResult().CheckSummary.DateChecked;

            DateTime py;
            // First the current culture's own formats are tried, then three fixed 12-hour patterns
            // with an AM/PM designator, and last the file's creation time. This way the archive
            // always gets a yyyy_MM_dd_HH_mm_ss stamp.
            if (DateTime.TryParse(time, out py))
            {
                time = py.ToString(SYSTEM_CHECK_TIME_FORMAT);
            }
            else if (DateTime.TryParseExact(time, "MM/dd/yyyy hh:mm:ss tt", null, DateTimeStyles.None, out py))
            {
                // 上記形式で日時が出力される環境に対応
                time = py.ToString(SYSTEM_CHECK_TIME_FORMAT);
            }
            else if (DateTime.TryParseExact(time, "dd/MM/yyyy hh:mm:ss tt", null, DateTimeStyles.None, out py))
            {
                // 上記形式で日時が出力される環境に対応
                time = py.ToString(SYSTEM_CHECK_TIME_FORMAT);
            }
            else if (DateTime.TryParseExact(time, "yyyy/MM/dd hh:mm:ss tt", null, DateTimeStyles.None, out py))
            {
                // 上記形式で日時が出力される環境に対応
                time = py.ToString(SYSTEM_CHECK_TIME_FORMAT);
            }
            else
            {
                py = File.GetCreationTime(fullPath);
                time = py.ToString(SYSTEM_CHECK_TIME_FORMAT);
            }

            // Gives SystemCheck_<stamp>.lscx in the same folder, for example
            // SystemCheck_yyyy_MM_dd_HH_mm_ss.lscx with the fields filled in.
            string fileName = string.Format("{0}_{1}{2}", SYSTEM_CHECK_LATEST_FILE_NAME, time, SYSTEM_CHECK_FILE_EXTENSION);

            // 自身をリネーム
            string renamedPath = fullPath.Replace(SYSTEM_CHECK_LATEST_FILE_NAME + SYSTEM_CHECK_FILE_EXTENSION, fileName);
            // The file is copied, not moved, because SaveResult overwrites the original next.
            // Overwrite is true, so two results stamped within the same second leave only the
            // archive written last.
            File.Copy(fullPath, renamedPath, true);
        }

        /// <summary>
        /// 保存済みのSystemCheck結果を返します
        /// </summary>
        /// <returns>check result</returns>
        private ApplicationSystemCheckReport LoadResult()
        {
            string folderName;
            string fullPath;
            CreateResultFilePath(out folderName, out fullPath);
            return ApplicationSystemCheckReportHelper.Load(fullPath);
        }
    }
}
