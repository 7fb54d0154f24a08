/*
 * Handles an assembly load the runtime could not satisfy by loading the same-named DLL from the
 * driver's assembly directory, or returns null.
 */
using System;
using System.IO;
using System.Reflection;

using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA
{
    public class PDAAssemblyResolver
    {
        private PDAAssemblyResolver()
        {
        }

        public static System.Reflection.Assembly ResolveEventHandler(object source, ResolveEventArgs e)
        {
            try 
            {
                string path = PathCreator.GetRCDriverAssemblyDirectroy();
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                // Keeps only the simple name before the first comma of the display name and
                // appends ".dll".
                string assemblyName = e.Name.Split(',')[0] + ".dll";
                return Assembly.LoadFrom(Path.Combine(path, assemblyName).TrimEnd(Path.DirectorySeparatorChar));           
            }
            catch (Exception) 
            { 
                
            }
             
            return null;
        }
    }
}
