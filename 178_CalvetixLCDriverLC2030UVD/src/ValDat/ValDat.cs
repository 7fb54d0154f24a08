/*
 * Each class below creates one ResourceManager on first access and then reuses it, so resources
 * can be read by name with GetString or GetObject. The six classes differ only in the base name
 * passed to that manager. Lookups go to the assembly that holds the class, so the base name must
 * match the full name of an embedded resource there. Otherwise, reading a value throws when it is
 * first attempted.
 */
using System.Resources;

namespace Calvetix.LCDriver.LC2030.UVD.ValDat {
    // Property descriptions (type, ID, label, ...) read by name.
    internal class UvdConfig {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            // The manager is built on the first read and the same instance is returned afterwards;
            // the other five getters follow the same pattern.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.UvdConfig", typeof(UvdConfig).Assembly)); }
        }
    }

    internal class LC2030_UvdConfig {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.LC2030_UvdConfig", typeof(LC2030_UvdConfig).Assembly)); }
        }
    }

    internal class LC2040_UvdConfig {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.LC2040_UvdConfig", typeof(LC2040_UvdConfig).Assembly)); }
        }
    }

    internal class LC2040_UvdMethod {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.LC2040_UvdMethod", typeof(LC2040_UvdMethod).Assembly)); }
        }
    }

    internal class RecycleValve_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.RecycleValve_Method", typeof(RecycleValve_Method).Assembly)); }
        }
    }

    internal class UvdMethod_Complex {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.UvdMethod_Complex", typeof(UvdMethod_Complex).Assembly)); }
        }
    }

}
