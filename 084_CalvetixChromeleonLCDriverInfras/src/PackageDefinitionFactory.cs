using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.Infrastructure.Serializers.PackageDefinitionType;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Finds a package by key through "&lt;packageKey&gt;_PackageInfo.xml" beside this assembly
    /// (root PackageInfo; PackageDefinition names the package assembly, Path its folder, relative
    /// to this assembly's folder or rooted) and caches one definition per key for the process.
    /// </summary>
    public static class PackageDefinitionFactory
    {
        private static Dictionary<string, IPackageDefinition> _definitionList = new Dictionary<string, IPackageDefinition>();

        private static Dictionary<string, string> _pathList = new Dictionary<string, string>();

        /// <summary>
        /// The package's ID is packageKey. A failed load is kept as null too, so the files are
        /// read only on the first request for a key.
        /// </summary>
        public static IPackageDefinition GetPackage(string packageKey)
        {
            // The driver's status and control threads ask too: one at a time fills the cache.
            lock (_definitionList)
            {
                if (_definitionList.ContainsKey(packageKey))
                    return _definitionList[packageKey];

                var packageDefinition = Create(packageKey);
                _definitionList[packageKey] = packageDefinition;

                return packageDefinition;
            }
        }

        private static IPackageDefinition Create(string packageKey)
        {
            try
            {
                string packageFile;
                var path = ReadPackageInfo(packageKey, out packageFile);

                // The package assembly's IPackage class hands out the definition XML and the
                // resources its names refer to.
                var assembly = Assembly.LoadFrom(Path.Combine(path, packageFile));
                var type = assembly.GetTypes().First(t => typeof(IPackage).IsAssignableFrom(t) && !t.IsAbstract);
                var package = (IPackage)Activator.CreateInstance(type);

                var serializer = new PackageDefinitionTypeSerializer();
                using (XmlReader reader = XmlReader.Create(new StringReader(package.GetPackageDefinitionXML())))
                {
                    if (serializer.CanDeserialize(reader) == false)
                        return null;

                    var data = (PackageDefinitionType)serializer.Deserialize(reader);
                    return new PackageDefinition(packageKey, data, package.GetResourceManager());
                }
            }
            catch (Exception)
            {
                // No info file, no package assembly or class, malformed XML or a missing resource
                // all give null.
                return null;
            }
        }

        /// <summary>
        /// The package folder (module assemblies and help files); empty when the key has no info
        /// file. Cached per key like the definition.
        /// </summary>
        public static string GetUCPath(string packageKey)
        {
            if (_pathList.ContainsKey(packageKey))
                return _pathList[packageKey];

            string packageFile;
            var packagePath = ReadPackageInfo(packageKey, out packageFile);
            _pathList.Add(packageKey, packagePath);

            return packagePath;
        }

        private static string ReadPackageInfo(string packageKey, out string packageFile)
        {
            packageFile = String.Empty;
            var infoPath = PathCreator.GetUnderDriverFolder(packageKey + "_PackageInfo.xml");
            if (!File.Exists(infoPath))
            {
                return String.Empty;
            }

            var info = XElement.Load(infoPath);
            if (info.Name.LocalName != "PackageInfo")
            {
                return String.Empty;
            }

            var pd = info.Element("PackageDefinition");
            packageFile = (null != pd) ? pd.Value : String.Empty;

            var path = info.Element("Path");
            return (null != path) ? PathCreator.GetUnderDriverFolder(path.Value) : String.Empty;
        }
    }
}
