/*
 * Resolves assemblies the runtime cannot find by loading "<simple name>.dll" from two places in
 * turn. It tries the directory two levels above this assembly's folder first, then the folder
 * returned by PathCreator.GetUCDriverAssemblyDirectroy. Each probe catches every exception and
 * returns null, so a failed probe falls through to the next one. A null result overall leaves the
 * name unresolved.
 */
using System;
using System.IO;
using System.Reflection;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public class DefaultAssemblyResolver
    {
        private DefaultAssemblyResolver()
        {
        }

        public static Assembly ResolveEventHandler(object source, ResolveEventArgs e)
        {
            Assembly asem = GetDDKAssembly(e);
            if (asem != null)
            {
                return asem;
            }
            return GetUCAssembly(e);

        }

        private static Assembly GetDDKAssembly(ResolveEventArgs e)
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var di = new System.IO.DirectoryInfo(path);
                // Parent is null when the folder sits too close to a root; the resulting
                // NullReferenceException is caught below and yields null.
                path = di.Parent.Parent.FullName;
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                string fileName = e.Name.Split(',')[0] + ".dll";
                return Assembly.LoadFrom(Path.Combine(path, fileName).TrimEnd(System.IO.Path.DirectorySeparatorChar));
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
                string path = PathCreator.GetUCDriverAssemblyDirectroy();
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                string fileName = e.Name.Split(',')[0] + ".dll";
                return Assembly.LoadFrom(Path.Combine(path, fileName).TrimEnd(System.IO.Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
