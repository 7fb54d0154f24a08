/*
 * Gives each pump property-description table in ValDat its own ResourceManager, so property
 * managers and parameter maps can look strings up by name in the matching embedded resources.
 * Every class has the same shape: one static read-only property holding a manager. That manager's
 * base name is this namespace plus the class name, and it is bound to the assembly that contains
 * the class. The manager is built once per class by its static initializer and shared by all
 * callers. It loads a resource set on the first lookup and caches it for later lookups. Nothing
 * here checks that a named table or key exists.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.ValDat
{
    using System.Resources;

    // Property descriptions (ValDat/*.resx) read by name by the property managers and parameter maps.

    internal static class AutoPurge_BGE_Method
    {
        /// <summary>
        /// The base-name string must match the embedded resource's full name exactly, including
        /// case. A mismatch is not caught at build time; the first GetString throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.AutoPurge_BGE_Method", typeof(AutoPurge_BGE_Method).Assembly);
    }

    internal static class AutoPurge_ISO_Method
    {
        /// <summary>
        /// When a key is absent from an existing table, GetString returns null rather than
        /// throwing, so callers receive a missing description as null.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.AutoPurge_ISO_Method", typeof(AutoPurge_ISO_Method).Assembly);
    }

    internal static class AutoPurge_Method
    {
        /// <summary>
        /// The four AutoPurge tables (BGE, ISO, plain and TGE) are independent resource sets, so a
        /// key added to one is not visible through the others.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.AutoPurge_Method", typeof(AutoPurge_Method).Assembly);
    }

    internal static class AutoPurge_TGE_Method
    {
        /// <summary>
        /// typeof(...).Assembly ties the lookup to the assembly holding this class. If the class
        /// moves to another assembly, its .resx must move with it.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.AutoPurge_TGE_Method", typeof(AutoPurge_TGE_Method).Assembly);
    }

    internal static class BGE1_StatusParamMap
    {
        /// <summary>
        /// The BGE1 and BGE2 status maps are separate tables, so the same key can carry different
        /// text in each.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.BGE1_StatusParamMap", typeof(BGE1_StatusParamMap).Assembly);
    }

    internal static class BGE2_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.BGE2_StatusParamMap", typeof(BGE2_StatusParamMap).Assembly);
    }

    internal static class BGE_Method
    {
        /// <summary>
        /// GetString(name) with no culture argument uses the current UI culture. It falls back
        /// through parent cultures to the neutral resources in this assembly.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.BGE_Method", typeof(BGE_Method).Assembly);
    }

    internal static class CompressibilityLPGE_Method
    {
        /// <summary>
        /// Seven Compressibility tables follow, one for each of LPGE, MXA–MXC and SVA–SVC. When
        /// adding one, the class name and the base-name string must change together.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilityLPGE_Method", typeof(CompressibilityLPGE_Method).Assembly);
    }

    internal static class CompressibilityMXA_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilityMXA_Method", typeof(CompressibilityMXA_Method).Assembly);
    }

    internal static class CompressibilityMXB_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilityMXB_Method", typeof(CompressibilityMXB_Method).Assembly);
    }

    internal static class CompressibilityMXC_Method
    {
        /// <summary>
        /// A lookup only reaches this table through this class's manager, even when another table
        /// has a key with the same name.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilityMXC_Method", typeof(CompressibilityMXC_Method).Assembly);
    }

    internal static class CompressibilitySVA_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilitySVA_Method", typeof(CompressibilitySVA_Method).Assembly);
    }

    internal static class CompressibilitySVB_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilitySVB_Method", typeof(CompressibilitySVB_Method).Assembly);
    }

    internal static class CompressibilitySVC_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.CompressibilitySVC_Method", typeof(CompressibilitySVC_Method).Assembly);
    }

    internal static class ISO1_MethodParamMap
    {
        /// <summary>
        /// ISO1 to ISO4 each have a method map and a status map, which makes eight independent
        /// tables with one manager apiece.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO1_MethodParamMap", typeof(ISO1_MethodParamMap).Assembly);
    }

    internal static class ISO1_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO1_StatusParamMap", typeof(ISO1_StatusParamMap).Assembly);
    }

    internal static class ISO2_MethodParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO2_MethodParamMap", typeof(ISO2_MethodParamMap).Assembly);
    }

    internal static class ISO2_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO2_StatusParamMap", typeof(ISO2_StatusParamMap).Assembly);
    }

    internal static class ISO3_MethodParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO3_MethodParamMap", typeof(ISO3_MethodParamMap).Assembly);
    }

    internal static class ISO3_StatusParamMap
    {
        /// <summary>
        /// The method and status tables of one ISO number do not share keys, so a description must
        /// be present in whichever table the caller reads.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO3_StatusParamMap", typeof(ISO3_StatusParamMap).Assembly);
    }

    internal static class ISO4_MethodParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO4_MethodParamMap", typeof(ISO4_MethodParamMap).Assembly);
    }

    internal static class ISO4_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.ISO4_StatusParamMap", typeof(ISO4_StatusParamMap).Assembly);
    }

    internal static class LC20AD_Config
    {
        /// <summary>
        /// LC20AD, LC20AT and LC30AD each get Config, Method and Method_Complex tables. The
        /// _Complex variants are separate resource sets, not extensions of the plain ones.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AD_Config", typeof(LC20AD_Config).Assembly);
    }

    internal static class LC20AD_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AD_Method", typeof(LC20AD_Method).Assembly);
    }

    internal static class LC20AD_Method_Complex
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AD_Method_Complex", typeof(LC20AD_Method_Complex).Assembly);
    }

    internal static class LC20AT_Config
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AT_Config", typeof(LC20AT_Config).Assembly);
    }

    internal static class LC20AT_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AT_Method", typeof(LC20AT_Method).Assembly);
    }

    internal static class LC20AT_Method_Complex
    {
        /// <summary>
        /// Declaration order in this file has no effect on lookups; each class resolves only its
        /// own base name.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC20AT_Method_Complex", typeof(LC20AT_Method_Complex).Assembly);
    }

    internal static class LC30AD_Config
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC30AD_Config", typeof(LC30AD_Config).Assembly);
    }

    internal static class LC30AD_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC30AD_Method", typeof(LC30AD_Method).Assembly);
    }

    internal static class LC30AD_Method_Complex
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LC30AD_Method_Complex", typeof(LC30AD_Method_Complex).Assembly);
    }

    internal static class LPGE_Method
    {
        /// <summary>
        /// LPGE has three tables: method, method parameter map and status parameter map.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LPGE_Method", typeof(LPGE_Method).Assembly);
    }

    internal static class LPGE_MethodParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LPGE_MethodParamMap", typeof(LPGE_MethodParamMap).Assembly);
    }

    internal static class LPGE_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.LPGE_StatusParamMap", typeof(LPGE_StatusParamMap).Assembly);
    }

    internal static class MXA_Method
    {
        /// <summary>
        /// The MXA, MXB and MXC method tables are independent resource sets, parallel to the
        /// SVA–SVC tables further down.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.MXA_Method", typeof(MXA_Method).Assembly);
    }

    internal static class MXB_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.MXB_Method", typeof(MXB_Method).Assembly);
    }

    internal static class MXC_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.MXC_Method", typeof(MXC_Method).Assembly);
    }

    internal static class PumpA_StatusParamMap
    {
        /// <summary>
        /// Pump A to D status maps each get their own manager. PumpD sits after PumpConfig only
        /// because of name order.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpA_StatusParamMap", typeof(PumpA_StatusParamMap).Assembly);
    }

    internal static class PumpB_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpB_StatusParamMap", typeof(PumpB_StatusParamMap).Assembly);
    }

    internal static class PumpC_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpC_StatusParamMap", typeof(PumpC_StatusParamMap).Assembly);
    }

    internal static class PumpConfig
    {
        /// <summary>
        /// PumpConfig, PumpMethod and PumpStatus are unlettered tables, separate from the per-pump
        /// A–D status maps.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpConfig", typeof(PumpConfig).Assembly);
    }

    internal static class PumpD_StatusParamMap
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpD_StatusParamMap", typeof(PumpD_StatusParamMap).Assembly);
    }

    internal static class PumpMethod
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpMethod", typeof(PumpMethod).Assembly);
    }

    internal static class PumpModuleStatus
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpModuleStatus", typeof(PumpModuleStatus).Assembly);
    }

    internal static class PumpModuleStatus_Complex
    {
        /// <summary>
        /// PumpModuleStatus_Complex is a resource set distinct from PumpModuleStatus, and keys are
        /// not shared between them.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpModuleStatus_Complex", typeof(PumpModuleStatus_Complex).Assembly);
    }

    internal static class PumpStatus
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.PumpStatus", typeof(PumpStatus).Assembly);
    }

    internal static class SVA_Method
    {
        /// <summary>
        /// The SVA, SVB and SVC method tables mirror MXA–MXC, with one manager per letter.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.SVA_Method", typeof(SVA_Method).Assembly);
    }

    internal static class SVB_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.SVB_Method", typeof(SVB_Method).Assembly);
    }

    internal static class SVC_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.SVC_Method", typeof(SVC_Method).Assembly);
    }

    internal static class TGE_Method
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.TGE_Method", typeof(TGE_Method).Assembly);
    }

    internal static class TGE_StatusParamMap
    {
        /// <summary>
        /// TGE has only a method table and a status parameter map, with no method parameter map
        /// here.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.Pump.ValDat.TGE_StatusParamMap", typeof(TGE_StatusParamMap).Assembly);
    }
}
