namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// LC system families; Nexera is zero and is the default.
    /// </summary>
    public enum EnumSystemType
    {
        Nexera,
        Prominence
    }

    // The virtual model enums below: a member's name is what the Supported... settings list,
    // its value is the TypeID of the virtual module data (the virtual auto configuration data
    // creators). None and the members after the data-backed ones have no data.

    /// <summary>
    /// Virtual system controller types.
    /// </summary>
    public enum EnumVirtualSystemController
    {
        None = -1,
        CBM20A = 0,
        CBM20Alite = 1,
        CBM20A_Oem2 = 2,
        CBM20ALite_Oem2 = 3,
        JasperController = 4,
    }

    /// <summary>
    /// Virtual pump types.
    /// </summary>
    public enum EnumVirtualPump
    {
        LC30AD = 0,
        LC20ADXR = 1,
        LC20AD = 2,
        LC20AT = 3,
        LC20Ai = 4,
        LC20AB = 5,
        ADPump = 6,
        ACPump = 7,
        HPLCPump = 8,
        JasperPump = 9,
        VP = 10,
        LC20ADsp = 11,
        LC2010 = 12,
        LC2030 = 13,
    }

    /// <summary>
    /// Virtual autosampler types.
    /// </summary>
    public enum EnumVirtualAutosampler
    {
        SIL30ACMP = 0,
        SIL30AC = 1,
        SIL20AXR = 2,
        SIL20ACXR = 3,
        SIL20A = 4,
        SIL20AC = 5,
        ADMPSampler = 6,
        ADSampler = 7,
        ACSampler = 8,
        JasperSampler = 9,
        VS = 10,
        SIL30ACxr = 11,
    }

    /// <summary>
    /// Virtual column oven types.
    /// </summary>
    public enum EnumVirtualOven
    {
        None = -1,
        CTO30A = 0,
        CTO30AS = 1,
        CTO20A = 2,
        CTO20AC = 3,
        ADOven = 4,
        ACOven = 5,
        JasperOven = 6,
        JasperOven2 = 7,
    }

    /// <summary>
    /// Virtual detector types; UV, fluorescence and RI detectors share one numbering.
    /// </summary>
    public enum EnumVirtualDetector
    {
        None = -1,
        SPD20A = 0,
        SPD20AV = 1,
        RF20A = 2,
        RF20AXS = 3,
        RID20A = 4,
        SPD20AV_Oem2 = 5,
    }

    /// <summary>
    /// Virtual analog board types; the only one has TypeID 0.
    /// </summary>
    public enum EnumVirtualAnalog
    {
        AD = 0,
    }

    /// <summary>
    /// Virtual subcontroller types.
    /// </summary>
    public enum EnumVirtualSubcon
    {
        None = -1,
        OptionBoxVp = 0,
        OptionBoxVpB = 1,
    }

    /// <summary>
    /// Virtual PDA detector types.
    /// </summary>
    public enum EnumVirtualPDA
    {
        None = -1,
        SPDM30A = 0,
        SPDM20A = 1,
        SPDM30A_Oem2 = 2,
    }
}
