/*
 * Static lookups over a package's module tree. Module searches check the top-level modules first,
 * then the sub-modules of every combined module, and return the first match by ID or AutoConfigID.
 * Combined modules themselves are searched by separate methods. Each lookup counts matches before
 * calling First, so it walks the sequence twice. ConvertToRoleID and ToModuleIDFromAutoConfigID
 * fetch the package by key from PackageDefinitionFactory; the other methods take the package
 * directly.
 */
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public class PackageDefinisionHelper
    {
        public static string ConvertToRoleID(string packageKey, string moduleID)
        {
            // Returns null when no module or sub-module has this ID; a combined module's own ID is
            // not matched here.
            IModuleCategory module = FindModule(PackageDefinitionFactory.GetPackage(packageKey), moduleID);
            if (module == null)
            {
                return null;
            }

            return module.RoleID;
        }


        public static string ToModuleIDFromAutoConfigID(string packageKey, string autoConfigID)
        {
            IPackageDefinition package = PackageDefinitionFactory.GetPackage(packageKey);
            IModuleCategory module = FindModuleFromAutoConfigID(package, autoConfigID);
            if (module == null)
            {
                // When neither a module nor a sub-module has the AutoConfigID, the combined module
                // that has it supplies the ID. If that also misses, the null result is
                // dereferenced and a NullReferenceException escapes, so callers must pass an
                // AutoConfigID that exists.
                return FindCombineModuleFromAutoConfigID(package, autoConfigID).ID;
            }

            return module.ID;
        }

        public static IModuleCategory FindModuleFromAutoConfigID(IPackageDefinition package, string autoConfigID)
        {
            int count = package.ModuleCategory.Count(x => x.AutoConfigID == autoConfigID);
            if (0 < count)
            {
                return package.ModuleCategory.First(x => x.AutoConfigID == autoConfigID);
            }
            else
            {
                // Reached only when no top-level module matches, so a top-level module wins over a
                // sub-module with the same AutoConfigID.
                count = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).Count(x => x.AutoConfigID == autoConfigID);
                if (0 < count)
                {
                    return package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).First(x => x.AutoConfigID == autoConfigID);
                }
            }

            return null;
        }

        public static ICombinedModuleCategory FindCombineModuleFromAutoConfigID(IPackageDefinition package, string autoConfigID)
        {
            int count = package.CombinedModuleCategory.Count(x => x.AutoConfigID == autoConfigID);
            if (0 < count)
            {
                return package.CombinedModuleCategory.First(x => x.AutoConfigID == autoConfigID);
            }

            return null;
        }

        public static IModuleCategory FindModule(IPackageDefinition package, string moduleID)
        {
            int count = package.ModuleCategory.Count(x => x.ID == moduleID);
            if (0 < count)
            {
                return package.ModuleCategory.First(x => x.ID == moduleID);
            }
            else
            {
                // Same order as above: a sub-module is found only if no top-level module has this
                // ID.
                count = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).Count(x => x.ID == moduleID);
                if (0 < count)
                {
                    return package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).First(x => x.ID == moduleID);
                }
            }

            return null;
        }

        public static ICombinedModuleCategory FindCombinedModule(IPackageDefinition package, string moduleID)
        {
            int count = package.CombinedModuleCategory.Count(x => x.ID == moduleID);
            if (0 < count)
            {
                return package.CombinedModuleCategory.First(x => x.ID == moduleID);
            }

            return null;
        }

        public static IRole FindRoleFromModuleID(IPackageDefinition package, string moduleID)
        {
            IModuleCategory module = FindModule(package, moduleID);
            if (module != null)
            {
                // First throws InvalidOperationException when the package has no role with the
                // module's RoleID; null comes back only when the module itself is missing.
                return package.Role.First(x => x.ID == module.RoleID);
            }

            return null;
        }

        public static bool IsUnifiedStatus(IPackageDefinition package, string moduleID)
        {
            IModuleCategory module = FindModule(package, moduleID);
            if (module == null)
            {
                return false;
            }
            // ModuleCategory leaves UnifiedStatusUI null when the definition gives none, so a
            // non-null descriptor marks a unified-status module.
            return module.UnifiedStatusUI != null;
        }

        public static bool IsUnifiedControl(IPackageDefinition package, string moduleID)
        {
            IModuleCategory module = FindModule(package, moduleID);
            if (module == null)
            {
                return false;
            }
            // Same rule for UnifiedControlIF: false both for an unknown ID and for a module
            // without that descriptor.
            return module.UnifiedControlIF != null;
        }

        /// <summary>
        /// Unlike the other lookups, this checks the combined module IDs before the plain modules
        /// and their sub-modules.
        /// </summary>
        public static string AutoConfigIDFromModuleID(IPackageDefinition package, string moduleID)
        {
            // Without a combined-module list this returns null at once, even if a plain module has
            // the ID.
            if (package.CombinedModuleCategory == null)
            {
                return null;
            }
            int count = package.CombinedModuleCategory.Count(x => x.ID == moduleID);
            if (0 < count)
            {
                return package.CombinedModuleCategory.First(x => x.ID == moduleID).AutoConfigID;
            }
            else
            {
                IModuleCategory module = FindModule(package, moduleID);
                if (module != null)
                {
                    return module.AutoConfigID;
                }
            }

            return null;
        }

    }
}
