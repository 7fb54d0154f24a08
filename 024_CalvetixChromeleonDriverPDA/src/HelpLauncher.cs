/*
 * Opens a topic of the driver's compiled help file, found next to the driver assembly, and returns
 * true only when the help call itself did not throw.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Calvetix.ChromeleonDriver.Infrastructure;


namespace Calvetix.ChromeleonDriver.PDA
{
    public class HelpLauncher
    {
        private static readonly string _helpFileName = "CM7CalvetixLCDriver.chm";

        public static bool ShowHelp(Control parent, HelpTopicID topicID)
        {
            bool result = false;

             try
            {
                string path = PathCreator.GetRCDriverAssemblyDirectroy();
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }
                string helpFilePath = Path.Combine(path, _helpFileName);

                // The enum's numeric value is the topic ID, and it is passed as a string for
                // HelpNavigator.TopicId.
                int topicIDInt = (int)topicID;

                Help.ShowHelp(parent, helpFilePath, HelpNavigator.TopicId, topicIDInt.ToString());
                result = true;
            }
             catch (Exception)
             {
                 result = false;
             }
            return result;
            
        }
    }
}
