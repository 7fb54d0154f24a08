/*
 * Gives access to the activity log resource table through a ResourceManager that is created on
 * first use and then reused for every lookup.
 */
using System.Resources;

namespace Calvetix.LCDriver.LC2030.UVD.Resources
{
    /// <summary>
    /// Activity log texts, read by name.
    /// </summary>
    internal class ActivityLog
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.Resources.ActivityLog", typeof(ActivityLog).Assembly)); }
        }
    }
}
