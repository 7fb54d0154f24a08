/*
 * Numbers the parameters of the AOC-20, APC flow, detector, general and heater settings, with one
 * int-backed enum per area. The same number recurs across these enums: 1 is VialSize, FlowRdy,
 * FTDRdy, ReadyHeaterPort and GCHeat_TempRdy. A code therefore names a parameter only together
 * with its enum type.
 */
using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// AOC-20 パラメータコード
    /// </summary>
    public enum ParamCodeGCAOC20
    {
        VialSize = 1,
        SyrSize = 2,
        RackSize = 3,
        UseSampler = 4,
        UseBarcode = 5,
        /// <summary>
        /// The AOC-20 codes run from 1 to 5, then restart at 16 (0x10) and run without gaps to 36.
        /// </summary>
        SmplWash = 16,
        SolvWashPre = 17,
        ViscTime = 18,
        PlungInjSpeed = 19,
        SyrInjSpeed = 20,
        DwellTime = 21,
        SolvWashPost = 22,
        InjMode = 23,
        PumpTimes = 24,
        SolvSell = 25,
        PlungSuctionSpeed = 26,
        PlungLowerSpeed = 27,
        Use3Solv = 28,
        WashVol = 29,
        TermAirGap = 30,
        InjVolume = 31,
        MultiInj = 32,
        WashKEY = 33,
        SyrSuctionPos = 34,
        SyrInjPos = 35,
        VialNo = 36
    }

    /// <summary>
    /// APC 流量 パラメータコード
    /// </summary>
    public enum ParamCodeGCAPCFlow
    {
        FlowRdy = 1,
        Gas = 2,
        PFMode = 3,
        Resident = 4,
        Press = 5,
        Flow = 6,
        ProgITime = 7,
        ProgRate = 8,
        ProgFValue = 9,
        ProgFTime = 10
    }

    /// <summary>
    /// 検出器 パラメータコード
    /// </summary>
    public enum ParamCodeGCDet
    {
        FTDRdy = 1,
        Range = 2,
        Polarity = 3,
        Current = 4,
        FTDMode = 5,
        FTDVoltage = 6,
        /// <summary>
        /// Detector codes are grouped in blocks of 16, each starting with its Rdy member:
        /// temperature from 16, makeup from 32, hydrogen from 48 and air from 64.
        /// </summary>
        TemperatureRdy = 16,
        TemperatureMax = 17,
        Temperature = 18,
        PreHeaterTempRdy = 19,
        PreHeaterTempMax = 20,
        PreHeaterTemp = 21,
        MakeupRdy = 32,
        MakeupGas = 33,
        MakeupFlow = 34,
        MakeupProgITime = 35,
        MakeupProgRate = 36,
        MakeupProgFValue = 37,
        MakeupProgFTime = 38,
        MakeupPress = 39,
        MakeupPFMode = 40,
        HydrogenRdy = 48,
        HydrogenFlow = 49,
        HydrogenProgITime = 50,
        HydrogenProgRate = 51,
        HydrogenProgFValue = 52,
        HydrogenProgFTime = 53,
        HydrogenPress = 54,
        HydrogenPFMode = 55,
        AirRdy = 64,
        AirFlow = 65,
        AirProgITime = 66,
        AirProgRate = 67,
        AirProgFValue = 68,
        AirProgFTime = 69,
        AirPress = 70,
        AirPFMode = 71,
        BaseRate = 80,
        StopTime = 81,
        DelayTime = 82,
        SubDetNo = 83,
        DriftRdy = 84,
        Signal = 85,
        SignalOn = 86,
        SamplingRate = 87,
        FilterTimeConst = 88,
        /// <summary>
        /// The R-suffixed members, FPDFilter and TCDPreamp follow DualMode without gaps from 96 to
        /// 105.
        /// </summary>
        DualMode = 96,
        MakeupRdyR = 97,
        MakeupGasR = 98,
        MakeupFlowR = 99,
        HydrogenRRdy = 100,
        HydrogenFlowR = 101,
        AirRRdy = 102,
        AirFlowR = 103,
        FPDFilter = 104,
        TCDPreamp = 105,
        ColumnMakeupFlowConstantMode = 112,
        /// <summary>
        /// The on/off switches are multiples of 256 (0x100, 0x200, 0x600, 0x700, 0x800), all above
        /// the other detector codes, which end at 112. The values 0x300 to 0x500 are unassigned.
        /// </summary>
        Detector_OnOff = 256,
        Flame_OnOff = 512,
        PowerControl_OnOff = 1536,
        Adjustment_OnOff = 1792,
        Plasma_OnOff = 2048
    }

    /// <summary>
    /// 全般 パラメータコード
    /// </summary>
    public enum ParamCodeGCGeneral
    {
        ReadyHeaterPort = 1,
        ReadyDetFTDBID = 2,
        ReadyCarrierFlowControl = 3,
        ReadyDetAPC = 4,
        ReadyAuxAPC1_16 = 5,
        ReadyAuxAPC17_18 = 6,
        ReadyBaselineDrift = 7,
        AutoZeroAfterReady = 8,
        AutoIgnite = 9,
        /// <summary>
        /// Codes 10 to 13 are unassigned here, so the values jump from AutoIgnite at 9 to ReadyAMC
        /// at 14.
        /// </summary>
        ReadyAMC = 14,
        PrepStartMode = 15
    }

    /// <summary>
    /// ヒーター パラメータコード
    /// </summary>
    public enum ParamCodeGCHeater
    {
        GCHeat_TempRdy = 1,
        GCHeat_TempMax = 2,
        GCHeat_Temp = 3,
        GCHeat_ProgITime = 4,
        GCHeat_ProgRate = 5,
        GCHeat_ProgFTemp = 6,
        GCHeat_ProgFTime = 7,
        /// <summary>
        /// GCHeat_CRGOn sits apart at 16, after the temperature codes 1 to 7.
        /// </summary>
        GCHeat_CRGOn = 16
    }
}
