/*
 * Supplies enum display text in which DualMode.SingleL gets EnumResource.DualMode_SingleL_SINJ,
 * while every other type and member pair comes from a DefaultEnumResourceProvider built on
 * EnumResource.ResourceManager.
 */
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// EDualMode列挙型のメタデーターをアプリケーションの辞書から取得するクラスの実装
    /// </summary>
    public class GCZSInjDualModeResourceProvider : IEnumResourceProvider
    {
#region Get Application Resource

        private DefaultEnumResourceProvider _defaultProvider = new DefaultEnumResourceProvider(EnumResource.ResourceManager);

        /// <summary>
        /// リソースキーから、表示するリソーステキストを取得する。
        /// </summary>
        /// <param name="enumName">列挙型名</param>
        /// <param name="enumValue">リソースキー</param>
        /// <returns>リソーステキスト</returns>
        public string Get(string enumName, string enumValue)
        {
            // Both names must match; a SingleL member of any other type goes to the default
            // provider.
            if((enumName == "DualMode") && (enumValue == "SingleL"))
            {
                return EnumResource.DualMode_SingleL_SINJ;
            }
            return _defaultProvider.Get(enumName, enumValue);
        }

#endregion
    }
}
