/*
 * Stores system check settings and results for each device address under the common application
 * data folder, inside the folder named by OptionalSettings.Settings.SystemCheckResultStoreFolder.
 * Settings go to Setting.xml through SystemCheckMethodData. The newest report goes to
 * SystemCheck.lscx. Before writing, SaveResult has RenameResult reload any existing report and
 * copy it to a name stamped with its check time.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
	public class SystemCheckFile
	{
		private readonly string VIEWER_PATH;


		private readonly string IP_ADDRESS;

		public SystemCheckFile(string address)
		{
			VIEWER_PATH = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
			IP_ADDRESS = address;
		}

		/// <summary>
		/// Gives the folder for this address and the path of the latest result file,
		/// SystemCheck.lscx, inside it. Nothing is created on disk.
		/// </summary>
		public void CreateResultFilePath(out string folderName, out string fullPath)
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			folderName = Path.Combine(path, SYSTEM_CHECK_FOLDER_NAME);
			folderName = Path.Combine(folderName, GetAdress());

			fullPath = Path.Combine(folderName, SYSTEM_CHECK_LATEST_FILE_NAME + SYSTEM_CHECK_FILE_EXTENSION);
		}

		private void CreateSettingFilePath(out string folderName, out string fullPath)
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			folderName = Path.Combine(path, SYSTEM_CHECK_FOLDER_NAME);
			folderName = Path.Combine(folderName, GetAdress());

			fullPath = Path.Combine(folderName, SYSTEM_CHECK_SETTING_FILE_NAME);
		}

		private string GetAdress()
		{
			// Dots become underscores, so the address works as a single folder name; for example
			// a.b becomes a_b.
			return IP_ADDRESS.Replace('.', '_');
		}

		public SystemCheckMethodData LoadSetting()
		{
			string folder, path;
			CreateSettingFilePath(out folder, out path);

			// Only IOException is caught. Any other exception from reading the file or from Parse
			// reaches the caller.
			try
			{
				// A missing file is not an error: the caller gets a default SystemCheckMethodData.
				if (!File.Exists(path)) { return new SystemCheckMethodData(); }

				using (StreamReader sr = new StreamReader(path))
				{
					string fileText = sr.ReadToEnd();

					return SystemCheckMethodData.Parse(fileText);
				}
			}
			catch (IOException ioe)
			{
				Trace.WriteLine(ioe.Message);
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck setting file. Use default setting." + ioe.Message);
			}

			return new SystemCheckMethodData();
		}

		public void SaveSetting(SystemCheckMethodData method)
		{
			string folder, path;
			CreateSettingFilePath(out folder, out path);

			try
			{
				// StreamWriter does not create folders, so the folder is made first. Any failure
				// here or while writing is logged and not rethrown.
				Directory.CreateDirectory(folder);

				using (StreamWriter sw = new StreamWriter(path))
				{
					sw.Write(method.Serialize());
				}
			}
			catch (Exception ex)
			{
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to save systemcheck method data. " + ex.Message);
			}
		}

		private static readonly string SYSTEM_CHECK_FOLDER_NAME =
			OptionalSettings.Settings.SystemCheckResultStoreFolder;

		private static readonly string SYSTEM_CHECK_LATEST_FILE_NAME = "SystemCheck";
		private static readonly string SYSTEM_CHECK_SETTING_FILE_NAME = "Setting.xml";
		/// <summary>
		/// Year first, zero-padded, 24-hour and separated only by underscores, so archived names
		/// sort by time and contain no colons or slashes.
		/// </summary>
		private static readonly string SYSTEM_CHECK_TIME_FORMAT = "yyyy_MM_dd_HH_mm_ss";
		private static readonly string SYSTEM_CHECK_FILE_EXTENSION = ".lscx";

		public void SaveResult(ApplicationSystemCheckReport report)
		{
			if (report == null)
			{
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to create system check report.");
				return;
			}

			string folderPath;
			string fullPath;
			CreateResultFilePath(out folderPath, out fullPath);

			// An existing latest file is archived before the helper writes the new report to the
			// same path. A missing folder is created instead, since there is then nothing to
			// archive.
			if (Directory.Exists(folderPath))
			{
				if (File.Exists(fullPath))
				{
					RenameResult(fullPath);
				}
			}
			else
			{
				Directory.CreateDirectory(folderPath);
			}

			ApplicationSystemCheckReportHelper.Save(fullPath, report);
		}

		public void RenameResult(string fullPath)
		{
			ApplicationSystemCheckReport report = LoadResult();
			string checkedDate = report.CheckSummary.DateChecked;
			DateTime checkedDateTime;
			// Parsing falls through from current-culture parsing to three fixed 12-hour patterns
			// with AM/PM, and finally to the file's creation time.
			if (DateTime.TryParse(checkedDate, out checkedDateTime))
			{
				checkedDate = checkedDateTime.ToString(SYSTEM_CHECK_TIME_FORMAT);
			}
			else if (DateTime.TryParseExact(checkedDate, "MM/dd/yyyy hh:mm:ss tt", null, DateTimeStyles.None, out checkedDateTime))
			{
				checkedDate = checkedDateTime.ToString(SYSTEM_CHECK_TIME_FORMAT);
			}
			else if (DateTime.TryParseExact(checkedDate, "dd/MM/yyyy hh:mm:ss tt", null, DateTimeStyles.None, out checkedDateTime))
			{
				checkedDate = checkedDateTime.ToString(SYSTEM_CHECK_TIME_FORMAT);
			}
			else if (DateTime.TryParseExact(checkedDate, "yyyy/MM/dd hh:mm:ss tt", null, DateTimeStyles.None, out checkedDateTime))
			{
				checkedDate = checkedDateTime.ToString(SYSTEM_CHECK_TIME_FORMAT);
			}
			else
			{
				checkedDateTime = File.GetCreationTime(fullPath);
				checkedDate = checkedDateTime.ToString(SYSTEM_CHECK_TIME_FORMAT);
			}

			string newName = String.Format("{0}_{1}{2}", SYSTEM_CHECK_LATEST_FILE_NAME, checkedDate,
				SYSTEM_CHECK_FILE_EXTENSION);
			// Replace swaps the SystemCheck.lscx text of the path for the stamped name, so the
			// copy lands beside the original.
			string newPath = fullPath.Replace(SYSTEM_CHECK_LATEST_FILE_NAME + SYSTEM_CHECK_FILE_EXTENSION, newName);

			// This is a copy, so the original stays in place; an earlier archive with the same
			// stamp is overwritten.
			File.Copy(fullPath, newPath, true);
		}

		private ApplicationSystemCheckReport LoadResult()
		{
			string folder, path;
			CreateResultFilePath(out folder, out path);

			return ApplicationSystemCheckReportHelper.Load(path);
		}
	}
}
