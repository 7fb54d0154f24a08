/*
 * Each static class exposes a single ResourceManager over the embedded resource whose base name is
 * the class's full name, loaded from this assembly, so a description set is looked up through its
 * class. Method, status, system-check and wavelength-setting-item descriptions each have their own
 * class.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.ValDat
{
    using System.Resources;

    // プロパティ記述 (ValDat/*.resx) のリソース。プロパティマネージャが名前で読む。

    /// <summary>メソッドの共通記述</summary>
    internal static class PdaMethod
    {
        /// <summary>
        /// The base name must match the namespace and file name of the embedded resource. A
        /// mismatch shows up only at lookup, as a MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.PdaMethod", typeof(PdaMethod).Assembly);
    }

    /// <summary>スタンドアロン時に置き換えるメソッドの記述</summary>
    internal static class PdaMethod_StandAlone
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.PdaMethod_StandAlone", typeof(PdaMethod_StandAlone).Assembly);
    }

    /// <summary>チャンネル設定の項目の記述</summary>
    internal static class PdaMethod_WavelengthSettingItems
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.PdaMethod_WavelengthSettingItems", typeof(PdaMethod_WavelengthSettingItems).Assembly);
    }

    /// <summary>ステータスの共通記述</summary>
    internal static class PdaStatus
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.PdaStatus", typeof(PdaStatus).Assembly);
    }

    /// <summary>スタンドアロン時のシステムチェックのステータス記述</summary>
    internal static class PdaStatus_SystemCheck
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.PdaStatus_SystemCheck", typeof(PdaStatus_SystemCheck).Assembly);
    }

    /// <summary>M20A/BELRARO のステータス記述</summary>
    internal static class BELRARO_Status
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.BELRARO_Status", typeof(BELRARO_Status).Assembly);
    }

    /// <summary>BELRARO のステータスのチャンネル設定の項目の記述</summary>
    internal static class BELRARO_Status_WavelengthSettingItems
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.ValDat.BELRARO_Status_WavelengthSettingItems", typeof(BELRARO_Status_WavelengthSettingItems).Assembly);
    }
}
