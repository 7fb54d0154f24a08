/*
 * Builds a path for a file in the folder of the executing assembly; for an assembly at C:\d\x.dll
 * and "a.nlog" it returns C:\d\a.nlog.
 */
using System.IO;
using System.Reflection;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public class PathCreator
    {
        public static string GetUnderDriverFolder(string filename)
        {
            Assembly info = Assembly.GetExecutingAssembly();

            string path = info.Location;

            string parentFolder = Path.GetDirectoryName(path);

            return Path.Combine(parentFolder, filename);
        }
    }
}
