/*
 * Opens a topic in the HS20 help file found under the package install path, and reports the
 * outcome as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    public class HS20PageHelpLauncher
    {
        private static readonly string _helpFileName = "ShimHS20.chm";
        
        public static bool ShowHelp(Control parent, HS20PageHelpID topicID)
        {
            bool ret = false;

            try
            {
                string installPath = PackageDefinitionFactory.GetUCPath("HS20");
                // With no install path the help file cannot be located, so it returns false before
                // calling the help system.
                if (string.IsNullOrEmpty(installPath))
                {
                    return false;
                }
                string help = Path.Combine(installPath,_helpFileName);

                // The enum value is passed as the topic ID in decimal text, so an ID of 12 becomes
                // "12".
                int id = (int)topicID;
                Help.ShowHelp(parent, help, HelpNavigator.TopicId, id.ToString());

                ret = true;

            }
            catch (Exception)
            {
                ret = false;
            }
            
            return ret;
        }
    }
}
