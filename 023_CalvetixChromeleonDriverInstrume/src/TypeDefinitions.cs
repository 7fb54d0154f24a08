namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// Object representing types of sample (Manual run, Blank run, Manual injection, Injection)  
    /// </summary>
    public enum SampleType
    {
        ManualRun = 0,
        BlankRun = 1,
        ManualInjection = 2,
        Injection = 3
    }

    /// <summary>
    /// Object representing state of sample which running in Instrument (None, Preparing, Running, Finishing)  
    /// </summary>
    public enum SampleState
    {
        None = 0,
        Preparing = 1,
        Running = 2,
        Finishing = 3,
    }

    /// <summary>
    /// The tray types.
    /// </summary>
    public enum TrayType
    {
        Rack_1p5ml_105 = 0,
        Rack_1p5ml_70 = 1,
        Rack_1ml_Cool = 2,
        Rack_4ml_Cool = 3,
        Rack_MTP96_Cool = 4,
        Rack_MTP384_Cool = 5,
        Rack_DeepWell96_Cool = 6,
        Rack_DeepWell384_Cool = 7,
        ChangerRack = 8,
        Plate_MTP96 = 9,
        Plate_DWP96 = 10,
        Plate_1p5ml = 11,
        Plate_MTP384 = 12,
        Plate_DWP384 = 13,
        Control = 14,
        DummyRack = 15,
        DummyTray = 16
    }

    /// <summary>
    /// Object representing codes of rack, plate apparatus and rack changer types.
    /// </summary>
    public enum RackCode
    {
        /// <summary>
        /// These values mix decimal and hexadecimal literals; 70 equals 0x46 and so fits between
        /// 0x45 and 0x47.
        /// </summary>
        ChangerNone = 0,
        ChangerMTP96 = 1,
        ChangerMTP384 = 2,
        ChangerDWP384 = 3,
        ChangerDWP96 = 4,
        Changer1p5ml = 7,
        /// <summary>
        /// RackNone, MPNone and the Changer codes are kept distinct so each apparatus has its own
        /// "no rack" code.
        /// </summary>
        RackNone = 255,
        Rack1p5ml_105 = 0x31,
        Rack1p5ml_70 = 0x41,
        Rack1ml_Cool = 0x42,
        Rack4ml_Cool = 0x43,
        RackMTP96_Cool = 0x44,
        RackMTP384_Cool = 0x45,
        RackDeepWell96_Cool = 70,
        RackDeepWell384_Cool = 0x47,
        MP1p5ml = 0x53,
        MPMTP96 = 0x54,
        MPMTP384 = 0x55,
        MPDWP96 = 0x56,
        MPDWP384 = 0x57,
        MPNone = 0xfc,
        Control = 0x3e8,
        ChangerRack = 0x7d0
    }

    /// <summary>
    /// The Plate apparatus order.
    /// column is up to down, and row is left to right.
    /// </summary>
    public enum MTPOrderType
    {
        /// <summary>
        /// Serialized by name in RackSetting, so renaming a member breaks stored XML.
        /// </summary>
        ColumnMajor = 0,
        RowMajor = 1
    }

    /// <summary>
    /// The rack position.
    /// MP_L, MP_M, MP_R is plate apparatus position.
    /// Changer_A, Changer_B, Changer_C, Changer_D is rack changer device position.
    /// </summary>
    public enum RackPositionID
    {
        Normal = 0,
        MP_L = 10,
        MP_M = 11,
        MP_R = 12,
        Changer_A = 20,
        Changer_B = 21,
        Changer_C = 22,
        /// <summary>
        /// 0x17 is 23, continuing Changer_A to Changer_C at 20 to 22.
        /// </summary>
        Changer_D = 0x17,
    }

    /// <summary>
    /// The FCV model types
    /// </summary>
    public enum FCVModel
    {
        None = 0,
        LPGEUnit = 1,
        FCV10AL = 2,
        FCV10ALvp = 3,
        FCV11AL = 4,
        FCV11ALS = 5,
        FCV15AL = 6,
        RSV30A = 7
    }

    /// <summary>
    /// Object representing merg mode (Clear or Merge )
    /// </summary>
    public enum MergeMode
    {
        Clear = 0,
        Merge = 1
    }

    /// <summary>
    /// System Check state
    /// </summary>
    public enum SystemCheckState
    {
        Idle = 0,
        Running = 1,
        Stopping = 2,
        Error = 3
    }

    /// <summary>
    /// The compress mode types
    /// </summary>
    public enum CompressMode
    {
        Water = 0,
        Acetonitrile = 1,
        Methanol = 2,
        Hexane = 3,
        UserDefined = 4
    }
}
