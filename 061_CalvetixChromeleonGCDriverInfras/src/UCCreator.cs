/*
 * Creates a package's component objects, its interfaces and UIs, by looking up each component's
 * assembly path and class name in the package definition. It then instantiates that class from
 * that assembly. The package definition and the UC base directory are fetched once, at
 * construction. Module lookups go through PackageDefinisionHelper. A missing module or a failed
 * instantiation is logged and gives null. The combined-or-plain methods try the combined module
 * first and fall back to the plain module.
 */
using System;
using System.IO;
using System.Runtime.Remoting;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class UCCreator
    {
        private readonly PackageDefinition _package;

        private readonly string _ucPath;

        /// <summary>
        /// Used unless a logger is passed in; log name is "Calvetix.Log_".
        /// </summary>
        private DriverLogger _logger = new DriverLogger("Calvetix.Log", string.Empty);

        public UCCreator(String packageKey)
        {
            _package = PackageDefinitionFactory.GetPackage(packageKey);
            _ucPath = (PackageDefinitionFactory.GetUCPath(packageKey));
        }

        public UCCreator(String packageKey, DriverLogger logger)
            : this(packageKey)
        {
            _logger = logger;
        }

        /// <summary>
        /// Relative assembly paths are combined with the UC directory and rooted ones are used
        /// unchanged, e.g. "Sub\Ctrl.dll" with _ucPath "C:\UC" loads "C:\UC\Sub\Ctrl.dll". A null
        /// component info returns null without logging. Any load or creation exception is logged at
        /// Error level and gives null.
        /// </summary>
        private Object CreateObject(ComponentInfo componentInfo)
        {
            if (null == componentInfo)
            {
                return null;
            }

            Object ucObject = null;

            try
            {
                var relativePath = componentInfo.RelativeAssemblyPath;
                var className = componentInfo.ClassName;

                var path = relativePath;

                if (!Path.IsPathRooted(relativePath))
                {
                    path = Path.Combine(_ucPath, relativePath);
                }

                // CreateInstanceFrom loads the assembly from the file path and calls the class's
                // parameterless constructor; Unwrap then returns the created object.
                var objectHandle = Activator.CreateInstanceFrom(path, className);

                if (null != objectHandle)
                {
                    ucObject = objectHandle.Unwrap();
                }
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to create UC object. An exception occured.", e);
                ucObject = null;
            }

            return ucObject;
        }

        /// <summary>
        /// Uses only the first AutoConfig entry of the package, as do the three methods below.
        /// </summary>
        public Object CreateAutoConfigIF()
        {
            return CreateObject(_package.AutoConfig[0].AutoConfigIF);
        }

        public Object CreateAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig[0].AutoConfigUI);
        }

        public Object CreatePostAutoConfigIF()
        {
            return CreateObject(_package.AutoConfig[0].PostAutoConfigIF);
        }

        public Object CreatePostAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig[0].PostAutoConfigUI);
        }

        /// <summary>
        /// When the ID names a plain module, the combined lookup has already logged an error before
        /// the fallback. A combined module whose component fails to create also falls back to the
        /// plain module.
        /// </summary>
        public Object CreateConfigIForCombinedConfigIF(String moduleID)
        {
            var combinedConfigIF = CreateCombinedConfigIF(moduleID);

            return (null == combinedConfigIF) ? CreateConfigIF(moduleID) : combinedConfigIF;
        }

        public Object CreateConfigUIorCombinedConfigUI(String moduleID)
        {
            var combinedConfigUI = CreateCombinedConfigUI(moduleID);

            return (null == combinedConfigUI) ? CreateConfigUI(moduleID) : combinedConfigUI;
        }

        /// <summary>
        /// Here the combined lookup goes straight through the helper, so a miss logs nothing.
        /// Unlike the ID-based variant, a combined module whose component yields null does not fall
        /// back to a plain module.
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

        public Object CreateConfigUIorCombinedConfigUIByAutoConfigID(String autoConfigID)
        {
            var cmt = PackageDefinisionHelper.FindCombineModuleFromAutoConfigID(_package, autoConfigID);
            if (null != cmt)
            {
                return CreateObject(cmt.CombinedConfigUI);
            }

            var mt = PackageDefinisionHelper.FindModuleFromAutoConfigID(_package, autoConfigID);

            return (null == mt) ? null : CreateObject(mt.ConfigUI);
        }

        public Object CreateCombinedConfigIF(String moduleID)
        {
            var module = FindCombinedModule(moduleID);

            return null == module ? null : CreateObject(module.CombinedConfigIF);            
        }

        public Object CreateCombinedConfigUI(String moduleID)
        {
            var module = FindCombinedModule(moduleID);

            return null == module ? null : CreateObject(module.CombinedConfigUI);
        }

        /// <summary>
        /// Finds the module among top-level modules and the sub modules of combined modules. The
        /// methods down to CreateUnifiedStatusUI differ only in which component of the module they
        /// create.
        /// </summary>
        public Object CreateConfigIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ConfigIF);
        }

        public Object CreateConfigUI(String moduleID)
        {
            var module = FindModule(moduleID);
            
            return null == module ? null : CreateObject(module.ConfigUI);
        }

        public Object CreateControlIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.ControlIF);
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

        public Object CreateStatusUI(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.StatusUI);
        }

        public Object CreateUnifiedControlIF(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.UnifiedControlIF);
        }

        public Object CreateUnifiedStatusUI(String moduleID)
        {
            var module = FindModule(moduleID);

            return null == module ? null : CreateObject(module.UnifiedStatusUI);
        }

        /// <summary>
        /// Looks only at combined modules, so a plain module ID logs an error and returns an empty
        /// string, not null.
        /// </summary>
        public String GetAutoConfigID(String moduleID)
        {
            var module = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);

            if (null == module)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to Find Module. ModuleID is not correct.");
                return String.Empty;
            }

            return module.AutoConfigID;
        }

        /// <summary>
        /// Both private finders add one error log per missing module on top of the helper's null
        /// result.
        /// </summary>
        private CombinedModuleCategoryType FindCombinedModule(String moduleID)
        {
            var module = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);

            if (null == module)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to Find Module. ModuleID is not correct.");
                return null;
            }

            return module;
        }

        private ModuleCategoryType FindModule(String moduleID)
        {
            var module = PackageDefinisionHelper.FindModule(_package, moduleID);

            if (null == module)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to Find Module. ModuleID is not correct.");
                return null;
            }

            return module;
        }
    }
}
