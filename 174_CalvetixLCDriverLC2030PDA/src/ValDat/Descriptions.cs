/*
 * Exposes each property description resx of the PDA driver through its own ResourceManager, named
 * after its class and created once when that class is first used. Property managers can then read
 * descriptions per model family, for the W lamp option, for channel items and for status.
 */
namespace Calvetix.LCDriver.LC2030.PDA.ValDat
{
    using System.Resources;

    // プロパティ記述 (ValDat/*.resx) のリソース。プロパティマネージャが名前で読む。
    // 書式: 型,ID(空: キー),名称キー(空: DESC_ID),以降は型ごとに 単位,小数桁,(増分),最小,最大 または 選択肢,既定値,アクセス。

    /// <summary>設定の記述</summary>
    internal static class PdaConfig
    {
        /// <summary>
        /// The base name must match the embedded resource name exactly, namespace included; a
        /// mismatch shows only when the first lookup fails.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.PdaConfig", typeof(PdaConfig).Assembly);
    }

    /// <summary>LC2030 ファミリのメソッドの記述</summary>
    internal static class LC2030_PdaMethod
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.LC2030_PdaMethod", typeof(LC2030_PdaMethod).Assembly);
    }

    /// <summary>LC2040 ファミリのメソッドの記述</summary>
    internal static class LC2040_PdaMethod
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.LC2040_PdaMethod", typeof(LC2040_PdaMethod).Assembly);
    }

    /// <summary>W ランプ搭載時に置き換えるメソッドの記述</summary>
    internal static class PdaMethod_LampOption
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.PdaMethod_LampOption", typeof(PdaMethod_LampOption).Assembly);
    }

    /// <summary>チャンネル設定の項目の記述</summary>
    internal static class PdaMethod_WavelengthSettingItems
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.PdaMethod_WavelengthSettingItems", typeof(PdaMethod_WavelengthSettingItems).Assembly);
    }

    /// <summary>ステータスの記述</summary>
    internal static class PdaStatus
    {
        /// <summary>
        /// Status descriptions are kept apart from the method descriptions, with their own channel
        /// item table below.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.PdaStatus", typeof(PdaStatus).Assembly);
    }

    /// <summary>ステータスのチャンネル設定の項目の記述</summary>
    internal static class PdaStatus_WavelengthSettingItems
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.ValDat.PdaStatus_WavelengthSettingItems", typeof(PdaStatus_WavelengthSettingItems).Assembly);
    }
}
