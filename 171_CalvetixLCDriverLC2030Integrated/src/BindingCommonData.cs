/*
 * Groups the option enumerations used by the integrated LC binding UI: oven valve type, rack
 * order, pump operation mode, relay function, beep, start-relay firing and display turn-off delay.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// UIBindingの頭文字を拾っているため、Bindingで始まるクラスは作ってはならない
    /// </summary>
    public static class BindingCommonData
    {
        //under300
        public enum EnumOvenValvesType
        {
            None = 0,
            /// <summary>
            /// Implicit numbering makes position_2 equal 1 and position_6 equal 2, so the numeric
            /// value is not the position count.
            /// </summary>
            position_2,
            position_6,
        }

        //under300
        public enum EnumRackOder
        {
            ColumnMajor = 0,
            RowMajor = 1,
        }

        //under300
        public enum EnumIntegratedPumpOperationMode
        {
            Isocratic = 0,
            Gradient,
        }

        //under300
        public enum EnumRelay
        {
            relay_start = 0,
            relay_stop,
            relay_error,
            relay_event,
            relay_ready,
        }

        // under300
        public enum EnumBeep
        {
            off = 0,
            on,
            alarm,
        }

        //under300
        public enum EnumFireStartRelayOn
        {
            disable = 0,
            all_runs,
            inj_only,
        }

        //under300
        public enum EnumTurnOffInstrumentDisplay
        {
            off = 0,
            /// <summary>
            /// The values run 1 to 5 from minute_1 to minute_60, so they are ordinals, not minute
            /// counts.
            /// </summary>
            minute_1,
            minute_5,
            minute_10,
            minute_30,
            minute_60,
        }
    }
}
