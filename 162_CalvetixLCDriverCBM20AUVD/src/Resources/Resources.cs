/*
 * Three resource accessors each create a ResourceManager for their own embedded resource set on
 * first use of the property. Each holds it in a static field, so later calls reuse it. NamedValues
 * also exposes one string looked up by key.
 */
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.UVD.Resources {
    // Display names (DESC_ + ID), value strings (ID_value) and activity log texts.
    internal class NamedStrings {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Resources.NamedStrings", typeof(NamedStrings).Assembly)); }
        }
    }

    internal class NamedValues {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Resources.NamedValues", typeof(NamedValues).Assembly)); }
        }

        internal static string Zero_1 {
            // Looks the key up again on each read, for the current UI culture; ResourceManager
            // returns null when no resource has this key.
            get { return ResourceManager.GetString("Zero_1"); }
        }
    }

    internal class ActivityLog {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Resources.ActivityLog", typeof(ActivityLog).Assembly)); }
        }
    }
}
