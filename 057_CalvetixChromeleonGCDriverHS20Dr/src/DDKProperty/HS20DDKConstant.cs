using System;

using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    /// <summary>
    /// Status type
    /// </summary>
    public enum DDKStatusType
    {
        /// <summary>
        /// Not connect
        /// </summary>
		NotConnected,
        /// <summary>
        /// Standby
        /// </summary>
        Standby,
        /// <summary>
        /// Preparing
        /// </summary>
        Preparing,
        /// <summary>
        /// Running
        /// </summary>
        Running,
        /// <summary>
        /// Error
        /// </summary>
        Error,
    }

    /// <summary>
    /// Vial status
    /// </summary>
    public enum DDKVialStatus
    {
        /// <summary>
        /// Not injecting
        /// </summary>
        NotInjecting,
        /// <summary>
        /// Injecting
        /// </summary>
        Injecting,
    }

    /// <summary>
    /// RC status summary
    /// </summary>
    public enum RCStatusSummary
    {
        /// <summary>
        /// Not connect
        /// </summary>
        NotConnected,
        /// <summary>
        /// Initializing
        /// </summary>
        Initializing, 
        /// <summary>
        /// ready
        /// </summary>
        Ready,
        /// <summary>
        /// Not Ready
        /// </summary>
        NotReady,
        /// <summary>
        /// Heater offs
        /// </summary>
        HeaterOff,
        /// <summary>
        /// System check
        /// </summary>
        SystemCheck,
        /// <summary>
        /// Aborting
        /// </summary>
        Aborting,
        /// <summary>
        /// Initializing batch
        /// </summary>
        InitBatch,
        /// <summary>
        /// Wait for temprature ready
        /// </summary>
        WaitTempReady,
        /// <summary>
        /// Wait for vial in
        /// </summary>
        WaitVialIn,
        /// <summary>
        /// Pressurizing
        /// </summary>
        Pressurizing,
        /// <summary>
        /// Pressure equilibration
        /// </summary>
        PressEquilib,
        /// <summary>
        /// Loading
        /// </summary>
        Loading,
        /// <summary>
        /// Loading equilibration
        /// </summary>
        LoadEquilib,
        /// <summary>
        /// Dray Purging
        /// </summary>
        DryPurging,
        /// <summary>
        /// Injecting
        /// </summary>
        Injecting,
        /// <summary>
        /// Cooling vial
        /// </summary>
        CoolingVial,
        /// <summary>
        /// Returning vial
        /// </summary>
        ReturningVial,
        /// <summary>
        /// Waiting
        /// </summary>
        Waiting,
        /// <summary>
        /// Equilibration
        /// </summary>
        Equilib,
        /// <summary>
        /// Carrying vial into oven
        /// </summary>
        OvenCarryInVial,
        /// <summary>
        /// Carrying vial out of oven
        /// </summary>
        OvenCarryOutVial,
        /// <summary>
        /// Waiting to carry vial out of oven
        /// </summary>
        OvenWaitCarryOutVial,
        /// <summary>
        /// Moving vial
        /// </summary>
        MovingVial,
        /// <summary>
        /// Extended equilibration, waiting for GC ready
        /// </summary>
        ExtendEquilibWaitGCReady,
        /// <summary>
        /// Extended equilibration, cooling trap
        /// </summary>
        ExtendEquilibCooilngTrap,
        /// <summary>
        /// Extended equilibration, waiting to move vial
        /// </summary>
        ExtendEquilibWaitMoveVial,
        /// <summary>
        /// Error
        /// </summary>
        Error
    }

    /// <summary>
    /// Vial status of the instrument
    /// </summary>
    public enum RCVialStatus
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order; inserting or reordering
        /// members changes every value stored or compared as an integer.
        /// </summary>
        Idle,
        CarryIn,
        CarryOut,
        WaitToCarryOut,
        VialCooling,
        VialReturning,
        /// <summary>
        /// The four Equilib members are the only states in which the vial time property reports a
        /// non-zero equilibration time.
        /// </summary>
        Equilib,
        Equilib_GCReady,
        Equilib_TrapNotReady,
        Equilib_Carry,
        Pressurize,
        PressurizeEquilib,
        Loading,
        LoadEquilib,
        DryPurge,
        Injecting,
        VialTransferring
    }

    /// <summary>
    /// Action phase status
    /// </summary>
    public enum ActionPhaseStatus
    { 
        Idle,
        CarryIn,
        CarryOut,
        Equilib,
        Inject,
        Wait,
        Cool,
        Return
    }

    /// <summary>
    /// Injection status
    /// </summary>
    public enum InjectionPhaseStatus
    { 
        Idle,
        Pressurize,
        PressEquilib,
        Loading,
        LoadEquilib,
        DryPurge,
        Injecting
    }

    /// <summary>
    /// Oven equilibrate reason
    /// </summary>
    public enum OvenEquilReason
    { 
        /// <summary>
        /// NotExtended comes first, so it is the default value of this enum.
        /// </summary>
        NotExtended,
        GCNotReady,
        TrapNotReady,
        ProcessPreviousRow,
        CarryInVial,
        CarryOutVial
    }

    /// <summary>
    /// Vial status
    /// </summary>
    public enum VialStatusItem
    { 
        /// <summary>
        /// These names match the suffixes of the VialStatus_ element IDs read by
        /// HS20VialStatusProperty. The vial-number entry has no member here.
        /// </summary>
        ElementID,
        BatchLineNo,
        ActionPhase,
        InjectionPhase,
        AgitateRunTime,
        OvenEquilTime,
        OvenEquilExtendedReason
    }

    /// <summary>
    /// Property data type
    /// </summary>
    public enum VialStatusPropertyType
    { 
        /// <summary>
        /// Selects what HS20VialStatusProperty.Update publishes: TypeVialNo the raw vial number,
        /// TypeInt the converted status code, TypeString the status text, and TypeTime the
        /// equilibration time, which is zero outside equilibration.
        /// </summary>
        TypeInt,
        TypeString,
        TypeTime,
        TypeVialNo
    }
}
