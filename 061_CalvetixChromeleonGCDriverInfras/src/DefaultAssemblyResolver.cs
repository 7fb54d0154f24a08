/*
 * Resolves assemblies the runtime could not find by trying two directories in turn: the directory
 * two levels above the one holding the executing assembly, then the directory returned by
 * PathCreator.GetUCDriverAssemblyDirectroy. Each attempt catches any exception and yields null, so
 * a miss in the first directory falls through to the second, and a miss in both returns null to
 * the runtime.
 */
using System;
using System.IO;
using System.Reflection;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class DefaultAssemblyResolver
    {
        private DefaultAssemblyResolver()
        { }

        /// <summary>
        /// The signature matches the ResolveEventHandler delegate, so it can be attached to
        /// AppDomain.AssemblyResolve.
        /// </summary>
        public static Assembly ResolveEventHandler(Object source, ResolveEventArgs e)
        {
            Assembly ddkAssembly =  GetDDKAssembly(e);
            if (null != ddkAssembly)
            {
                return ddkAssembly;
            }

            return GetUCAssembly(e);
        }

        private static Assembly GetDDKAssembly(ResolveEventArgs e)
        {
            try
            {

                var driverDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                var ddkDir = new DirectoryInfo(driverDir);

                // If the directory has fewer than two parents, Parent becomes null and the
                // resulting exception is caught below, giving null.
                ddkDir = ddkDir.Parent.Parent;
                var directory = ddkDir.FullName;

                if (String.IsNullOrEmpty(directory))
                {
                    return null;
                }

                var dllName = e.Name.Split(',')[0] + ".dll";

                return Assembly.LoadFrom(Path.Combine(directory, dllName).TrimEnd(Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Assembly GetUCAssembly(ResolveEventArgs e)
        {
            try
            {
                var directory = PathCreator.GetUCDriverAssemblyDirectroy();

                if (String.IsNullOrEmpty(directory))
                {
                    return null;
                }

                var dllName = e.Name.Split(',')[0] + ".dll";

                return Assembly.LoadFrom(Path.Combine(directory, dllName).TrimEnd(Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
