using System;

namespace Calvetix.TalleDex.DALTENIX.Def
{
    /// <summary>
    /// Carrier (flow line) bits, one per line as DefFW.GetCarIndex scans them.
    /// </summary>
    [Flags]
    internal enum CARNum
    {
        None = 0,
        Car1 = 0x01,
        Car2 = 0x02,
        Car3 = 0x04,
        Car4 = 0x08,
    }

    /// <summary>
    /// Detector bits, one per detector as DefFW.GetDetIndex scans them.
    /// </summary>
    [Flags]
    internal enum DetNum
    {
        None = 0,
        DetS1 = 0x01,
        DetS2 = 0x02,
        DetS3 = 0x04,
        DetS4 = 0x08,
    }

    /// <summary>
    /// Heater port bits (ITMP, AIJx, DEPx): bit 0 is the column oven, bits 1 to 8 the heater
    /// ports in HeaterPort order, as DefFW.GetHeaterIndex scans them.
    /// </summary>
    [Flags]
    internal enum HeaterPortFlgs : ushort
    {
        None = 0,
        Oven = 0x0001,
        INJ1 = 0x0002,
        DET1 = 0x0004,
        INJ2 = 0x0008,
        DET2 = 0x0010,
        AUX3 = 0x0020,
        AUX4 = 0x0040,
        AUX5 = 0x0080,
        SatelliteOven = 0x0100,
    }

    /// <summary>
    /// Auxiliary APC 1 to 16, one bit each (NCBMTools.GetAuxAPCFlagValue).
    /// </summary>
    [Flags]
    internal enum IAP1Flgs : ushort
    {
        None = 0,
    }

    /// <summary>
    /// Auxiliary APC 17 and 18 in bits 0 and 1.
    /// </summary>
    [Flags]
    internal enum IAP2Flgs : ushort
    {
        None = 0,
    }

    /// <summary>
    /// IAP2 in the upper and IAP1 in the lower 16 bits (DefFW.ConvIAPAll).
    /// </summary>
    [Flags]
    internal enum IAPAll : uint
    {
        None = 0,
    }

    /// <summary>
    /// Ready bits of the FRDY word: heaters first in HeaterPort order, then the carrier lines.
    /// </summary>
    [Flags]
    internal enum FRDYFlag : ushort
    {
        None = 0,
        HeaterColumnOven = 0x0001,
        HeaterINJ1 = 0x0002,
        HeaterDET1 = 0x0004,
        HeaterINJ2 = 0x0008,
        HeaterDET2 = 0x0010,
        HeaterAUX3 = 0x0020,
        HeaterAUX4 = 0x0040,
        HeaterAUX5 = 0x0080,
        HeaterSatelliteOven = 0x0100,
        FlowCAR1 = 0x0200,
        FlowCAR2 = 0x0400,
        FlowCAR3 = 0x0800,
        FlowCAR4 = 0x1000,
    }

    /// <summary>
    /// Carrier and purge bits of one flow controller in FCON / AFRD, paired as DefFW.GetRdy3Flg
    /// pairs them.
    /// </summary>
    [Flags]
    internal enum CarrierFlowControllerControlFlag : ushort
    {
        None = 0,
        Carrier1 = 0x0001,
        Carrier2 = 0x0002,
        Carrier3 = 0x0004,
        Purge1 = 0x0008,
        Purge2 = 0x0010,
        Purge3 = 0x0020,
        Carrier4 = 0x0040,
        Purge4 = 0x0080,
    }

    /// <summary>
    /// Detector gas bits of EFON / ready word: makeup, hydrogen and air of the four detector APCs.
    /// </summary>
    [Flags]
    internal enum DetAPCControlFlag : ushort
    {
        None = 0,
        DetAPC1_Makeup = 0x0001,
        DetAPC2_Makeup = 0x0002,
        DetAPC3_Makeup = 0x0004,
        DetAPC4_Makeup = 0x0008,
        DetAPC1_H2 = 0x0010,
        DetAPC2_H2 = 0x0020,
        DetAPC3_H2 = 0x0040,
        DetAPC4_H2 = 0x0080,
        DetAPC1_Air = 0x0100,
        DetAPC2_Air = 0x0200,
        DetAPC3_Air = 0x0400,
        DetAPC4_Air = 0x0800,
    }

    /// <summary>
    /// Program relay bits; PRGInst.PRG_AandB (3) and PRG_AandC (5) are their combinations.
    /// </summary>
    [Flags]
    internal enum Inst_RelayFlgs
    {
        None = 0,
        PRG_A = 0x01,
        PRG_B = 0x02,
        PRG_C = 0x04,
    }
}
