/*
 * Configures the shared help base class for the i-Series configuration pages. It supplies a map
 * from page name to help topic number, a launcher bound to one help file and series name, and a
 * fixed number handed to the base constructor.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public class PageHelpService : PageHelpServiceBase
    {
        /// <summary>
        /// The map and the launcher below are static, so every instance shares them; the keys are
        /// the names looked up through the base class.
        /// </summary>
        private static readonly Dictionary<string, int> _topicMap = new Dictionary<string, int>()
                                                                   {
                                                                       { "General", 1310738 },
                                                                       { "Instruments", 1310739 },
                                                                       { "Modules", 1310740 },
                                                                       { "Rack", 1310741 },
                                                                       { "Signal", 1310742 },
                                                                   };

        private static readonly PageHelpLauncher _launcher = new PageHelpLauncher("ShimLC2030.chm", "iSeries");

        public PageHelpService()
            : base(_topicMap, _launcher, 1048577)
        {
        }
    }
}
