/*
 * Looks up display text for enum members in a ResourceManager under the key "<enum
 * name>_<member>". It falls back to the member text when no manager is set or the key is missing.
 * Get uses the current UI culture and GetInvariant the invariant culture.
 */
using System.Globalization;
using System.Resources;
using System.Text;

namespace Calvetix.GCGenericData
{
    public class DefaultEnumResourceProvider : IEnumResourceProvider
    {
        private ResourceManager _resourceManager;

        public DefaultEnumResourceProvider()
        {
        }

        public DefaultEnumResourceProvider(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public string Get(string enumName, string enumValue)
        {
            // For example, enum name "Mode" and value "Auto" give the key "Mode_Auto".
            var resourceKey = enumName + "_" + enumValue;
            var result = _resourceManager != null ? _resourceManager.GetString(resourceKey) : enumValue;
            return result ?? enumValue;
        }

        public string GetInvariant(string enumName, string enumValue)
        {
            var resourceKey = enumName + "_" + enumValue;
            var result = _resourceManager != null ? _resourceManager.GetString(resourceKey, CultureInfo.InvariantCulture) : enumValue;
            return result ?? enumValue;
        }
    }
}
