/*
 * Data for a system check: independent boolean switches that callers clear for the items to skip,
 * and an enum giving the overall outcome of a check.
 */
namespace Calvetix.TalleDex.DALTENIX.SystemCheck
{
    /// <summary>
    /// Which items a system check covers. Every item is checked unless it is switched off.
    /// </summary>
    public class SystemCheckSettings
    {
        /// <summary>
        /// Every switch starts true, so a new instance asks for a full check. A property added
        /// later must also be set here, or it defaults to false and its item is skipped.
        /// </summary>
        public SystemCheckSettings()
        {
            CheckGC = true;
            CheckConsumables = true;
            Septum = true;
            Insert = true;
            CRGCoolant = true;
            AOCSyringe = true;
            LCDBackLight = true;
            Fan = true;
            TemperatureSensor = true;
            DCVoltage = true;
            Environment = true;
            PrimaryPress = true;
            CPU = true;
            DetROM = true;
            DetADC = true;
            DetHighVoltage = true;
            DetIgnition = true;
            ECDFrequency = true;
            FlowControllerROM = true;
            FlowControllerADC = true;
            FlowControl = true;
        }

        /// <summary>Instrument self-diagnosis (CPU, detectors, flow controllers).</summary>
        public bool CheckGC { get; set; }
        /// <summary>Consumable counters and timers.</summary>
        public bool CheckConsumables { get; set; }
        /// <summary>
        /// Each item switch is a plain auto-property. Nothing in this class links them to CheckGC
        /// or CheckConsumables, so clearing a group switch leaves these values unchanged.
        /// </summary>
        public bool Septum { get; set; }
        public bool Insert { get; set; }
        public bool CRGCoolant { get; set; }
        public bool AOCSyringe { get; set; }
        public bool LCDBackLight { get; set; }
        public bool Fan { get; set; }
        public bool TemperatureSensor { get; set; }
        public bool DCVoltage { get; set; }
        public bool Environment { get; set; }
        public bool PrimaryPress { get; set; }
        public bool CPU { get; set; }
        public bool DetROM { get; set; }
        public bool DetADC { get; set; }
        public bool DetHighVoltage { get; set; }
        public bool DetIgnition { get; set; }
        public bool ECDFrequency { get; set; }
        public bool FlowControllerROM { get; set; }
        public bool FlowControllerADC { get; set; }
        public bool FlowControl { get; set; }
    }

    /// <summary>
    /// Overall outcome of a system check.
    /// </summary>
    public enum ESystemCheckTotalResult
    {
        /// <summary>
        /// NoResult is the first member, so an unset or default value of this enum reads as
        /// NoResult and not as Pass.
        /// </summary>
        NoResult,
        Pass,
        Fail,
    }
}
