/*
 * Opens the compiled help file at the topic for a given help ID and logs each attempt. The help
 * file name comes from the optional settings. The file is looked for first in a subfolder named
 * after the current UI culture, then in one named after its parent culture, and last in the
 * assembly's own folder.
 */
using System;
using System.Reflection;
using System.IO;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using System.Windows.Forms;
using System.Globalization;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS20
{
    public class HS20HelpLauncher
    {
        /// <summary>
        ///  Logger
        /// </summary>
        static ILogger _logger = null;
        static ILogger Logger
        {
            get
            {
                // With no logger assigned, each access builds a new DefaultLogger instead of
                // storing one.
                if (_logger == null)
                {
                    return new DefaultLogger();
                }
                return _logger;
            }
        }

        /// <summary>
        /// Show Help using htmlHelp.dll
        /// </summary>
        /// <param name="parent">The current parent control</param>
        /// <param name="helpID">The current HelpID of the Form</param>
        /// <returns>True if the help was shown</returns>
        public static bool ShowHelp(Control parent, HS20Definitions.EnumDefinitions.HS20HelpID helpID)
        {
            try
            {
                // The message puts the numeric ID first and the enum name in parentheses, so a
                // member with value 100 logs as ID:100(Name).
                Logger.LogMessage(ELogLevel.Debug, string.Format(@"ShowHelp ID:{1}({0}), parent:{2}", helpID.ToString(), ((int)helpID).ToString(),parent.Name));

                // The enum's integer value is passed as the topic ID string, so help IDs must
                // match the topic numbers in the help file.
                Help.ShowHelp(parent, //  For M/W                                  
                                    GetHelpPath(),
                                    HelpNavigator.TopicId,
                                    ((int)helpID).ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown while resolving the path or opening help is logged here and
                // becomes a false result, so it does not reach the caller.
                Logger.LogException(ELogLevel.Error, string.Format(@"ShowHelp ID:{1}({0}), parent:{2}", helpID.ToString(), ((int)helpID).ToString(), parent.Name), ex);
            }
            return false;
        }


        // Help file path
        private static string GetHelpPath()
        {
            var licResourceDirName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            HS20OptionalSettings settings = new HS20OptionalSettings();
            var helpFileName = settings.HelpFileName;

            //  Take also account of different locale
            CultureInfo cInfo = null;
            var licDataDir = string.Empty;

            cInfo = CultureInfo.CurrentUICulture;
            // For a UI culture of de-DE this checks the de-DE subfolder of the assembly folder for
            // the help file.
            licDataDir = System.IO.Path.Combine(licResourceDirName, cInfo.ToString());
            if (Directory.Exists(licDataDir))
            {
                var licDataFile = System.IO.Path.Combine(licDataDir, helpFileName);
                if (File.Exists(licDataFile)) { return licDataFile; }
            }

            // Falls back to the parent culture, for example de for de-DE, using the same
            // folder-then-file check.
            cInfo = CultureInfo.CurrentUICulture.Parent;
            if (cInfo != null)
            {
                licDataDir = System.IO.Path.Combine(licResourceDirName, cInfo.ToString());
                if (Directory.Exists(licDataDir))
                {
                    var licDataFile = System.IO.Path.Combine(licDataDir, helpFileName);
                    if (File.Exists(licDataFile)) { return licDataFile; }

                }
            }

            // The final fallback is the unlocalized file next to the assembly, and it is returned
            // without checking that it exists.
            return System.IO.Path.Combine(licResourceDirName, helpFileName);

        }
    }
}
