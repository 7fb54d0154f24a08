using System;
using System.IO;
using System.Runtime.Remoting;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    /// <summary>
    /// Creates plug-in component instances for one package by loading the assembly named in its
    /// ComponentInfo and instantiating the class.
    /// </summary>
    public class UCCreator
    {
        private readonly PackageDefinition _package;
        private readonly string _ucPath;
        /// <summary>
        /// This default is replaced by the logger passed to the second constructor.
        /// </summary>
        private DriverLogger _logger = DriverLogger.CreateErrorLogger();

        /// <summary>
        /// Initializes an instance of the UCCreator class.
        /// </summary>
        /// <param name="packageKey">A package key.</param>
        public UCCreator(string packageKey)
        {
            _package = PackageDefinitionFactory.GetPackage(packageKey);
            _ucPath = PackageDefinitionFactory.GetUCPath(packageKey);
        }


        /// <summary>
        /// Initializes an instance of the UCCreator class.
        /// </summary>
        /// <param name="packageKey">A package key.</param>
        /// <param name="logger">An instance of the DriverLogger.</param>
        public UCCreator(string packageKey, DriverLogger logger)
            : this(packageKey)
        {
            _logger = logger;
        }


        /// <summary>
        /// Creates an instance of the specified Component information.
        /// </summary>
        /// <param name="componentInfo">The Component information to be created.</param>
        /// <returns>An instance of the specified Component information.</returns>               
        private object CreateObject(ComponentInfo componentInfo)
        {
            if (componentInfo == null)
                return null;

            object instance = null;

            try
            {
                string path = componentInfo.RelativeAssemblyPath;
                string typeName = componentInfo.ClassName;

                string assemblyName = path;

                if (!Path.IsPathRooted(path))
                    assemblyName = Path.Combine(_ucPath, path);

                // CreateInstanceFrom needs a public parameterless constructor; the assembly is
                // loaded in the LoadFrom context.
                ObjectHandle result = Activator.CreateInstanceFrom(assemblyName, typeName);

                if (result != null)
                    instance = result.Unwrap();
            }
            catch (Exception e)
            {                
                _logger.LogMessage(EAuditLevel.Error, "Failed to create UC object. An exception occured.", e);
                instance = null;
            }
            return instance;
        }

        /// <summary>
        /// Creates a AutoConfigIF object.
        /// </summary>
        /// <returns>An instance of AutoConfigIF.</returns>
        public object CreateAutoConfigIF()
        {
            // Uses only the first AutoConfig entry; an empty list throws here, uncaught.
            return CreateObject(_package.AutoConfig[0].AutoConfigIF);
        }

        /// <summary>
        /// Creates a AutoConfigUI object.
        /// </summary>
        /// <returns>An instance of AutoConfigUI.</returns>
        public object CreateAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig[0].AutoConfigUI);
        }

        /// <summary>
        /// Creates a PostAutoConfigIF object.
        /// </summary>
        /// <returns>An instance of PostAutoConfigIF.</returns>
        public object CreatePostAutoConfigIF()
        {
            return CreateObject(_package.AutoConfig[0].PostAutoConfigIF);
        }

        /// <summary>
        /// Creates a PostAutoConfigUI object.
        /// </summary>
        /// <returns>An instance of PostAutoConfigUI.</returns>
        public object CreatePostAutoConfigUI()
        {
            return CreateObject(_package.AutoConfig[0].PostAutoConfigUI);
        }

        /// <summary>
        /// Creates a ConfigIF or CombinedConfigIF object for a module.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ConfigIF or CombinedConfigIF.</returns>
        public object CreateConfigIForCombinedConfigIF(string moduleID)
        {
            // The combined-module lookup runs first, so a combined module and a plain module
            // sharing an ID resolve to the combined one.
            var instance = CreateCombinedConfigIF(moduleID);
            if (instance != null)
                return instance;
            // A null result here also covers a found module whose component failed to create or is
            // not defined, and that case is logged as a missing module.
            instance = CreateConfigIF(moduleID);
            if (instance != null)
                return instance;
            _logger.Trace(string.Format("[UCCreator - CreateConfigIForCombinedConfigIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a ConfigUI or CombinedConfigUI object for a module.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ConfigUI or CombinedConfigUI.</returns>
        public object CreateConfigUIorCombinedConfigUI(string moduleID)
        {

            var instance = CreateCombinedConfigUI(moduleID);
            if (instance != null)
                return instance;
            instance = CreateConfigUI(moduleID);
            if (instance != null)
                return instance;
            _logger.Trace(string.Format("[UCCreator - CreateConfigUIorCombinedConfigUI] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }      

        /// <summary>
        /// A plain module with a matching AutoConfigID is shadowed by a combined module with the
        /// same AutoConfigID.
        /// </summary>
        public object CreateConfigIForCombinedConfigIFByAutoConfigID(string autoConfigID)
        {
            var instance = PackageDefinisionHelper.FindCombineModuleFromAutoConfigID(_package, autoConfigID);
            if (instance != null)
                return CreateObject(instance.CombinedConfigIF);

            var module = PackageDefinisionHelper.FindModuleFromAutoConfigID(_package, autoConfigID);
            if (module == null)
                return null;

            return CreateObject(module.ConfigIF);
        }

        public object CreateConfigUIorCombinedConfigUIByAutoConfigID(string autoConfigID)
        {
            var instance = PackageDefinisionHelper.FindCombineModuleFromAutoConfigID(_package, autoConfigID);
            if (instance != null)
                return CreateObject(instance.CombinedConfigUI);

            var module = PackageDefinisionHelper.FindModuleFromAutoConfigID(_package, autoConfigID);
            if (module == null)
                return null;

            return CreateObject(module.ConfigUI);
        }

        /// <summary>
        /// Creates a CombinedConfigIF object for a combined module.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of CombinedConfigIF.</returns>
        private object CreateCombinedConfigIF(string moduleID)
        {
            CombinedModuleCategoryType module = FindCombinedModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.CombinedConfigIF);
            }

            return null;
        }

        /// <summary>
        /// Creates a CombinedConfigUI object for a combined module.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of CombinedConfigUI.</returns>
        private object CreateCombinedConfigUI(string moduleID)
        {
            CombinedModuleCategoryType module = FindCombinedModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.CombinedConfigUI);
            }

            return null;
        }

        /// <summary>
        /// Creates a ConfigIF object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ConfigIF.</returns>
        public object CreateConfigIF(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.ConfigIF);
            }

            _logger.Trace(string.Format("[UCCreator - CreateConfigIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a ConfigUI object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ConfigUI.</returns>
        public object CreateConfigUI(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.ConfigUI);
            }

            _logger.Trace(string.Format("[UCCreator - CreateConfigUI] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a ControlIF object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ControlIF.</returns>
        public object CreateControlIF(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.ControlIF);
            }

            _logger.Trace(string.Format("[UCCreator - CreateControlIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a ProcessIF object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of ProcessIF.</returns>
        public object CreateProcessIF(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.ProcessIF);
            }

            _logger.Trace(string.Format("[UCCreator - CreateProcessIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a MethodUI object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of MethodUI.</returns>
        public object CreateMethodUI(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.MethodUI);
            }

            _logger.Trace(string.Format("[UCCreator - CreateMethodUI] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a StatusUI object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of StatusUI.</returns>
        public object CreateStatusUI(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.StatusUI);
            }

            _logger.Trace(string.Format("[UCCreator - CreateStatusUI] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a UnifiedControlIF object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of UnifiedControlIF.</returns>
        public object CreateUnifiedControlIF(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.UnifiedControlIF);
            }

            _logger.Trace(string.Format("[UCCreator - CreateUnifiedControlIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Creates a UnifiedStatusUI object.
        /// </summary>
        /// <param name="moduleID">A module id.</param>
        /// <returns>An instance of UnifiedStatusUI.</returns>
        public object CreateUnifiedStatusUI(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.UnifiedStatusUI);
            }

            _logger.Trace(string.Format("[UCCreator - CreateUnifiedStatusUI] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Only combined modules have an AutoConfigID here. Returns an empty string, not null, when
        /// the ID is not found.
        /// </summary>
        public string GetAutoConfigID(string moduleID)
        {
            CombinedModuleCategoryType module = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);
            if (module == null)
            {
                _logger.LogMessage(EAuditLevel.Error,
                    string.Format("[UCCreator - GetAutoConfigID] Failed to Find Module. ModuleID:{0} is not correct.", moduleID)
                    );
                return string.Empty;
            }
            return module.AutoConfigID;
        }

        public object CreateGenericIF(string moduleID)
        {
            ModuleCategoryType module = FindModule(moduleID);
            if (module != null)
            {
                return CreateObject(module.GenericIF);
            }

            _logger.Trace(string.Format("[UCCreator - CreateGenericIF] Failed to Find Module. ModuleID:{0} is not correct.", moduleID));
            return null;
        }

        /// <summary>
        /// Finds a Combined module by the specified moduleID.
        /// </summary>
        /// <param name="moduleID">A module ID.</param>
        /// <returns>A found combined module</returns>
        private CombinedModuleCategoryType FindCombinedModule(string moduleID)
        {
            CombinedModuleCategoryType module = PackageDefinisionHelper.FindCombinedModule(_package, moduleID);

            if (module == null)
                return null;

            return module;
        }

        /// <summary>
        /// Finds a module by the specified moduleID.
        /// </summary>
        /// <param name="moduleID">A module ID.</param>
        /// <returns>A found module</returns>
        private ModuleCategoryType FindModule(string moduleID)
        {
            ModuleCategoryType module = PackageDefinisionHelper.FindModule(_package, moduleID);
            if (module == null)
                return null;

            return module;
        }
    }
}
