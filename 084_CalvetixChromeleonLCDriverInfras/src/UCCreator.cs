using System;
using System.IO;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Creates package components by reflection from the assembly path and class name in the
    /// package definition. Relative assembly paths are taken from the package folder
    /// (PackageDefinitionFactory.GetUCPath). An unknown package key gives a creator whose Create
    /// calls throw NullReferenceException.
    /// </summary>
    public class UCCreator
    {
        private readonly IPackageDefinition _package;

        private readonly string _ucPath;

        private DriverLogger _logger = new DriverLogger("Calvetix.Log", string.Empty);

        public UCCreator(String packageKey)
        {
            _package = PackageDefinitionFactory.GetPackage(packageKey);
            _ucPath = PackageDefinitionFactory.GetUCPath(packageKey);
        }

        /// <summary>
        /// The package's ID is its package key.
        /// </summary>
        public UCCreator(IPackageDefinition package)
        {
            _package = package;
            _ucPath = PackageDefinitionFactory.GetUCPath(package.ID);
        }

        /// <summary>
        /// Returns null for a component the definition does not name and for any creation
        /// failure; failures are logged, never thrown.
        /// </summary>
        private Object CreateObject(IComponentInfo componentInfo)
        {
            if (null == componentInfo)
            {
                return null;
            }

            try
            {
                var path = componentInfo.RelativeAssemblyPath;
                if (!Path.IsPathRooted(path))
                {
                    path = Path.Combine(_ucPath, path);
                }

                var objectHandle = Activator.CreateInstanceFrom(path, componentInfo.ClassName);

                return (null == objectHandle) ? null : objectHandle.Unwrap();
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to create UC object. An exception occured.", e);
                return null;
            }
        }

        /// <summary>
        /// The auto config components come from the package's first AutoConfig entry.
        /// </summary>
        public Object CreateAutoConfigIF()
        {
            return CreateObject(_package.AutoConfig.First().AutoConfigIF);
        }

        public Object CreateAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig.First().AutoConfigUI);
        }

        public Object CreateOfflineAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig.First().OfflineAutoConfigUI);
        }

        public Object CreatePostAutoConfigIF()
        {
            return CreateObject(_package.AutoConfig.First().PostAutoConfigIF);
        }

        public Object CreatePostAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig.First().PostAutoConfigUI);
        }

        /// <summary>
        /// A combined module with this ID gives its combined component; otherwise the plain or
        /// sub module's own component is built.
        /// </summary>
        public Object CreateConfigIForCombinedConfigIF(String moduleID)
        {
            var combined = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);

            return (null == combined) ? CreateConfigIF(moduleID) : CreateObject(combined.CombinedConfigIF);
        }

        public Object CreateConfigUIorCombinedConfigUI(String moduleID)
        {
            var combined = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);
            if (null != combined)
            {
                return CreateObject(combined.CombinedConfigUI);
            }

            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ConfigUI);
        }

        /// <summary>
        /// Combined modules are searched before plain and sub modules for the same auto config ID.
        /// </summary>
        public Object CreateConfigIForCombinedConfigIFByAutoConfigID(String autoConfigID)
        {
            var cmt = PackageDefinisionHelper.FindCombineModuleFromAutoConfigID(_package, autoConfigID);
            if (null != cmt)
            {
                return CreateObject(cmt.CombinedConfigIF);
            }

            var mt = PackageDefinisionHelper.FindModuleFromAutoConfigID(_package, autoConfigID);

            return (null == mt) ? null : CreateObject(mt.ConfigIF);
        }

        public Object CreateCombinedConfigIF(String moduleID)
        {
            var module = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);
            if (null == module)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to Find Module. ModuleID is not correct.");
                return null;
            }

            return CreateObject(module.CombinedConfigIF);
        }

        public Object CreateConfigIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ConfigIF);
        }

        public Object CreateControlIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ControlIF);
        }

        public Object CreateUnifiedControlIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.UnifiedControlIF);
        }

        public Object CreateProcessIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ProcessIF);
        }

        public Object CreateMethodUI(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.MethodUI);
        }

        /// <summary>
        /// Plain modules first, then sub modules of combined modules; a miss is logged.
        /// </summary>
        private IModuleCategory FindModule(String moduleID)
        {
            var module = PackageDefinisionHelper.FindModule(_package, moduleID);

            if (null == module)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to Find Module. ModuleID is not correct.");
            }

            return module;
        }
    }
}
