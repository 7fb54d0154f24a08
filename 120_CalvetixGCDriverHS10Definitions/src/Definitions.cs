/*
 * Gives names and fixed widths to the raw integer codes exchanged with the instrument, and
 * declares the byte layout of its status block for marshaling. Each enum stands alone. Its
 * underlying type (byte, short, ushort, uint or the default int) fixes how many bytes a value
 * occupies, so a raw value read at another width needs an explicit cast. Casting a number that no
 * member lists gives an unnamed enum value rather than an error. HS10StatusStruct embeds six
 * HS10OvenStatusStruct records. Both use sequential layout with Pack = 1, so every field sits at
 * exactly the byte offset its comment gives, with no padding inserted.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Definitions
{
    #region 定義

    /* enum値の宣言 */
    public enum BatchActionPhase : ushort
    {
        /// <summary>
        /// Phase codes run from 0 to 7 with no gaps and are stored as a two-byte ushort.
        /// </summary>
        Idle = 0,       // アイドル状態
        CarryIn = 1,    // バイアル取込み工程
        Equilib = 2,    // バイアル加温工程
        Inject = 3,     // 導入工程
        CarryOut = 4,   // バイアル取出し工程
        Wait = 5,       // ウエイト工程
        Cool = 6,       // バイアル冷却工程
        Return = 7,     // バイアル搬送工程
    };

    /// <summary>
    /// Stored as a four-byte uint; Constant (0) is also the value of default(AnalysisModes).
    /// </summary>
    public enum AnalysisModes : uint
    {
        Constant = 0,
        MHE = 1
    }

    /// <summary>
    /// On is 2, not 1, so a raw byte of 1 cast to MHEModes is not a named member and compares
    /// unequal to both Off and On.
    /// </summary>
    public enum MHEModes : byte
    {
        Off = 0,
        On = 2
    }

    /// <summary>
    /// Only None is given a value; Apc1 through Apc18 take the next integers, so Apc1 is 1 and
    /// Apc18 is 18, and a port number converts to its member by a direct cast.
    /// </summary>
    public enum HS10APCPort : short
    {
        None = 0,
        Apc1,
        Apc2,
        Apc3,
        Apc4,
        Apc5,
        Apc6,
        Apc7,
        Apc8,
        Apc9,
        Apc10,
        Apc11,
        Apc12,
        Apc13,
        Apc14,
        Apc15,
        Apc16,
        Apc17,
        Apc18
    }

    public enum SixValvePosition : ushort
    {
        Load = 0,
        Inject = 1,
        /// <summary>
        /// 0xFFFF is the largest ushort (65535), the pattern with all sixteen bits set, and it does
        /// not collide with Load (0) or Inject (1).
        /// </summary>
        Unknown = 0xFFFF,
    }

    /// <summary>
    /// The numbers are not contiguous (1, 3, 4), so they cannot serve as array indices or be
    /// enumerated by looping over a numeric range; Enum.GetValues lists exactly these three
    /// members.
    /// </summary>
    public enum HeaterID : ushort
    {
        Oven = 1,
        Valve = 3,
        Transfer = 4,
    }

    /// <summary>
    /// Like HeaterID, the values skip 2, so SV1 is 3 and SV2 is 4.
    /// </summary>
    public enum ValveID : ushort
    {
        V1 = 1,
        SV1 = 3,
        SV2 = 4,
    }

    /// <summary>
    /// Unlike its neighbours this enum has the default int base type; V1 shares the number 1 with
    /// ValveID.V1, but the two types do not convert implicitly.
    /// </summary>
    public enum CounterID
    {
        V1 = 1,
        SampleLoop = 6,
        Needle = 7
    }

    /// <summary>
    /// Open is 0, so a zero-initialised SVPosition reads as Open.
    /// </summary>
    public enum SVPosition : ushort
    {
        Open = 0,
        Close = 1,
    }

    public enum ExecuteFunctionID
    {
        RotateVialTray = 1,
    }

    /// <summary>
    /// Levels are ordered 0 to 4; HS10ErrorInfo.IsWarning is true only for Level4, so it is false
    /// for every other value, NoError included.
    /// </summary>
    public enum ErrorLevel
    {
        NoError = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
    }

    /// <summary>
    /// On is declared before Off but has the larger value; only the numbers matter for casts and
    /// comparisons.
    /// </summary>
    public enum HeaterState
    {
        On = 1,
        Off = 0,
    }

    /// <summary>
    /// Level2 and Level3 take 2 and 3 implicitly after Level1 = 1.
    /// </summary>
    public enum AgitateModes : ushort
    {
        Off = 0,
        Level1 = 1,
        Level2,
        Level3,
    }

    /// <summary>
    /// Unlike MHEModes, On here is 1.
    /// </summary>
    public enum MixingModes : byte
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// No member has the value 0, so default(MixingIntensityLevel) and a zero byte cast to this
    /// type are unnamed values.
    /// </summary>
    public enum MixingIntensityLevel : byte 
    {
        Level1 = 1,
        Level2,
        Level3,
    }

    /// <summary>
    /// Uses the same numbers as GCReadyWaitActions (Stop 0, Continue 1, Skip 2), but the two are
    /// distinct types and need a cast between them.
    /// </summary>
    public enum NoVialActions
    {
        Stop = 0,
        Continue = 1,
        Skip = 2
    }

    /// <summary>
    /// Abort is 0, so a zero or unset uint option means Abort rather than Stop.
    /// </summary>
    public enum BatchStopOptions : uint
    {
        Abort = 0,
        Stop = 1
    }

    public enum ReadyCheckModes : byte
    {
        Off = 0,
        On = 1,
    }

    public enum GCReadyWaitActions
    {
        Stop = 0,
        Continue = 1,
        Skip = 2,
    }

    /// <summary>
    /// Each ID packs a group number into the upper 16 bits and an item number into the lower 16.
    /// For example, SerialNo is (8 &lt;&lt; 16) | 1 = 0x00080001 and LoopVolume is (5 &lt;&lt; 16)
    /// | 3 = 0x00050003. The leading zero in 08 and 05 is plain decimal, because C# has no octal
    /// literals.
    /// </summary>
    public enum InstPropertyID : uint
    {
        SerialNo            = (08 << 16) | 0x0001,
        RomVersion          = (08 << 16) | 0x0002,

        LoopVolume          = (05 << 16) | 0x0003,
  
        /// <summary>
        /// Group 18 holds several items: ReadySignalPolarity is (18 &lt;&lt; 16) | 0x0A =
        /// 0x0012000A, and the items after it use 0x0D to 0x11 in the same group.
        /// </summary>
        ReadySignalPolarity = (18 << 16) | 0x000A,
        WaitGCReady         = (18 << 16) | 0x000D,

        DifferentVialSizeAction = (18 << 16) | 0x000E,
        Buzzer = (18 << 16) | 0x000F,

        AuxHeater = (18 << 16) | 0x0010,

        GLFlow = (18 << 16) | 0x0011,

    }
    /// <summary>
    /// Codes are not contiguous: 6, 8, 0x0A, 0x11, 0x12, 0x15, 0x16 and 0x1A to 0x1F have no
    /// member, so a raw code in one of these gaps casts to an unnamed value.
    /// </summary>
    public enum SystemStatusID : uint
    {
        NotConnected            = 0x00000000,
        Initializing            = 0x00000001,
        Ready                   = 0x00000002,
        NotReady                = 0x00000003,
        HeaterOff               = 0x00000004,
        SystemCheck             = 0x00000005,
        Aborting                = 0x00000007,
        WaitTempReady           = 0x00000009,
        Pressurizing            = 0x0000000B,
        PressEquilib            = 0x0000000C,
        Loading                 = 0x0000000D,
        LoadEquilib             = 0x0000000E,
        DryPurging              = 0x0000000F,
        Injecting               = 0x00000010,
        Waiting                 = 0x00000013,
        Equilib                 = 0x00000014,
        OvenCarryInVial         = 0x00000017,
        OvenCarryOutVial        = 0x00000018,
        OvenWaitCarryOutVial    = 0x00000019,
        Mixing                  = 0x00000020,
        MixingEquilib           = 0x00000021,
        SelfTestWaitCommand     = 0x00000022,
        SelfTestWaitTemp        = 0x00000023,
        SelfTest                = 0x00000024,
        ExistVialInOven         = 0x00000025,
        CarryOutVialInOven      = 0x00000026,
        CheckingDrawoutNeedle   = 0x00000027,
        Purging                 = 0x00000028,
        Maintenance             = 0x00000029,
        AdjustActuators         = 0x0000002A,
        WaitGCReadyInjection    = 0x0000002B,
        WaitGCReadyNextSchedule = 0x0000002C,
        LeakCheck               = 0x0000002D,
        AdjustPressure          = 0x0000002E,

        WaitFinishPressurize    = 0x0000002F,
        WaitFinishLoad          = 0x00000030,
        WaitStableAfterInjection= 0x00000031,
        SaveMode                = 0x00000032,
        CoolingVial             = 0x00000033,
        MovingSampleTray        = 0x00000034,
        /// <summary>
        /// 0x101 lies far above the run that ends at 0x34, so a range check on the lower codes
        /// excludes it.
        /// </summary>
        ExtendEquilibWaitGCReady = 0x00000101,

        /// <summary>
        /// Only the top bit is set (0x80000000, 2147483648), so it shares no bits with any other
        /// member and exceeds int.MaxValue; an unchecked cast to int gives a negative number.
        /// </summary>
        Error                   = 0x80000000
    };

    public enum SystemStatusSubInfoID : uint
    {
        None                    = 0x00000000,
        Stopping                = 0x00000001,
    }

    /// <summary>
    /// Unknown (0xFFFF) is listed first, while every other code runs contiguously from 0x0000 to
    /// 0x0024. Unknown does not fit in a byte, so it never comes from the one-byte modeID fields of
    /// the status structs.
    /// </summary>
    public enum ModeID : ushort
    {
        Unknown                                 = 0xFFFF,
        PowerOn                                 = 0x0000,
        InitAct                                 = 0x0001,
        SelfTestWaitCommand                     = 0x0002,
        SelfTestWaitTemperature                 = 0x0003,
        SelfTest                                = 0x0004,
        CarryInVial                             = 0x0005,
        CarryOutVial                            = 0x0006,
        WaitHeaterStable                        = 0x0007,
        Ready                                   = 0x0008,
        ExistVialInOven                         = 0x0009,
        CarryOutVialFromOven                    = 0x000A,
        Equilib                                 = 0x000B,
        Mixing                                  = 0x000C,
        MixingEquilib                           = 0x000D,
        Pressurize                              = 0x000E,
        WaitFinishPressurize                    = 0x000F, 
        PressurizeEquilib                       = 0x0010,
        Sampling                                = 0x0011,
        WaitFinishSampling                      = 0x0012,
        SamplingEquilib                         = 0x0013,
        Inject                                  = 0x0014,
        InjectEquilib                           = 0x0015,
        CheckNeedle                             = 0x0016,
        Purge                                   = 0x0017,
        Maintenance                             = 0x0018,
        AdjustMotor                             = 0x0019,
        PowerOff                                = 0x001A,
        WaitGCReadyPressurize                   = 0x001B,
        WaitGCReadyInject                       = 0x001C,
        WaitGCReadyNextSchedule                 = 0x001D,
        WaitCarryInVial                         = 0x001E,
        LeakCheck                               = 0x001F,
        AdjustPressure                          = 0x0020,
        SaveMode                                = 0x0021,
        CoolingVial                             = 0x0022,
        WaitNextVialInputWhenOverlap            = 0x0023,
        NextVialSearch                          = 0x0024
    }

    /// <summary>
    /// 実行状態取得で使われる構造体
    /// </summary>
    /// <remarks>
    /// CommonStructDefinitionsのCommonBoundData別定義版
    /// </remarks>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HS10StatusStruct
    {
        // 0x00 - 0xF 16byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved1;

        // 0x10 - 0x11 2byte
        public ushort status;


        // 0x12 - 0x13 2byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved2;

        // 0x14 1byte
        public byte errorNo;

        // 0x15 - 0x16 2byte
        public ushort errorInfo;

        // 0x17 1byte
        public byte currentScheduleNo;

        // 0x18 - 0x1F 8byte
        public UInt64 errorTime;


        // 0x20 - 0x25 6byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved3;

        // 0x26 1byte
        public byte remainSchedule;

        // 0x27 1byte
        public byte lastScheduleNo;

        // 0x28 - 0x2B 4byte
        public Int32 scheduleCount;

        // 0x2C - 0x2F 
        public Int32 analysisCount;

        // 0x30 1byte
        public byte trayStatus;

        // 0x31 1byte
        public byte inletVialNo;

        // 0x32 1byte
        public byte shutterStatus;

        // 0x33 1byte
        public byte ovenStatus;

        // 0x34 1byte
        public byte ovenPos;

        // 0x35 1byte
        public byte vialElevStatus;

        // 0x36 1byte
        public byte needleElevStatus;

        // 0x37 1byte
        public byte mixingCamStatus;

        // 0x38 1byte
        public byte mixingIntensity;

        // 0x39 1byte
        public byte sv1Status;

        // 0x3A 1byte
        public byte sv2Status;

        // 0x3B - 0x3C 2byte
        public Int16 transferMonitorTemp;

        // 0x3D - 0x3E 2byte
        public Int16 transferSettingTemp;

        // 0x3F - 0x40 2byte
        public Int16 valveMonitorTemp;

        // 0x41 - 0x42 2byte
        public Int16 valveSettingTemp;

        // 0x43 - 0x44 2byte
        public Int16 ovenMonitorTemp;

        // 0x45 - 0x46 2byte
        public Int16 ovenSettingTemp;

        // 0x47 - 0x48 2byte
        public Int16 auxHeaterMonitorTemp;

        // 0x49 - 0x4A 2byte
        public Int16 auxHeaterSettingTemp;

        // 0x4B - 0x4C 2byte
        public Int16 internalTemp;

        // 0x4D - 0x4E 2byte
        public Int16 actPress;

        // 0x4F - 0x50 2byte   // LowerLimitOfStandByPressure;    ---> MinPressure
        public Int16 minPress;

        // 0x51 - 0x52 2byte    // UpperLimitOfStandByPressure   ---> MaxPressure
        public Int16 maxPress;

        // 0x53 - 0x56 4byte
        public UInt32 ioStatus;

        // 0x57 - 0x5A 4byte
        public UInt32 v1Count;

        // 0x5B - 0x62 8byte   // CommonDriveEnvironment は UTC => TimeZoneOffsetを加味して Local に変換必要
        public UInt64 currentTime;

        // 0x63 - 0x68 6byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved5;

        // 0x69 1byte
        public byte fanStatus;

        // 0x6A 1byte
        public byte mheCount;

        // 0x6B - 0x6E 4byte
        public UInt32 needleCount;

        // 0x6F - 0x72 4byte
        public UInt32 sampleLoopCount;

        // 0x73 1byte
        public byte v1ThresholdOver;

        // 0x74 1byte
        public byte needleThresholdOver;

        // 0x75 1byte
        public byte sampleLoopThresholdOver;


        // 0x76 - 0x7F 10byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved6;

        // 0x80 1byte
        public byte modeID;

        // 0x81 -0x84 4byte
        public Int32 elapsedTime;

        // 0x85 1byte
        public byte currentMethodID;

        // 0x86 1byte
        public byte currentScheduleID;

        // 0x87 - 0x8E 8byte
        public UInt64 startTime;

        // 0x8F - 0x94 6byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved7;

        // 0x95 - 0x98 4byte
        public UInt32 cycleTimeElapsed;           // サイクルタイム

        // 0x99 - 0x9C  4byte
        public UInt32 trayDriveTime;

        // 0x9D - 0xA0  4byte
        public UInt32 shutterDriveTime;

        // 0xA1 - 0xA4  4byte
        public UInt32 vialElevDriveTime;

        // 0xA5 - 0xA8  4byte
        public UInt32 needleElevDriveTime;

        // 0xA9 - 0xAC  4byte
        public UInt32 ovenDriveTime;

        // 0xAD - 0xB0  4byte
        public UInt32 mixingDriveTime;

        // 0xB1 - 0xB4
        public UInt32 vialCoolingTimeElapsed;

        // 0xB5 - 0xB8
        public UInt32 vialCoolingTime;

        // 0xB9 - 0xBA  2byte
        public Int16 minPressurizingPress;

        // 0xBB - 0xBC  2byte
        public Int16 maxPressurizingPress;

        // 0xBD 1byte
        public byte measuredPressrizingPress;

        // 0xBE - 0xBF  2byte
        public Int16 minPressurizingEquilibPress;

        // 0xC0 - 0xC1  2byte
        public Int16 maxPressurizingEquilibPress;

        // 0xC2 1byte
        public byte measuredPressrizingEqilibPress;

        // 0xC3 - 0xC4  2byte
        public Int16 minInjectingPress;

        // 0xC5 - 0xC6  2byte
        public Int16 maxInjectingPress;

        //0xC7 1byte
        public byte measuredInjectingPress;

        // 0xC8 - 0x12B 100byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved8;

        // 0x12C - 0x12D   2byte
        public ushort transferHeaterStatus;

        // 0x12E - 0x131   4byte
        public UInt32 transferStableTime;

        // 0x132 - 0x133   2byte
        public ushort valveHeaterStatus;

        // 0x134 - 0x137   4byte
        public UInt32 valveStableTime;

        // 0x138 - 0x139   2byte
        public ushort ovenHeaterStatus;

        // 0x13A - 0x13D   4byte
        public UInt32 ovenStableTime;

        // 0x13E - 0x13F   2byte
        public ushort auxHeaterStatus;

        // 0x140 - 0x143 4byte
        public UInt32 auxHeaterStableTime;

        // 0x144 - 0x17F  60byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved9;

        /// <summary>
        /// Six consecutive 16-byte HS10OvenStatusStruct records, 96 bytes from 0x180 to 0x1DF
        /// directly after reserved9, which brings the whole struct to 0x1FE (510) bytes. When this
        /// struct is marshaled to unmanaged memory, each ByValArray in it must hold exactly
        /// SizeConst elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public HS10OvenStatusStruct[] ovenStatusData;

        // 0x1E0 - 0x1FD  30byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved10;


    };

    /// <summary>
    /// HS-10詳細状態取得で使われる構造体
    /// </summary>
    /// <remarks>
    /// CommonStructDefinitionsのCommonBoundData別定義版
    /// </remarks>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HS10OvenStatusStruct
    {
        /// <summary>
        /// Offset 0 within each 16-byte record; the five byte fields at offsets 0 to 4 come first,
        /// so the two Int32 fields follow at 5 and 9.
        /// </summary>
        public byte vialStatus;
        public byte scheduleNo;
        public byte vialNo;
        /// <summary>
        /// One byte only, whereas ModeID is a ushort, so converting it needs an explicit cast such
        /// as (ModeID)record.modeID.
        /// </summary>
        public byte modeID;
        public byte vialType;
        /// <summary>
        /// Starts at offset 5, which is unaligned; it lands there only because Pack = 1 removes
        /// padding, and without it the record would no longer be 16 bytes.
        /// </summary>
        public Int32 elapsedTime;
        /// <summary>
        /// Occupies offsets 9 to 12.
        /// </summary>
        public Int32 settingTime;
        /// <summary>
        /// Three filler bytes at offsets 13 to 15 bring each record to exactly 16 bytes, so six
        /// records take 96.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] reserved;
    };

    #endregion
}
