/*
 * Looks up modules in a package definition by module ID or by auto-configuration ID, and converts
 * between the two. Top-level modules sit in ModuleCategory; combined modules sit in
 * CombinedModuleCategory, each with its own SubModuleCategory list. A null CombinedModuleCategory
 * is treated as having no combined modules. Each search counts matches before taking the first
 * one, so duplicates resolve to the earliest in sequence order, and no match yields null rather
 * than an exception.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class PackageDefinisionHelper
    {
        /// <summary>
        /// Returns null when the module ID matches neither a top-level module nor a sub module.
        /// </summary>
        public static string ConvertToRoleID(string packageKey, string moduleID)
        {
            var package = PackageDefinitionFactory.GetPackage(packageKey);
            var module = FindModule(package, moduleID);
            if (null == module)
            {
                return null;
            }
            return module.RoleID;
        }

        /// <summary>
        /// Plain and sub modules take priority over combined modules. For example, if an
        /// auto-config ID matches both a sub module and a combined module, the sub module's ID is
        /// returned.
        /// </summary>
        public static String ToModuleIDFromAutoConfigID(String packageKey, String autoConfigID)
        {
            var package = PackageDefinitionFactory.GetPackage(packageKey);
            var mt = FindModuleFromAutoConfigID(package, autoConfigID);
            if (null == mt)
            {
                var cmt = FindCombineModuleFromAutoConfigID(package, autoConfigID);

                return (null == cmt) ? null : cmt.ID;
            }

            return mt.ID;
        }


        public static ModuleCategoryType FindModuleFromAutoConfigID(PackageDefinition package,
                                                                    String autoConfigID)
        {
            // Top-level modules are checked first, so a top-level match hides any sub module with
            // the same auto-config ID.
            var firstLevelCount = package.ModuleCategory.Count(x => x.AutoConfigID == autoConfigID);

            if (0 < firstLevelCount)
            {
                var module = package.ModuleCategory.First(x => x.AutoConfigID == autoConfigID);

                return module;
            }

            // A package without combined modules has no sub modules to search.
            if (null == package.CombinedModuleCategory)
            {
                return null;
            }

            // SelectMany flattens the sub module lists of all combined modules, which are searched
            // in combined-module order.
            var secondLevelCount = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory)
                                          .Count(x => x.AutoConfigID == autoConfigID);

            if (0 < secondLevelCount)
            {
                var module = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory)
                                    .First(x => x.AutoConfigID == autoConfigID);

                return module;
            }

            return null;
        }

        public static CombinedModuleCategoryType FindCombineModuleFromAutoConfigID(PackageDefinition package,
                                                                                   String autoConfigID)
        {
            if (null == package.CombinedModuleCategory)
            {
                return null;
            }

            var secondLevelCount = package.CombinedModuleCategory.Count(x => x.AutoConfigID == autoConfigID);

            if (0 < secondLevelCount)
            {
                return   package.CombinedModuleCategory.First(x => x.AutoConfigID == autoConfigID);             
            }

            return null;
        }

        /// <summary>
        /// Uses the same two-level order as the auto-config search but matches on ID: top-level
        /// modules first, then sub modules. Combined modules themselves are never matched here.
        /// </summary>
        public static ModuleCategoryType FindModule(PackageDefinition package, String moduleID)
        {
            var firstLevelCount = package.ModuleCategory.Count(x => x.ID == moduleID);

            if (0 < firstLevelCount)
            {
                var module = package.ModuleCategory.First(x => x.ID == moduleID);

                return module;
            }

            if (null == package.CombinedModuleCategory)
            {
                return null;
            }

            var secondLevelCount = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory)
                                          .Count(x => x.ID == moduleID);

            if (0 < secondLevelCount)
            {
                var module = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory)
                                    .First(x => x.ID == moduleID);

                return module;
            }

            return null;
        }

        /// <summary>
        /// Searches only the combined modules themselves, not their sub modules.
        /// </summary>
        public static CombinedModuleCategoryType FindCombinedModule(PackageDefinition package, String moduleID)
        {
            if (null == package.CombinedModuleCategory)
            {
                return null;
            }

            var secondLevelCount = package.CombinedModuleCategory.Count(x => x.ID == moduleID);

            if (0 < secondLevelCount)
            {
                var module = package.CombinedModuleCategory.First(x => x.ID == moduleID);

                return module;
            }

            return null;
        }

        /// <summary>
        /// Combined modules are searched first, then top-level modules and then sub modules.
        /// </summary>
        public static String AutoConfigIDFromModuleID(PackageDefinition package, String moduleID)
        {
            if (null == package.CombinedModuleCategory)
            {
                var plainModule = FindModule(package, moduleID);

                return (null == plainModule) ? null : plainModule.AutoConfigID;
            }

            var secondLevelCount = package.CombinedModuleCategory.Count(x => x.ID == moduleID);

            // This is the reverse of the priority in ToModuleIDFromAutoConfigID. If a combined
            // module and a sub module both have ID "X", the combined module's AutoConfigID is
            // returned.
            if (0 < secondLevelCount)
            {
                var cmt =  package.CombinedModuleCategory.First(x => x.ID == moduleID);

                return cmt.AutoConfigID;
            }

            var module = FindModule(package, moduleID);

            return (null == module) ? null : module.AutoConfigID;


        }
    }
}
