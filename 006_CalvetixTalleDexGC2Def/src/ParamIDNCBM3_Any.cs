/*
 * Gives 32-bit parameter IDs for injector and detector settings. In each ID the high word selects
 * the group, for example 0x30001 >> 16 == 3 for the injector and 0x4 for the detector, and the low
 * word picks the parameter. Related parameters are packed in blocks aligned to 8 or 16. The Aoc,
 * Apc, Gen, Htr and Sys enums follow the same high-word scheme at 0x7, 0x5, 0x2, 0x6 and 0x1.
 */
namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Param ID for Injector
    /// </summary>
    public enum ParamIDNCBM3_Inj
    {
        TempMax = 0x30000,
        Temp = 0x30001,
        TempProgITime = 0x30002,
        TempProgRate = 0x30003,
        TempProgFTemp = 0x30004,
        TempProgFTime = 0x30005,  // Category = Temperature2

        /// <summary>
        /// The second temperature set sits eight above the first and keeps its order, so Temp
        /// 0x30001 pairs with Temp2 0x30009 and TempProgFTime 0x30005 pairs with TempProgFTime2
        /// 0x3000D.
        /// </summary>
        TempMax2 = 0x30008,
        Temp2 = 0x30009,
        TempProgITime2 = 0x3000A,
        TempProgRate2 = 0x3000B,
        TempProgFTemp2 = 0x3000C,
        TempProgFTime2 = 0x3000D,  // Category = Carrier

        CarGas = 0x30010,
        CarCtrlMode = 0x30011,
        CarColmDiam = 0x30012,
        CarColmnLen = 0x30013,
        CarColmFilmThick = 0x30014,

        /// <summary>
        /// The second carrier block starts at 0x30018. Offset 0x19 has no member, so CarCtrlMode
        /// has no second-set counterpart.
        /// </summary>
        CarGas2 = 0x30018,
        CarColmDiam2 = 0x3001A,
        CarColmLen2 = 0x3001B,
        CarColmFilmThick2 = 0x3001C,

        CarFlow = 0x30020,
        CarFlowProgITime = 0x30021,
        CarFlowProgRate = 0x30022,
        CarFlowProgFFlow = 0x30023,
        CarFlowProgFTime = 0x30024,

        /// <summary>
        /// Each second-flow ID is its first-flow counterpart plus 8, for example CarFlowProgRate
        /// 0x30022 becomes 0x3002A.
        /// </summary>
        CarFlow2 = 0x30028,
        CarFlowProgITime2 = 0x30029,
        CarFlowProgRate2 = 0x3002A,
        CarFlowProgFFlow2 = 0x3002B,
        CarFlowProgFTime2 = 0x3002C,

        CarPress = 0x30030,
        CarPressProgITime = 0x30031,
        CarPressProgRate = 0x30032,
        CarPressProgFPress = 0x30033,
        CarPressProgFTime = 0x30034,

        /// <summary>
        /// CarPress2 is the only second-set pressure member. No program entries follow it.
        /// </summary>
        CarPress2 = 0x30038,

        /// <summary>
        /// From 0x30010 up to 0x30070, each category begins on a multiple of 0x10.
        /// </summary>
        CarLineVelo = 0x30040,  // Category = Carrier2
        CarLineProgITme = 0x30041,
        CarLineProgRate = 0x30042,
        CarLineProgFValue = 0x30043,
        CarLineProgFTime = 0x30044,

        CarColmFlow = 0x30050,  // Category = CarColmProgram
        CarColmProgITime = 0x30051,
        CarColmProgRate = 0x30052,
        CarColmProgFValue = 0x30053,
        CarColmProgFTime = 0x30054,

        PurgeFlow = 0x30060, // Category = Purge
        PurgeProgITime = 0x30061,
        PurgeProgRate = 0x30062,
        PurgeProgFValue = 0x30063,
        PurgeProgFTime = 0x30064,

        CarSplRatio = 0x30070, // Category = Splitter
        CarSmplTime = 0x30071,
        CarSplFixMode = 0x30072,
        CarSplFixTime = 0x30073,
        CarSplProgFRatio = 0x30074,
        CarSplProgTime = 0x30075,

        /// <summary>
        /// From 0x300A0 the single-setting categories are numbered consecutively through 0x300AE
        /// without gaps. The range 0x30080–0x3009F has no member.
        /// </summary>
        CarHiPressMode = 0x300A0, // Category = HiPressure
        CarHiPressPress = 0x300A1,
        CarHiPressTime = 0x300A2,

        CarGasSaveMode = 0x300A3, // Category = GasSaver
        CarGasSaveTime = 0x300A4,
        CarGasSaveRatio = 0x300A5,

        CarSplMode = 0x300A6, // Category = SplMode

        CarPrimePress = 0x300A7, // Category = PrimaryPressure/PrimeMode

        ManualPurgeFlow = 0x300A8, // Category = ManualPurge
        ManualPurgePress = 0x300A9,

        CarOutlet = 0x300AA, // Category = Outlet

        MonitPrimePress = 0x300AB, // Category = MonitorPrimePressure

        BackFlushMode = 0x300AC, // Category = BackFlush

        FanOn = 0x300AD, // Category = Fan
        FanTemp = 0x300AE,

    }

    /// <summary>
    /// Param ID for Detector
    /// </summary>
    public enum ParamIDNCBM3_Det
    {
        /// <summary>
        /// Detector IDs use the same plus-8 pairing for the second temperature, for example TempMax
        /// 0x40000 pairs with Temp2Max 0x40008.
        /// </summary>
        TempMax = 0x40000,
        Temp = 0x40001, // Category = Temperature
        Temp2Max = 0x40008,
        Temp2 = 0x40009, // Category = Temperature2

        /// <summary>
        /// Hydrogen, MakeUp and Air each take a 16-wide block: a flow, four program values, then a
        /// pressure. MakeUp adds the gas at offset 0, which moves its pressure to 0x40026 instead
        /// of offset 5.
        /// </summary>
        HydrogenFlow = 0x40010, // Category = Hydrogen
        HydrogenProgITime = 0x40011,
        HydrogenProgRate = 0x40012,
        HydrogenProgFValue = 0x40013,
        HydrogenProgFTime = 0x40014,
        HydorgenPress = 0x40015,

        MakeupGas = 0x40020, // Category = MakeUp
        MakeupFlow = 0x40021,
        MakeupProgITime = 0x40022,
        MakeupProgRate = 0x40023,
        MakeupProgFValue = 0x40024,
        MakeupProgFTime = 0x40025,
        MakeupPress = 0x40026,

        AirFlow = 0x40030, // Category = Air
        AirProgITime = 0x40031,
        AirProgRate = 0x40032,
        AirProgFValue = 0x40033,
        AirProgFTime = 0x40034,
        AirPress = 0x40035,

        /// <summary>
        /// From 0x40040 the detector settings are numbered consecutively through 0x4004C.
        /// </summary>
        DetBaseRate = 0x40040, // Category = DetEnvSettings

        SignalType = 0x40041,
        SubSignalCh = 0x40042,
        DetSignal = 0x40043,

        ChannelNo = 0x40044,
        DetPolarity = 0x40045,

        DetCurrent = 0x40046,  // Category = DetECD
        DetTDMode = 0x40047,
        DetTDVoltage = 0x40048,

        DetTimeConst = 0x40049, // Category = DetSimpleDet
        FPDFilter = 0x4004A,

        TCDPreamp = 0x4004B, // Category = DetTCD
        ECDMaxTemp = 0x4004C, // Category = DetCECD

    }
}
