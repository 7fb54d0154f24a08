/*
 * Gives each named resource table its own lazily created ResourceManager, from which descriptions
 * and parameter maps are then read by name. Every class follows one pattern: a static field starts
 * null, and the first read of ResourceManager builds a manager for the embedded table in the
 * class's own assembly. Later reads return that same instance. The base-name string in each getter
 * repeats the class's full name, so renaming or moving a class means changing that string with it.
 */
using System.Resources;
namespace Calvetix.BELRARO.CBM20A.SystemController.ValDat {
    // Property descriptions (type, ID, label, ...) and controller parameter maps (file, type, code), read by name.
    internal class CBM20A_Method {
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the one manager every
        /// lookup of this table goes through.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            // The base name must match the embedded resources name exactly; a mismatch does not
            // fail here, and the MissingManifestResourceException only appears at the first
            // lookup.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.CBM20A_Method", typeof(CBM20A_Method).Assembly)); }
        }
    }
    /// <summary>
    /// Same pattern for the CBM20Alite_Method table, with its own field, so the two tables never
    /// share a manager.
    /// </summary>
    internal class CBM20Alite_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.CBM20Alite_Method", typeof(CBM20Alite_Method).Assembly)); }
        }
    }
    /// <summary>
    /// The AutoPurge classes from here through AutoPurgeOven_Method each cache a separate manager;
    /// a new table is added by copying the pattern and changing the class name and base-name string
    /// together.
    /// </summary>
    internal class AutoPurgeExecute_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeExecute_Method", typeof(AutoPurgeExecute_Method).Assembly)); }
        }
    }
    internal class AutoPurgeA_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeA_Method", typeof(AutoPurgeA_Method).Assembly)); }
        }
    }
    internal class AutoPurgeB_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeB_Method", typeof(AutoPurgeB_Method).Assembly)); }
        }
    }
    internal class AutoPurgeC_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeC_Method", typeof(AutoPurgeC_Method).Assembly)); }
        }
    }
    internal class AutoPurgeD_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeD_Method", typeof(AutoPurgeD_Method).Assembly)); }
        }
    }
    internal class AutoPurgeWarmup_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeWarmup_Method", typeof(AutoPurgeWarmup_Method).Assembly)); }
        }
    }
    internal class AutoPurgePump_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgePump_Method", typeof(AutoPurgePump_Method).Assembly)); }
        }
    }
    internal class AutoPurgeOven_Method {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.AutoPurgeOven_Method", typeof(AutoPurgeOven_Method).Assembly)); }
        }
    }
    /// <summary>
    /// Same lazy pattern for the SysconMethod_Complex table.
    /// </summary>
    internal class SysconMethod_Complex {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.SysconMethod_Complex", typeof(SysconMethod_Complex).Assembly)); }
        }
    }
    /// <summary>
    /// Parameter map table, loaded the same way and read by name like the others.
    /// </summary>
    internal class Syscon_MethodParamMap {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.Syscon_MethodParamMap", typeof(Syscon_MethodParamMap).Assembly)); }
        }
    }
}
