/*
 * Read-only settings contract: supported pressure units and system types come as arrays, feature
 * switches as bools, supported virtual device types as strings, plus the report mode, a result
 * store folder and a help file name. Every member has only a getter, so callers cannot change
 * settings through this interface.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public interface IOptionalSettings
    {
        EnumPressureUnitType[] SupportedPressureUnitTypes { get; }
        bool NonInteractiveSystemCheckActionEnabled { get; }
        bool ConnectActionEnabled { get; }
        bool AuxRangeSettingsEbabled { get; }
        bool TimeProgramCommentEnabled { get; }
        bool PretreatmentProgramProgramModeEnabled { get; }
        bool PretreatmentOptimizationEnabled { get; }
        bool OfflineAutoConfigurationEnabled { get; }
        bool VirtualAutoConfigurationEnabled { get; }
        /// <summary>
        /// These supported type lists are plain strings, not enum arrays, so the interface fixes no
        /// format for them.
        /// </summary>
        string SupportedVirtualSysconTypes { get; }
        string SupportedVirtualPumpTypes { get; }
        string SupportedVirtualSamplerTypes { get; }
        string SupportedVirtualOvenTypes { get; }
        string SupportedVirtualDetectorTypes { get; }
        string SupportedVirtualAnalogTypes { get; }
        string SupportedVirtualSubControllerTypes { get; }
        string SupportedVirtualPDADetectorTypes { get; }
        EnumSystemType[] SupportedSystemTypes { get; }
        EnumReportMode ReportMode { get; }
        string SystemCheckResultStoreFolder { get; }
        string HelpFileName { get; }
    }
}
