namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// How the device handles consecutive methods; each member corresponds to a UC overlap mode as
    /// listed, and None covers two UC modes.
    /// </summary>
    public enum MethodOverlapModes
    {
        /// <summary>
        /// UCEnumMethodOverlapModes.NoResetSingleMethodOnlyNoOverlap
        /// Does not reset the device.
        /// Enforces method/module consistency in single method runs.
        /// Disregards realtime events, and does not allow method overlap.
        /// 
        /// UCEnumMethodOverlapModes.ResetCompatibleMethods
        /// Resets the device when the next method is incompatible.
        /// Allows compatible methods only. 
        /// Disregards realtime events, and does not allow method overlap.
        /// </summary>
        None,

        /// <summary>
        /// UCEnumMethodOverlapModes.ResetLegacyMethodsAllowed
        /// Resets the device when the next method is incompatible.
        /// Allows incompatible methods. 
        /// Disregards realtime events, and does not allow method overlap.
        /// </summary>
        Enabled,

        /// <summary>
        /// UCEnumMethodOverlapModes.NoResetSingleMethodOnlyAllowRealtime
        /// Does not reset the device.
        /// Allows realtime events, but does not allow method overlap.
        /// </summary>
        Disabled
    }
}
