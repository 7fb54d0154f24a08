/*
 * Creates the driver's RC interface and UI objects by reflection. The type to create is described
 * by RCAssemblyInfo entries in a PackageDefinition. The constructor resolves that definition once
 * through PackageDefinitionFactory. Each Create method selects one entry and passes it to the
 * private CreateObject. Entries are taken from the package AutoConfig section, the package itself,
 * or a module found by ID. CreateObject loads the assembly file, instantiates the named class and
 * returns it as an untyped object, or null on failure.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using Calvetix.CBMNetHelper.PackageDefinitions;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    public class RCCreator
    {

        private readonly PackageDefinition _package;
        public RCCreator(string packageKey)
        {
            // Which definition is loaded depends on DriverCustomization. With a customized RC
            // path, packageKey has no effect.
            _package = PackageDefinitionFactory.Create(packageKey);
        }


        [Obsolete]
        public static object CreateObject(RCAssemblyInfo assemblyInfo, string assemblyDirectory)
        {
            object rc = null;

            try
            {
                var assemblyPath = assemblyInfo.AssemblyName;
                var className = assemblyInfo.ClassName;

                // AssemblyNameが相対パスの場合、絶対パスに置き換える
                if (!Path.IsPathRooted(assemblyPath) && !string.IsNullOrEmpty(assemblyDirectory))
                {
                    assemblyPath = Path.Combine(assemblyDirectory, assemblyPath);
                }
                ObjectHandle handle = Activator.CreateInstanceFrom(assemblyPath, className);
                if (handle != null)
                    rc = handle.Unwrap();
            }
            catch (Exception)
            {
                rc = null;
            }
            return rc;
        }
        /// <summary>
        /// A rooted AssemblyName is used as is. A relative one is joined to the package Directory
        /// when that is non-empty; for example, "Foo.dll" with Directory "C:\Pkg" becomes
        /// "C:\Pkg\Foo.dll".
        /// </summary>
        private object CreateObject(RCAssemblyInfo assemblyInfo)
        {
            object rc = null;

            try
            {
                var assemblyPath = assemblyInfo.AssemblyName;
                var className = assemblyInfo.ClassName;

                // AssemblyNameが相対パスの場合、絶対パスに置き換える
                if (!Path.IsPathRooted(assemblyPath) && !string.IsNullOrEmpty(_package.Directory))
                {
                    assemblyPath = Path.Combine(_package.Directory, assemblyPath);
                }
                // CreateInstanceFrom loads the assembly from the file path and constructs the
                // class through its public parameterless constructor. Unwrap yields the instance.
                // Any exception from these steps is swallowed and null is returned.
                ObjectHandle handle = Activator.CreateInstanceFrom(assemblyPath, className);
                if (handle != null)
                    rc = handle.Unwrap();
            }
            catch (Exception)
            {
                rc = null;
            }
            return rc;

        }

        // Auto Config IF生成
        public object CreateAutoConfigIF()
        {
            // Accessing _package.AutoConfig happens before CreateObject's try block. Exceptions
            // from it therefore reach the caller instead of becoming null.
            var infos = _package.AutoConfig.AutoConfigIF;
            return CreateObject(infos);
        }

        // Auto Config UI生成
        public object CreateAutoConfigUI()
        {
               var infos = _package.AutoConfig.AutoConfigUI;
               return CreateObject(infos);
        }

        // Post Auto Config IF生成
        public object CreatePostAutoConfigIF()
        {
            var infos = _package.AutoConfig.PostAutoConfigIF; 
            return CreateObject(infos);
        }

        // Post Auto Config UI生成
        public object CreatePostAutoConfigUI()
        {
            var infos = _package.AutoConfig.PostAutoConfigUI;
            return CreateObject(infos);
        }

        // Unified Control IF生成
        public object CreateUnifiedControlIF()
        {
            var infos = _package.UnifiedControlIF;
            return CreateObject(infos);
        }

        // Config IF生成
        public object CreateConfigIF(string moduleID)
        {
            // The module lookup and the property read run outside CreateObject's try block.
            // Exceptions raised there propagate to the caller.
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            var infos = moduleDefinition.ConfigIF;
            return CreateObject(infos);
        }

        // Config UI生成
        public object CreateConfigUI(string moduleID)
        {
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            var infos = moduleDefinition.ConfigUI;
            return CreateObject(infos);
        }

        // Control IF生成
        public object CreateControlIF(string moduleID)
        {
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            var infos = moduleDefinition.ControlIF;
            return CreateObject(infos);
        }

        // Process IF生成
        public object CreateProcessIF(string moduleID)
        {
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            var infos = moduleDefinition.ProcessIF;
            return CreateObject(infos);
        }

        // Method UI生成
        public object CreateMethodUI(string moduleID)
        {
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            var infos = moduleDefinition.MethodUI;
            return CreateObject(infos);
        }

        // Status UI生成
        public object CreateStatusUI(string moduleID)
        {
            var moduleDefinition = _package.GetModuleInfoFromID(moduleID);
            // The result is an untyped object, so callers must cast it to the interface they
            // expect and check for null.
            var infos = moduleDefinition.StatusUI;
            return CreateObject(infos);
        }


    }
}
