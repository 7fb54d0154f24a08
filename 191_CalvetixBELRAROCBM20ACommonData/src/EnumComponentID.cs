namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Values are the bus ids of the modules, and each is unique.
    /// </summary>
    public enum EnumComponentID
    {
        SYSCON = 0x70, // SYSCON
        ISO = 0x10, // Binary Pump
        BGE = 0x11, // Binary Pump
        TGE = 0x12, // Binary Pump
        LPGE = 0x13, // Binary Pump
        BINPUMP = 0x14, // Binary Pump
        SAMPLER = 0x90, // Sampler
        OVEN = 0xB0, // Oven
        UV = 0x20, // UV Detector
        RF = 0x21, // Fld Detector
        /// <summary>
        /// AD uses id 1.
        /// </summary>
        AD = 0x01,  // AD
        SUBCON = 0xC0, // SubCB
        SUBCONB = 0xC1, // SubCB
        /// <summary>
        /// 0xFF is set apart from the other module ids.
        /// </summary>
        PDA = 0xFF
    }
}
