/*
 * Translates a string key-value through a resource table: the current value is looked up as a
 * resource name and replaced by the text found.
 */
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper.ValueConverter
{
    public class EnumConverter : IValueConverter
    {
        private ResourceManager _resourceManager;

        public EnumConverter(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        /// <summary>
        /// Non-string key-values are left alone, and a missing or empty resource keeps the original
        /// value. A null Value makes GetString throw ArgumentNullException.
        /// </summary>
        public void Convert(IUCKeyValue target)
        {
            IUCKeyValueString kv = target as IUCKeyValueString;
            if (kv == null)
            {
                return;
            }

            string input = kv.Value;
            string result = _resourceManager.GetString(input);
            kv.Value = string.IsNullOrEmpty(result) ? kv.Value : result;
        }
    }
}
