/*
 * Gives access by name to the activity log texts embedded in this assembly, through a resource
 * manager created on first use.
 */
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.PDA.Resources {
    // Activity log texts, read by name.
    internal class ActivityLog {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.Resources.ActivityLog", typeof(ActivityLog).Assembly)); }
        }
    }
}
