/*
 * Maps an enum value to its display name through one shared GCZEnumResourceProvider.
 */
using System;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// 列挙値の表示名（GC2030の列挙型リソース、無ければ項目名）
    /// </summary>
    internal static class NameProvider
    {
        private static GCZEnumResourceProvider _provider = new GCZEnumResourceProvider();

        public static string GetDisplayString(Enum value)
        {
            return _provider.Get(value);
        }
    }
}
