/*
 * Loads DriverCustomization.xml from this assembly's folder once, in the static constructor, and
 * answers lookups of the root's direct child elements. Without the file, every lookup returns an
 * empty string or null instead of failing. A file that cannot be parsed makes XElement.Load throw,
 * which surfaces as a TypeInitializationException on the first use of the class.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public static class DriverCustomization
    {
        private static readonly XElement _root;
        private static readonly bool _hasCustomized;
        public static bool HasCustomized
        {
            get { return _hasCustomized; }
        }

        static DriverCustomization()
        {
            //現在のドライバにこのカスタマイズのファイルはあるか
            var xmlPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DriverCustomization.xml");
            if (!File.Exists(xmlPath))
            {
                _hasCustomized = false;
                return;
            }
            var root = XElement.Load(xmlPath);
            if(root == null)
            {
                _hasCustomized = false;
                return;
            }

            _root = root;
            _hasCustomized = true;
          
        }

        /// <summary>
        /// xmlから指定したkeyの値を出す。なければ空文字を出す
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            if(!_hasCustomized)
            {
                return "";
            }
            
            try
            {
                // Element returns null for a missing key, so .Value throws and the catch turns
                // that into an empty string. A present but empty element also gives an empty
                // string, so callers cannot tell the two cases apart.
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
            {
                return null;
            }

            try
            {
                // Only direct children of the root are searched; a nested element needs a further
                // Element call on the result.
                return _root.Element(key);
            }
            catch
            {
                return null;
            }
        }
    }
}
