/*
 * Finds a driver package from an XML file named after a package key, stored beside the executing
 * assembly. The constructor reads that file once into two strings, and the getters build paths
 * from them. If the file is missing or its root is not PackageInfo, both strings stay empty.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public class PackageInfo
    {
        #region fields

        string _path = string.Empty;
        string _packageDefinition = string.Empty;

        #endregion

        #region constructors

        public PackageInfo(string packageKey)
        {
            Assembly driverAssembly = Assembly.GetExecutingAssembly();
            string packageDirPath = Path.GetDirectoryName(driverAssembly.Location);
            string packageInfoPath = Path.Combine(packageDirPath, packageKey + "_PackageInfo.xml");

            // A missing file is not an error; both fields keep their empty defaults, so GetDllPath
            // returns an empty string.
            if (!File.Exists(packageInfoPath)) return;

            XDocument xDoc = XDocument.Load(packageInfoPath);
            if (xDoc.Root.Name.LocalName != "PackageInfo") return;

            XElement definitionElm = xDoc.Root.Element("PackageDefinition");
            _packageDefinition = (definitionElm != null) ? definitionElm.Value : string.Empty;

            XElement pathElm = xDoc.Root.Element("Path");
            // Path is resolved against the assembly folder, so a Path of Pkg gives that folder
            // joined with Pkg.
            _path = (pathElm != null) ? Path.Combine(packageDirPath, pathElm.Value) : string.Empty;
        }

        #endregion

        #region public methods

        public string GetDefinitionPath()
        {
            // If Path was absent, _path is empty and the result is the PackageDefinition value
            // alone.
            string definitionPath = Path.Combine(_path, _packageDefinition);
            return definitionPath;
        }

        public string GetDllPath()
        {
            return _path;
        }

        #endregion
    }
}
