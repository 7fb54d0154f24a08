/*
 * Caches package definitions and UC DLL paths per package key in two static dictionaries that are
 * filled on first request. GetPackage deserializes the definition XML located through PackageInfo,
 * and GetUCPath asks PackageInfo for the DLL path, each only once per key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public static class PackageDefinitionFactory
    {
        private static Dictionary<string, PackageDefinition> _definitionList;
        private static Dictionary<string, string> _pathList;

        static PackageDefinitionFactory()
        {
            _definitionList = new Dictionary<string, PackageDefinition>();
            _pathList = new Dictionary<string, string>();
        }


        public static PackageDefinition GetPackage(string packageKey)
        {
            if (_definitionList.ContainsKey(packageKey))
                return _definitionList[packageKey];

            var package = Create(packageKey);
            // A null result is stored too, so later calls for this key return the cached null
            // without reading the file again.
            _definitionList[packageKey] = package;

            return package;
        }

        private static PackageDefinition Create(string packageKey)
        {
            try
            {
                var info = new PackageInfo(packageKey);

                var serializer = new XmlSerializer(typeof(PackageDefinition));

                using (var reader = System.Xml.XmlReader.Create(info.GetDefinitionPath()))
                {
                    // CanDeserialize checks that the reader is positioned on a PackageDefinition
                    // root element; otherwise null is returned instead of letting Deserialize
                    // throw.
                    if (!serializer.CanDeserialize(reader))
                        return null;

                    var package = serializer.Deserialize(reader) as PackageDefinition;
                    return package;
                }

            }
            catch (Exception)
            {
                // Any failure, such as an unreadable path from PackageInfo or malformed XML,
                // returns null.
                return null;
            }
        }

        public static string GetUCPath(string packageKey)
        {
            if (_pathList.ContainsKey(packageKey))
            {
                return _pathList[packageKey];
            }

            var info = new PackageInfo(packageKey);
            var path = info.GetDllPath();
            _pathList.Add(packageKey, path);

            return path;
        }
    }
}
