using System;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Bits of the detector start mode word sent with ParamCodeGCGeneral.AutoIgnite.
    /// </summary>
    [Flags]
    public enum Det_StartMode_Bit
    {
        DET_START_AUTOFLAME = 0x01,
        DET_START_RETRY = 0x02,
    }

    /// <summary>
    /// Lowest oven set temperature with oven CRG enabled, the same -99 as the oven program rows.
    /// </summary>
    public static class OvenMinmum
    {
        public const double OVEN_CRG_MIN_TEMP = -99.0;
    }

    /// <summary>
    /// Oven equilibration time [min]: default, range and step.
    /// </summary>
    public static class OvenEquilTime
    {
        public const double SWEET_VALUE = 3.0;
        public const double MIN = 0.0;
        public const double MAX = 9999.99;
        public const double INCREMENT = 0.01;
    }

    /// <summary>
    /// High-pressure injection pressure [kPa]: default, lower limit and step. The upper limit is
    /// the unit's kPa maximum.
    /// </summary>
    public static class HighPressInjCondition
    {
        public const double SWEET_VALUE = 250.0;
        public const double MIN = 0.0;
        public const double INCREMENT = 0.1;
    }

    /// <summary>
    /// High-pressure injection time [min]: default, range and step.
    /// </summary>
    public static class HighPressInjTime
    {
        public const double SWEET_VALUE = 1.0;
        public const double MIN = 0.0;
        public const double MAX = 9999.99;
        public const double INCREMENT = 0.01;
    }
}
