/*
 * Caches package definitions and DLL paths per package key in two static dictionaries, each built
 * through PackageInfo on first request. GetPackage deserializes the package's definition XML into
 * a PackageDefinition, and GetUCPath takes its value from GetDllPath. Each key is resolved once,
 * and later calls return the stored result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NLog;


namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public static class PackageDefinitionFactory
    {
        private static Dictionary<string, PackageDefinition> _definitionList =
                    new Dictionary<string, PackageDefinition>();

        private static Dictionary<string, string> _pathList = new Dictionary<string, string>();

        public static PackageDefinition GetPackage(string packageKey)
        {
            if (_definitionList.ContainsKey(packageKey))
                return _definitionList[packageKey];

            var packageDefinition = Create(packageKey);
            // A null result from a failed load is stored as well, so that key is not loaded again.
            _definitionList[packageKey] = packageDefinition;

            return packageDefinition;
        }


        private static PackageDefinition Create(string packageKey)
        {
            try
            {
                var packageInfo = new PackageInfo(packageKey);

                var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(PackageDefinition));

                using (XmlReader reader = XmlReader.Create(packageInfo.GetDefinitionPath()))
                {
                    // A root element the serializer does not recognize yields null rather than an
                    // exception.
                    if (xmlSerializer.CanDeserialize(reader) == false)
                        return null;

                    var pacakgeDefinition = xmlSerializer.Deserialize(reader) as PackageDefinition;

                    return pacakgeDefinition;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing or malformed file, is reported as null.
                return null;
            }
        }

        public static string GetUCPath(string packageKey)
        {
            if (_pathList.ContainsKey(packageKey))
                   return _pathList[packageKey];

            var packageInfo = new PackageInfo(packageKey);

            var packagePath = packageInfo.GetDllPath();
            _pathList.Add(packageKey, packagePath);

            return packagePath;
        }

    }
}
