/*
 * Opens the help topic for a configuration page by mapping the page IDs "General" and "Signal", as
 * registered in ConfigViewFactory, to help topic numbers. An unknown page ID returns false without
 * opening anything; otherwise the result is whatever HelpLauncher.ShowHelp reports.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonDriver.CMConfigurationUI;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
    class PageHelpService : IPageHelpService
    {
        /// <summary>
        /// 指定されたページのヘルプを表示します。
        /// </summary>
        /// <param name="parent">ヘルプを表示する親コントロールへの参照</param>
        /// <param name="pageID">ヘルプを表示したいページのID</param>
        /// <returns>
        /// 正常にヘルプが表示できれば true; 
        /// そうでなければ、false
        /// </returns>
        public bool ShowHelp(Control parent, string pageID)
        {
            // The lookup table is rebuilt on each call, and a page ID matches only by exact,
            // case-sensitive comparison.
            Dictionary<string, int> instrumentPageID = new Dictionary<string, int>();
            instrumentPageID.Add("General", 131097);
            instrumentPageID.Add("Signal", 131095);
            foreach (KeyValuePair<string, int> i in instrumentPageID)
            {
                if (pageID == i.Key)
                {
                    if ((HelpLauncher.ShowHelp(parent, (HelpTopicID)i.Value)))
                        { return true; }
                    else { return false; }
                }
            }
            return false;
        }
    }
}
