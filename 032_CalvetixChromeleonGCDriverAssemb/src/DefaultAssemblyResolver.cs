using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    /// <summary>
    /// A Search Class of the Assembly.
    /// </summary>
    public class DefaultAssemblyResolver
    {
        /// <summary>
        /// Initialize a new instance of the DefaultAssemblyResolver.
        /// </summary>
        private DefaultAssemblyResolver()
        {
        }

        /// <summary>
        /// Gets the assembly with a full path. 
        /// </summary>
        /// <param name="info">The folder to search in.</param>
        /// <param name="assemblyName">The Assembly name .</param>
        /// <return>The assembly result. If the result is failed then this method returns null.</return>
        private static Assembly GetAssembly(DirectoryInfo info, string assemblyName)
        {
            try
            {
                string infoName = info.FullName;

                if (String.IsNullOrEmpty(infoName))
                    return null;

                // TrimEnd drops a trailing separator, which is left when assemblyName is empty.
                return Assembly.LoadFrom(Path.Combine(infoName, assemblyName).TrimEnd(Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Search the assembly from DriverAssembly path;
        /// </summary>
        /// <param name="source">The sender sorce.</param>
        /// <param name="e">This mneans the argument of ResolveEventArgs .</param>
        /// <return>The assembly result. If the result is failed then this method returns null.</return>
        public static System.Reflection.Assembly ResolveEventHandler(object source, System.ResolveEventArgs e) 
        {
            try
            { 
                string assemblyName = e.Name.Split(',')[0] + ".dll";                

                string driverAssemblyPath = Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location
                    );

                var driverAssemblyInfo = new DirectoryInfo(driverAssemblyPath);

                // The folder two levels above the driver folder is searched first. A missing
                // grandparent makes Parent null, which throws and is caught, so the subfolders are
                // never tried.
                var driverHome = GetAssembly(driverAssemblyInfo.Parent.Parent, assemblyName);
                if (null != driverHome)
                    return driverHome;

                // Next, each immediate subfolder of the driver folder is tried in turn; the first
                // that loads is returned, otherwise null.
                var globalAssemblyCache = driverAssemblyInfo.GetDirectories()
                            .Select(info => GetAssembly(info, assemblyName))
                            .FirstOrDefault(assembly => null != assembly);

                return globalAssemblyCache; 
            }
            catch(System.Exception) 
            {
                return null; 
            }   
        }
    }
}
