/*
 * Searches a deserialized package definition for modules and combined modules by module ID or by
 * auto-configuration ID, and maps between those IDs and role IDs. The plain-module finders try the
 * top-level ModuleCategory list first and then the SubModuleCategory entries of every combined
 * module, so a top-level match wins over a sub-module with the same key. Each finder returns null
 * when nothing matches. The packageKey overloads fetch the package through
 * PackageDefinitionFactory, which caches it per key.
 */
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public class PackageDefinisionHelper
    {
        /// <summary>
        /// Converts a module ID to a role ID.
        /// </summary>
        /// <param name="packageKey">Package Key</param>
        /// <param name="moduleID">The module ID to be converted.</param>
        /// <returns>A role ID.</returns>
        public static string ConvertToRoleID(string packageKey, string moduleID)
        {
            // Repeated calls with the same key reuse the one definition cached by the factory.
            var package = PackageDefinitionFactory.GetPackage(packageKey);

            var module = FindModule(package, moduleID);
            if (module == null)
                return null;

            return module.RoleID;
        }

        public static string ToModuleIDFromAutoConfigID(string packageKey, string autoConfigID)
        {
            PackageDefinition package = PackageDefinitionFactory.GetPackage(packageKey);

            // Plain modules and sub-modules are tried first; only when none carries the
            // auto-config ID does the search fall back to the combined modules themselves and
            // return the combined module's own ID.
            var module = FindModuleFromAutoConfigID(package, autoConfigID);
            if (module == null)
            {
                // Retry with CombinedModule
                CombinedModuleCategoryType cModule = FindCombineModuleFromAutoConfigID(package, autoConfigID);
                if (cModule == null)
                    return null;
                return cModule.ID;
            }

            return module.ID;
        }

        /// <summary>
        /// Find Module from AutoConfigID
        /// </summary>
        public static ModuleCategoryType FindModuleFromAutoConfigID(PackageDefinition package, string autoConfigID)
        {
            // Unlike the other finders in this class, a null package returns null here instead of
            // reaching the category lists.
            if (package == null)
                return null;

            int count;
            ModuleCategoryType module;

            if (package.ModuleCategory != null)
            {
                // The count guards the following First call, which would throw rather than return
                // null when nothing matches.
                count = package.ModuleCategory.Count(x => x.AutoConfigID == autoConfigID);

                if (0 < count)
                {
                    module = package.ModuleCategory.First<ModuleCategoryType>(x => x.AutoConfigID == autoConfigID);
                    return module;
                }
            }

            if (package.CombinedModuleCategory != null)
            {
                // SelectMany flattens the sub-modules of all combined modules in declaration
                // order, so for combined modules A{a1,a2} and B{b1} the candidates are checked as
                // a1, a2, b1 and the first match is returned.
                count = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).Count<ModuleCategoryType>(x => x.AutoConfigID == autoConfigID);

                if (0 < count)
                {
                    module =
                        package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).First<ModuleCategoryType>(
                            x => x.AutoConfigID == autoConfigID);
                    return module;
                }
            }

            return null;
        }


        /// <summary>
        /// Find Combined Module from AutoConfigID
        /// </summary>
        public static CombinedModuleCategoryType FindCombineModuleFromAutoConfigID(PackageDefinition package, string autoConfigID)
        {
            if (package.CombinedModuleCategory == null)
                return null;

            // Only the combined modules' own AutoConfigID values are compared here, not those of
            // their sub-modules.
            int count = package.CombinedModuleCategory.Count(x => x.AutoConfigID == autoConfigID);

            if (0 < count)
            {
                var cModule =
                    package.CombinedModuleCategory.First<CombinedModuleCategoryType>(x => x.AutoConfigID == autoConfigID);
                return cModule;
            }

            return null;
        }

        /// <summary>
        /// Finds a module by the specified module id.
        /// </summary>
        /// <param name="package">The PackageDefinition instance to be processed.</param>
        /// <param name="moduleID">A module id.</param>
        /// <returns>The found module</returns>
        public static ModuleCategoryType FindModule(PackageDefinition package, string moduleID)
        {
            int count;
            ModuleCategoryType module;

            // Same two-stage order as FindModuleFromAutoConfigID, keyed on module ID instead:
            // top-level modules first, then sub-modules of combined modules.
            if (package.ModuleCategory != null)
            {
                count = package.ModuleCategory.Count(x => x.ID == moduleID);

                if (0 < count)
                {
                    module = package.ModuleCategory.First<ModuleCategoryType>(x => x.ID == moduleID);
                    return module;
                }
            }

            if (package.CombinedModuleCategory != null)
            {
                count = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).Count<ModuleCategoryType>(x => x.ID == moduleID);

                if (0 < count)
                {
                    module = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).First<ModuleCategoryType>(x => x.ID == moduleID);
                    return module;
                }
            }

            return null;
        }


        /// <summary>
        /// Finds a Combined module by the specified module id.
        /// </summary>
        /// <param name="package">The PackageDefinition instance to be processed.</param>
        /// <param name="moduleID">A module id.</param>
        /// <returns>The found combined module</returns>
        public static CombinedModuleCategoryType FindCombinedModule(PackageDefinition package, string moduleID)
        {
            if (package.CombinedModuleCategory == null)
                return null;

            // Only combined modules are matched; a plain or sub-module ID returns null.
            int count = package.CombinedModuleCategory.Count(x => x.ID == moduleID);

            if (0 < count)
            {
                var cModule = package.CombinedModuleCategory.First<CombinedModuleCategoryType>(x => x.ID == moduleID);
                return cModule;
            }

            return null;
        }

        /// <summary>
        /// Returns the AutoConfigID from the modeule definition.
        /// </summary>
        /// <param name="package">The Package Definition.</param>
        /// <param name="moduleID">The modulel ID to search for.</param>
        /// <returns>The AutoConfigID.</returns>
        public static string AutoConfigIDFromModuleID(PackageDefinition package, string moduleID)
        {
            int count;

            // Check if the module is a combined module.
            if (package.CombinedModuleCategory == null)
            {
                var plainModule = FindModule(package, moduleID);
                return plainModule == null ? null : plainModule.AutoConfigID;
            }

            // Combined modules are checked before plain ones here, the reverse of FindModule, so a
            // combined module that shares an ID with a plain module supplies its AutoConfigID.
            count = package.CombinedModuleCategory.Count<CombinedModuleCategoryType>(x => x.ID == moduleID);
            if (0 < count)
            {
                var cModule = package.CombinedModuleCategory.First<CombinedModuleCategoryType>(x => x.ID == moduleID);

                return cModule.AutoConfigID;
            }

            if (package.ModuleCategory != null && package.ModuleCategory.Any(x => x.ID == moduleID))
                return package.ModuleCategory.First<ModuleCategoryType>(x => x.ID == moduleID).AutoConfigID;

            // Sub-modules of combined modules are searched last, after both the combined modules
            // and the top-level modules have missed.
            count = package.CombinedModuleCategory.SelectMany<CombinedModuleCategoryType, ModuleCategoryType>(x => x.SubModuleCategory).
                Count<ModuleCategoryType>(x => x.ID == moduleID);

            if (0 < count)
            {
                var module = package.CombinedModuleCategory.SelectMany(x => x.SubModuleCategory).First<ModuleCategoryType>(x => x.ID == moduleID);
                return module.AutoConfigID;
            }

            return null;
        }
    }
}
