/*
 * Each class holds one ResourceManager for the resource set whose base name matches the class name
 * under the UVD.ValDat namespace, looked up in the assembly that defines the class. The managers
 * are created on first access and kept for the process. Callers read property descriptions through
 * them by key.
 */
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD.ValDat {
    // Property descriptions (type, ID, label, ...), read by name.
    internal class UvdConfig {
        /// <summary>
        /// Null until the first access to ResourceManager.
        /// </summary>
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            // The base name is a literal string, so renaming the class or namespace does not
            // change which embedded resource is read. A missing resource shows up only when a
            // value is looked up, not here.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdConfig", typeof(UvdConfig).Assembly)); }
        }
    }

    /// <summary>
    /// Each class keeps its own cached manager, so the sets are loaded independently of each other.
    /// </summary>
    internal class SPD20AV_Config {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.SPD20AV_Config", typeof(SPD20AV_Config).Assembly)); }
        }
    }

    internal class UvdStatus {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdStatus", typeof(UvdStatus).Assembly)); }
        }
    }

    internal class UvdMethod {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdMethod", typeof(UvdMethod).Assembly)); }
        }
    }

    /// <summary>
    /// SPD20A_Method and SPD20AV_Method are separate resource sets, read by separate managers.
    /// </summary>
    internal class SPD20A_Method {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.SPD20A_Method", typeof(SPD20A_Method).Assembly)); }
        }
    }

    internal class SPD20AV_Method {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.SPD20AV_Method", typeof(SPD20AV_Method).Assembly)); }
        }
    }

    internal class RecycleValve_Method {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.RecycleValve_Method", typeof(RecycleValve_Method).Assembly)); }
        }
    }

    /// <summary>
    /// The _Complex sets are separate resources from the plain method sets with the same prefix.
    /// </summary>
    internal class UvdMethod_Complex {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdMethod_Complex", typeof(UvdMethod_Complex).Assembly)); }
        }
    }

    internal class SPD20A_Method_Complex {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.ValDat.SPD20A_Method_Complex", typeof(SPD20A_Method_Complex).Assembly)); }
        }
    }
}
