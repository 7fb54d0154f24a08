/*
 * Declares one static class for each property-description resource set, each holding a
 * ResourceManager for the embedded resource named after that class. A manager is created when its
 * class is first used and is kept from then on. Callers read strings from it by name. The classes
 * share no state. Each base name must match the embedded resource exactly, because a wrong name
 * fails only when a string is first looked up, not when the manager is created.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.ValDat
{
    using System.Resources;

    // プロパティ記述 (ValDat/*.resx) のリソース。プロパティマネージャが名前で読む。

    /// <summary>メソッドの共通記述</summary>
    internal static class PdaMethod
    {
        /// <summary>
        /// The base name repeats the namespace and class name, so renaming the class or moving the
        /// resx requires changing this string too.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaMethod", typeof(PdaMethod).Assembly);
    }

    /// <summary>チャンネル設定の項目の記述</summary>
    internal static class PdaMethod_WavelengthSettingItems
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaMethod_WavelengthSettingItems", typeof(PdaMethod_WavelengthSettingItems).Assembly);
    }

    /// <summary>BELRARO のチャンネル設定の項目の記述</summary>
    internal static class BELRARO_Method_WavelengthSettingItems
    {
        /// <summary>
        /// Texts for BELRARO channel items, kept as a separate set from the general PDA channel
        /// items above.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.BELRARO_Method_WavelengthSettingItems", typeof(BELRARO_Method_WavelengthSettingItems).Assembly);
    }

    /// <summary>スタンドアロン時の取込停止時間の記述</summary>
    internal static class CalvetixPdaMethod_UseAcquisitionStopTime
    {
        /// <summary>
        /// Stand-alone variant of the acquisition stop time text. The CBM-connected variant below
        /// is a separate resource, so the caller picks one according to the setup.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.CalvetixPdaMethod_UseAcquisitionStopTime", typeof(CalvetixPdaMethod_UseAcquisitionStopTime).Assembly);
    }

    /// <summary>CBM 接続時の取込停止時間の記述</summary>
    internal static class PdaMethod_UseAcquisitionStopTime
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaMethod_UseAcquisitionStopTime", typeof(PdaMethod_UseAcquisitionStopTime).Assembly);
    }

    /// <summary>UV カットフィルタの記述</summary>
    internal static class PdaMethod_UVCutFilter
    {
        /// <summary>
        /// UV cut filter texts for the method.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaMethod_UVCutFilter", typeof(PdaMethod_UVCutFilter).Assembly);
    }

    /// <summary>セル温調の記述</summary>
    internal static class PdaMethod_CellTemp
    {
        /// <summary>
        /// Cell temperature control texts for the method.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaMethod_CellTemp", typeof(PdaMethod_CellTemp).Assembly);
    }

    /// <summary>ステータスの共通記述</summary>
    internal static class PdaStatus
    {
        /// <summary>
        /// General status texts. The two classes below hold the more specific status sets.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaStatus", typeof(PdaStatus).Assembly);
    }

    /// <summary>スタンドアロン時のシステムチェックのステータス記述</summary>
    internal static class PdaStatus_SystemCheck
    {
        /// <summary>
        /// System check status texts used when running stand-alone.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.PdaStatus_SystemCheck", typeof(PdaStatus_SystemCheck).Assembly);
    }

    /// <summary>BELRARO のステータスのチャンネル設定の項目の記述</summary>
    internal static class BELRARO_Status_WavelengthSettingItems
    {
        /// <summary>
        /// BELRARO status texts for channel items, the status counterpart of the BELRARO method set
        /// above.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.ValDat.BELRARO_Status_WavelengthSettingItems", typeof(BELRARO_Status_WavelengthSettingItems).Assembly);
    }
}
