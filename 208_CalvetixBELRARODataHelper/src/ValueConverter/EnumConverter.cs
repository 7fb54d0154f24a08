/*
 * Turns a string key value that holds a resource ID into the display text looked up in the
 * supplied ResourceManager. Key values of any other kind are ignored.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Resources;

namespace Calvetix.BELRARO.DataHelper.ValueConverter
{
    /// <summary>
    /// ComboBoxの表示名へ変換する(リソースIDから表示名へ)
    /// </summary>
    public class EnumConverter : IValueConverter
    {
        /// <summary>
        /// リソースファイル
        /// </summary>
        private ResourceManager _resourceManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resourceManager">リソースファイル</param>
        public EnumConverter(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        /// <summary>
        /// リソースIDから表示名へ
        /// </summary>
        /// <param name="target">変換元</param>
        public void Convert(IUCKeyValue target)
        {
            IUCKeyValueString ccKeyValueString = target as IUCKeyValueString;

            // Only IUCKeyValueString targets carry an ID to translate; any other target is left
            // unchanged.
            if (ccKeyValueString == null)
            {
                return;
            }

            string id = ccKeyValueString.Value;
            string converted = _resourceManager.GetString(id);
            // If GetString returns null or an empty string for the ID, the ID itself stays as the
            // value instead of being blanked.
            ccKeyValueString.Value = string.IsNullOrEmpty(converted) ? ccKeyValueString.Value : converted;
        }
    }
}
