/*
 * Reads an optional DriverCustomization.xml that sits beside the executing assembly, once, in the
 * static constructor, and keeps its root element. GetValue and GetElement then look up direct
 * children of that root. When the file is absent, they return "" and null.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    public static class DriverCustomization
    {
        private const string FILE_NAME = "DriverCustomization.xml";

        static DriverCustomization()
        {
            var directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var path = Path.Combine(directory, FILE_NAME);
            if (!File.Exists(path))
            {
                _hasCustomized = false;
                return;
            }
            // If the file exists but is not well-formed XML, Load throws inside the static
            // constructor. The class then fails with a TypeInitializationException on first use.
            var root = XElement.Load(path);
            if (root == null)
            {
                _hasCustomized = false;
                return;
            }
            _root = root;
            _hasCustomized = true;
        }

        public static bool HasCustomized { get { return _hasCustomized; } }

        public static string GetValue(string key)
        {
            if (!_hasCustomized) return "";
            try
            {
                // A missing child makes Element return null. Reading Value on it then throws, and
                // the catch turns that into "". So a missing key and an empty value look the same
                // to callers.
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
        private static readonly XElement _root;
        private static readonly bool _hasCustomized;
    }
}
