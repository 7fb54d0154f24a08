namespace Calvetix.TalleDex.DALTENIX.Def
{
    /// <summary>
    /// Instrument status word STTS. Diagnosis is 0x08 (RunOrCondMonit header).
    /// </summary>
    internal enum Stts
    {
        NotReady = 0,
        Ready = 1,
        Prerun = 2,
        Run = 3,
        Postrun = 4,
        Cleanup = 5,
        Preparing = 6,
        PrepNotReady = 7,
        Diagnosis = 8,
    }

    /// <summary>
    /// System program state SYSP (system on/off and the start, stop, flow-off and sleep timers).
    /// </summary>
    internal enum SysProgStat
    {
        SysOff = 0,
        SysOn = 1,
        StrtTime = 2,
        StpTime = 3,
        OffTime = 4,
        SlpTime = 5,
        StartTimeInfinite = 6,
        FlowOn = 7,
    }

    /// <summary>
    /// Soft start switch SFSW; the instrument is usable only at EndStartUp.
    /// </summary>
    internal enum SoftSW
    {
        Down = 0,
        StartingUp = 1,
        ReadyStarting = 2,
        EndStartUp = 3,
        Shuttingdown = 4,
    }

    /// <summary>
    /// System check progress DSTS; the numbers follow GC2Def.SystemCheckProcessing.
    /// </summary>
    internal enum DSTSValue
    {
        Idle = 0,
        CheckingValues = 1,
        CheckingTempUnits = 2,
        CheckingCPU = 3,
        CheckingRTC = 4,
        NowGCSystemOff = 5,
        CheckingDets = 6,
        CheckingFlows = 8,
        CheckingOverHeat = 9,
        CheckingROMRAM = 10,
    }

    /// <summary>
    /// Key lock KLOK.
    /// </summary>
    internal enum KlokMode
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// Chromatogram channel a detector signal goes to (SDN1 to SDN4); None sends it nowhere.
    /// </summary>
    internal enum SDNValue
    {
        None = 0,
        Ch1 = 1,
        Ch2 = 2,
        Ch3 = 3,
        Ch4 = 4,
    }

    /// <summary>
    /// Detector signal polarity as the instrument stores it.
    /// </summary>
    internal enum DetPolarityValue
    {
        Positive = 0,
        Negative = 1,
    }

    /// <summary>
    /// Model of the connected instrument.
    /// </summary>
    internal enum GCtype
    {
        GC2030 = 0,
        CAGC2030 = 1,
    }

    /// <summary>
    /// Counter cleared by CLAS: septa and inserts of the four carrier lines, then the AOC syringes.
    /// </summary>
    internal enum CLASValue
    {
        CAR1Septum = 1,
        CAR2Septum = 2,
        CAR3Septum = 3,
        CAR4Septum = 4,
        CAR1Insert = 5,
        CAR2Insert = 6,
        CAR3Insert = 7,
        CAR4Insert = 8,
        AOC1Syringe = 9,
        AOC2Syringe = 10,
    }

    /// <summary>
    /// Flow interface slot as the instrument numbers it.
    /// </summary>
    internal enum FlowIFSlotNoInternal
    {
        None = 0,
        SLOT1 = 1,
        SLOT2 = 2,
        SLOT3 = 3,
        SLOT4 = 4,
        SLOT5 = 5,
        SLOT6 = 6,
        SLOT7 = 7,
        SLOT8 = 8,
    }

    /// <summary>
    /// Unit number in the low word of a line's auto sampler value.
    /// </summary>
    internal enum Unit_No : ushort
    {
        GC_UNIT_MULTI = 1,
        GC_UNIT_ULTRA = 2,
        GC_UNIT_SAIS = 3,
    }
}
