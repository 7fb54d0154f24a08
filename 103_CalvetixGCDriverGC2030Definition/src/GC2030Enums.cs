/*
 * Declares the numeric codes used for AOC and GC model identification, detector base periods,
 * communication, relay and sampling settings, time-program devices and help topics. Every member
 * has an explicit value, so conversion to and from the underlying integer depends on those numbers
 * and not on declaration order. Several enums list members out of numeric order. Some reuse a
 * number with a different meaning. EDetBasePeriod values equal their period in milliseconds, which
 * BasePeriodToRate relies on.
 */
using System;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// AOC20s has the same number, 4133, as EAOCType.AOC20s, so casting between the two enums keeps
    /// that member.
    /// </summary>
    public enum EAOCSamplerType : int
    {
        NONE = -1,
        AOC20s = 4133,
    }

    /// <summary>
    /// None (-1) and UNKNOWN (0) are distinct members, and the remaining codes are not declared in
    /// numeric order.
    /// </summary>
    public enum EAOCType : int
    {
        None = -1,
        UNKNOWN = 0,
        AOC20dMaster = 4131,
        AOC20dSlave = 4132,
        AOC20i = 4129,
        AOC20is = 4130,
        AOC20s = 4133,
    }

    /// <summary>
    /// Each value is the period in milliseconds, which BasePeriodToRate divides into 1000:
    /// Period4ms gives 250 and Period1000ms gives 1.
    /// </summary>
    public enum EDetBasePeriod : int
    {
        Period2ms = 2,
        Period4ms = 4,
        Period8ms = 8,
        Period20ms = 20,
        Period40ms = 40,
        Period60ms = 60,
        Period80ms = 80,
        Period100ms = 100,
        Period200ms = 200,
        Period500ms = 500,
        Period1000ms = 1000,
    }

    public enum EGCCommunicationType : int
    {
        USB = 0,
        TCPIP = 1,
    }

    public enum EGCRelayType : int
    {
        OnOff = 0,
        PtAPtB = 1,
    }

    public enum EGCZModel : int
    {
        NONE = -1,
        UNKNOWN = 0,
        GC2030 = 4102,
    }

    public enum EHSSTransferLineType : int
    {
        Normal = 0,
        Long = 1,
    }

    public enum ELineNo : int
    {
        NotInLine = 0,
        Line1 = 1,
        Line2 = 2,
    }

    /// <summary>
    /// Backed by short rather than int, like EPressureUnitDidits, so raw conversions must go
    /// through short.
    /// </summary>
    public enum ENumOfRestrictor : short
    {
        Two = 2,
        Three = 3,
    }

    public enum EPressureUnitDidits : short
    {
        Default = 0,
        Add = 1,
    }

    /// <summary>
    /// NoUse is 99 rather than continuing the sequence, so the values are not a contiguous range;
    /// Event91 takes 4, whereas ERelay4OutTrigger leaves 4 unused and gives Event92 the value 5.
    /// </summary>
    public enum ERelay3OutTrigger : int
    {
        NoUse = 99,
        Ready = 0,
        Run = 1,
        Start = 2,
        Error = 3,
        Event91 = 4,
    }

    public enum ERelay4OutTrigger : int
    {
        NoUse = 99,
        Ready = 0,
        Run = 1,
        Start = 2,
        Error = 3,
        Event92 = 5,
    }

    /// <summary>
    /// NoUse = 99 matches the output-trigger enums, but 0 to 3 name different triggers here, so
    /// casting a value between these enums changes its meaning.
    /// </summary>
    public enum ERelayInTrigger : int
    {
        NoUse = 99,
        Start = 0,
        Wait = 1,
        Prep = 2,
        Stop = 3,
    }

    public enum ERelayOutTrigger : int
    {
        NoUse = 99,
        Ready = 0,
        Run = 1,
        Start = 2,
        Error = 3,
    }

    public enum ESamplingUnit : int
    {
        Frequency = 0,
        Cycle = 1,
    }

    public enum ESolventWashTimes : int
    {
        SameAspPostsolvent = 0,
        SameAsPresolvent = 1,
    }

    public enum ESystemCheckItemProgress : int
    {
        Checking = 0,
        Executing = 1,
        Done = 2,
        Ready = 3,
    }

    /// <summary>
    /// Backed by ushort; members must be matched by exact value because declaration order does not
    /// follow the numbers (Relay, 1536, is declared before Inj1, 257).
    /// </summary>
    public enum ETimeProgramDevice : ushort
    {
        GC = 0,
        Relay = 1536,
        Inj1 = 257,
        Inj2 = 258,
        Inj3 = 259,
        Inj4 = 260,
        Det1 = 513,
        Det2 = 514,
        Det3 = 515,
        Det4 = 516,
        HeaterInj1 = 1026,
        HeaterDet1 = 1027,
        HeaterInj2 = 1028,
        HeaterDet2 = 1029,
        HeaterAUX3 = 1030,
        HeaterAUX4 = 1031,
        HeaterAUX5 = 1032,
        HeaterSAT = 1033,
    }

    /// <summary>
    /// Only None is negative; every other member is a fixed identifier matched by exact value.
    /// </summary>
    public enum GC2030HelpID : int
    {
        None = -1,
        Introduction = 196609,
        Config_Main = 262146,
        Config_GCGeneral_General = 270337,
        Config_GCGeneral_CRGRelays = 270339,
        Config_GCGeneral_SystemCheck_CRG = 270369,
        Config_GCGeneral_DeviceInfo = 270338,
        Config_GCGeneral_UnitPosition = 270340,
        Config_GCGeneral_HePurifier = 270341,
        Config_GCGeneral_Communication = 270342,
        Config_AOC_20i = 270343,
        Config_AOC_20i_s = 270344,
        Config_AOC_SystemCheck = 270372,
        Config_Inj = 270349,
        Config_Inj_SystemCheck = 270370,
        Config_Det = 270350,
        Config_Det_SystemCheck = 270371,
        Config_AddHeater = 270354,
        Config_AddFlow = 270353,
        Config_AFT = 270355,
        Config_AutoConfig = 270356,
        Config_PostAutoConfig = 270357,
        Method_Main = 327717,
        Method_AOC = 1441842,
        Method_Inj_SPLPTV = 1442097,
        Method_Inj_WBIOCI = 1442098,
        Method_Inj_SINJ = 1442099,
        Method_Column = 1442113,
        Method_Det_FID = 1441855,
        Method_Det_FPD = 1441857,
        Method_Det_FTD = 1441856,
        Method_Det_ECD = 1441858,
        Method_Det_TCD = 1441859,
        Method_Det_DTCD = 1441860,
        Method_Det_OTHER = 1441862,
        Method_Det_BID = 1441861,
        Method_AddHeater = 1441863,
        Method_AddFlow = 1441864,
        Method_Oven = 1441852,
        Method_General = 1441841,
        Method_AFT = 1442129,
        Method_AFT_BackFlush = 1442130,
        Method_AFT_Splitting = 1442131,
        Method_AFT_HeartCut = 1442132,
        Method_AFT_Switching = 1442133,
        Method_AFT_SwitchingProgramSettings = 1442134,
        Status_Main = 331791,
        Status_Menus = 331821,
        Status_SystemCheck = 1310723,
    }
}
