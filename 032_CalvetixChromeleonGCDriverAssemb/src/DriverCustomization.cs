/*
 * Reads an optional DriverCustomization.xml from the folder of the executing assembly once, in the
 * static constructor, and then answers lookups of its direct child elements by name. When the file
 * is absent, HasCustomized is false and every lookup returns an empty string or null without
 * touching the root.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public static class DriverCustomization
    {
        private static readonly XElement _root;
        private static readonly bool _hasCustomized;

        static DriverCustomization()
        {
            var filename = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                "DriverCustomization.xml"
                );

            if (!File.Exists(filename))
            {
                _hasCustomized = false;
                return;
            }

            var root = XElement.Load(filename);

            if (root == null)
            {
                _hasCustomized = false;
                return;
            }

            _root = root;
            _hasCustomized = true;
        }


        public static bool HasCustomized
        {
            get { return _hasCustomized; }
        }

        public static string GetValue(string key)
        {
            if (!_hasCustomized)
                return "";

            try
            {
                // Element returns null for a missing key, so reading Value throws; the catch turns
                // that into the same empty string as the uncustomized case.
                return _root.Element(key).Value;
            }
            catch
            {
                return "";
            }
        }


        public static XElement GetElement(string key)
        {
            if (!_hasCustomized)
                return null;

            try
            {
                return _root.Element(key);
            }
            catch
            {
                return null;
            }
        }

    }
}
