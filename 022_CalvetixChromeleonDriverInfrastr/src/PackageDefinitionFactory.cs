/*
 * Loads a PackageDefinition, either by package key under the "CmDriver2" category or from a
 * customized file path. PakcageDefinitionLocator decides once, in its static constructor, using
 * the CustomizedRCPath value from DriverCustomization. It caches that decision as a flag plus a
 * path.
 */
using Calvetix.CBMNetHelper.PackageDefinitions;
using System.IO;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    public class PackageDefinitionFactory
    {
        private static readonly string _productCategoryKey = "CmDriver2";

        public static PackageDefinition Create(string packageKey)
        {
            // With a custom location, packageKey is ignored, and every key yields the same
            // definition file.
            if (PakcageDefinitionLocator.HasCustomLocation == false)
                return PackageDefinition.LoadFromKeyName(_productCategoryKey, packageKey);
            var definition = PackageDefinition.LoadFile(PakcageDefinitionLocator.Location);
            // Directory is set to the folder holding the custom file. Relative assembly names in
            // the definition then resolve next to it when RCCreator combines them with Directory.
            definition.Directory = Path.GetDirectoryName(PakcageDefinitionLocator.Location);
            return definition;
        }
    }

    static class PakcageDefinitionLocator
    {

        static PakcageDefinitionLocator()
        {
            if (DriverCustomization.HasCustomized == false)
            {
                _hasCustomLocation = false;
                _location = "";
                return;
            }
            var path = DriverCustomization.GetValue("CustomizedRCPath");
            // An absent file, a missing element and an empty element all leave the default
            // registered lookup in effect.
            if (string.IsNullOrEmpty(path))
            {
                _hasCustomLocation = false;
                _location = "";
                return;
            }
            _hasCustomLocation = true;
            _location = path;
        }

        public static bool HasCustomLocation { get { return _hasCustomLocation; } }
        public static string Location { get { return _location; } }

        private static bool _hasCustomLocation;
        private static string _location;

    }
}
