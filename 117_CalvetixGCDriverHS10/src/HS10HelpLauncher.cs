/*
 * Opens one topic of the HS10 help file, chosen from the folder of the UI culture. ShowHelp builds
 * the file path with GetHelpPath and passes the help ID's numeric value as the topic ID. It logs
 * the request and any exception.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// UI 言語に合ったヘルプファイル（HS10OptionalSettings.HelpFileName）の項目を開く
    /// </summary>
    public class HS10HelpLauncher
    {
        /// <summary>
        /// ヘルプを表示する。ヘルプファイルが無い等で表示できない場合はログを出して false を返す
        /// </summary>
        public static bool ShowHelp(Control parent, HS10Definitions.EnumDefinitions.HS10HelpID helpID)
        {
            // The message puts the numeric value first and the enum name in parentheses, e.g.
            // "ShowHelp ID:<number>(Config_Main), parent:HS10ConfigUI".
            string message = string.Format(@"ShowHelp ID:{1}({0}), parent:{2}", helpID.ToString(), ((int)helpID).ToString(), parent.Name);
            ILogger logger = new DefaultLogger();
            try
            {
                logger.LogMessage(ELogLevel.Debug, message);
                // The path lookup runs inside the try, so a failure there is also logged and
                // reported as false.
                Help.ShowHelp(parent, GetHelpPath(), HelpNavigator.TopicId, ((int)helpID).ToString());
                return true;
            }
            catch (Exception ex)
            {
                logger.LogException(ELogLevel.Error, message, ex);
            }
            return false;
        }

        // このアセンブリのフォルダの下の UI カルチャ名（例 ja-JP、次に ja）のフォルダを探し、無ければアセンブリのフォルダ
        private static string GetHelpPath()
        {
            string baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string helpFileName = new HS10OptionalSettings().HelpFileName;
            foreach (CultureInfo culture in new[] { CultureInfo.CurrentUICulture, CultureInfo.CurrentUICulture.Parent })
            {
                // culture.ToString() gives the culture name, which is used directly as the folder
                // name.
                string path = Path.Combine(Path.Combine(baseDir, culture.ToString()), helpFileName);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            // The fallback is returned without checking that the file exists, and Help.ShowHelp
            // then receives it as is.
            return Path.Combine(baseDir, helpFileName);
        }
    }
}
