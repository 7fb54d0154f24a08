/*
 * Carries the injection and rinse parameters that a pretreatment program check reads, as plain
 * settable properties with no validation or defaults of their own. Every enum counts from 0, so a
 * new instance starts with Direct, NoRinsing, Off, Port, PartialLoop, the air-gap flag false and
 * every volume at 0.
 */
namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// PretreatProgramCheckerInterfaceの詳細情報
    /// </summary>
    public class PretreatProgramCheckerInfo
    {
        public enum EnumInjectionType
        {
            Direct,
            Loop
        };

        public enum EnumRinseMode
        {
            NoRinsing,
            BeforeAspiration,
            AfterAspiration,
            BeforeAfterAspiration
        };

        /// <summary>
        /// Members take the values 0 to 3 in declaration order, so any stored number depends on
        /// that order, and inserting a member shifts every member after it.
        /// </summary>
        public enum EnumRinseType
        {
            // 共通
            Off,
            // 共通
            ExternalOnly,
            // 内外部
            InternalExternal,
            // Fast_LC　外部のみ
            Off_FastLC
        };

        public enum EnumRinsePumpMethod
        {
            // 共通
            Port,
            Pump,
            Pump_Port,
            Port_Pump,
            Port_Pump_Analysis,
            Auxiliary_One,
            Auxiliary_Two
        };

        public enum EnumLoopInjectionType
        {
            PartialLoop,
            FullLoop
        };

        public bool UseAirGapVolume { get; set; }
        public EnumInjectionType InjectionType { get; set; }
        public EnumRinseMode RinseMode { get; set; }
        public EnumRinseType RinseType { get; set; }
        public int RinseVolume { get; set; }
        public int MeasuringLinePurgeVolume { get; set; }
        public EnumRinsePumpMethod RinsePumpMethod { get; set; }
        public int NeedleLoopVolume { get; set; }
        public EnumLoopInjectionType LoopInjectionType { get; set; }
    }
}
