namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// The upper 16 bits hold a group number and the lower 16 bits the item, as on the HS-10. The
    /// barcode reader (0x0011000C) is the number part 125 also reads directly; the valve type
    /// (0x0012000D) has no name and is read by number there. EXT_IO1 and ALARM take the HS-10's
    /// ready signal and buzzer items.
    /// </summary>
    public enum InstPropertyID : uint
    {
        kSERIAL_NO                  = (08 << 16) | 0x0001,
        kROM_VER                    = (08 << 16) | 0x0002,

        kSAMPLE_LOOP                = (05 << 16) | 0x0003,

        kBARCODE_READER             = (17 << 16) | 0x000C,

        kEXT_IO1_MODE               = (18 << 16) | 0x000A,
        kEXT_IO2_MODE               = (18 << 16) | 0x000B,
        kALARM                      = (18 << 16) | 0x000F,
        kPRESSURE_THRESHOLD_PERCENT = (18 << 16) | 0x0012,
        kNEEDLE_THRESHOLD_PERCENT   = (18 << 16) | 0x0013,
    }

    /// <summary>
    /// The HS-20's system status codes (part 006 HS20CtrlIDDef lists the same numbers). Error uses
    /// only the top bit. Each name has a "SystemStatusID_" text in part 129's status resources.
    /// </summary>
    public enum SystemStatusID : uint
    {
        NotConnected                = 0,
        Initializing                = 1,
        Ready                       = 2,
        NotReady                    = 3,
        HeaterOff                   = 4,
        SystemCheck                 = 5,
        Aborting                    = 7,
        InitBatch                   = 8,
        WaitTempReady               = 9,
        WaitVialIn                  = 10,
        Pressurizing                = 11,
        PressEquilib                = 12,
        Loading                     = 13,
        LoadEquilib                 = 14,
        DryPurging                  = 15,
        Injecting                   = 16,
        CoolingVial                 = 17,
        ReturningVial               = 18,
        Waiting                     = 19,
        Equilib                     = 20,
        OvenCarryInVial             = 23,
        OvenCarryOutVial            = 24,
        OvenWaitCarryOutVial        = 25,
        MovingVial                  = 26,
        ExtendEquilibWaitGCReady    = 257,
        ExtendEquilibCooilngTrap    = 258,
        ExtendEquilibWaitMoveVial   = 259,

        Error                       = 0x80000000
    }

    public enum SystemStatusSubInfoID : uint
    {
        None                        = 0x00000000,
        Stopping                    = 0x00000001,
    }

    public enum HeaterState
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Oven, valve and transfer line keep the HS-10's numbers; the trap follows them.
    /// </summary>
    public enum HeaterID : ushort
    {
        Oven = 1,
        Valve = 3,
        TrLine = 4,
        Trap = 5,
    }

    /// <summary>
    /// Valve1 and Valve2 are the six-port valves V1 and V2, Valve3 to Valve5 the solenoid valves
    /// SV1 to SV3 (the HS-10 numbers V1 1, SV1 3, SV2 4 the same way).
    /// </summary>
    public enum ValveID : ushort
    {
        Valve1 = 1,
        Valve2 = 2,
        Valve3 = 3,
        Valve4 = 4,
        Valve5 = 5,
    }

    /// <summary>
    /// Counters take their valve's number; loop and needle keep the HS-10's 6 and 7, the injection
    /// (analysis) counter is 0 and the trap 8.
    /// </summary>
    public enum CounterID : ushort
    {
        Inj = 0,
        V1 = 1,
        V2 = 2,
        SV1 = 3,
        SV2 = 4,
        SV3 = 5,
        LoopValve = 6,
        Needle = 7,
        Trap = 8,
    }

    public enum BatchStopOptions : uint
    {
        Immediately = 0,
        AfterCurrentRun = 1
    }
}
