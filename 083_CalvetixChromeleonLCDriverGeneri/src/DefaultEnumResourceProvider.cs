/*
 * Turns an enum name and value into display text. It looks up the key name_value in an optional
 * resource manager and falls back to the plain value text.
 */
using System.Resources;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// <para>列挙型（Enum）クラスのリソースプロバイダを生成する</para>
    /// <para>リソースキーは、列挙型名_値</para>
    /// </summary>
    public class DefaultEnumResourceProvider : IEnumResourceProvider
    {
        /// <summary>リソースマネージャ</summary>
        private ResourceManager _resourceManager;

        /// <summary>リソースマネージャ指定なし</summary>
        public DefaultEnumResourceProvider()
        {
        }

        /// <summary>リソースマネージャ指定あり</summary>
        /// <param name="resourceManager">リソースマネージャ</param>
        public DefaultEnumResourceProvider(ResourceManager resourceManager)
        {
            // With no manager, Get returns the value text unchanged.
            _resourceManager = resourceManager;
        }

        /// <summary>リソースマネージャからリソースを取得する</summary>
        /// <param name="enumName">列挙型名（リソースキー用とデフォルト戻り値名確認用）</param>
        /// <param name="enumValue">値（リソースキー用とデフォルト戻り値用）</param>
        /// <returns>リソース文字列</returns>
        public string Get(string enumName, string enumValue)
        {
            // For enum name Mode and value Fast, the key is Mode_Fast.
            var resourceKey = enumName + "_" + enumValue;
            var resource = this._resourceManager != null ? this._resourceManager.GetString(resourceKey) : enumValue;
            // GetString gives null for a key that is not in the resources, so the raw value is
            // shown instead.
            if (resource == null) { return enumValue; }
            return resource;
        }
    }
}
