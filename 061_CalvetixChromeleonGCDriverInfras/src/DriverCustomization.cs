/*
 * Loads an optional DriverCustomization.xml from the folder of the executing assembly once, in the
 * static constructor, and keeps its root element for later lookups. When the file is absent,
 * HasCustomized stays false, GetValue returns an empty string and GetElement returns null.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public static class DriverCustomization
    {
        private static readonly XElement _root;
        private static readonly bool _hasCustomized;

        static DriverCustomization()
        {
            var myAssembly = Assembly.GetExecutingAssembly();
            var myPath = Path.GetDirectoryName(myAssembly.Location);

            var configPath = Path.Combine(myPath, "DriverCustomization.xml");
            if (!File.Exists(configPath))
            {
                _hasCustomized = false;
                return;
            }

            var configDocument = XElement.Load(configPath);
            if (configDocument == null)
            {
                _hasCustomized = false;
                return;
            }

            _root = configDocument;
            _hasCustomized = true;
        }

        public static bool HasCustomized
        {
            get { return _hasCustomized; }
        }

        public static string GetValue(string key)
        {
            if (!_hasCustomized) return "";
            try
            {
                // Only direct children of the root are searched. A missing key makes Element
                // return null, and the exception from reading Value is caught, so an empty string
                // comes back.
                return _root.Element(key).Value;
            }
            catch
            {
                return "";
            }

        }

        public static XElement GetElement(string key)
        {
            if (!_hasCustomized) return null;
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
