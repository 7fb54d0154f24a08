namespace Calvetix.BELRARO.CBM20A.Autosampler.Action
{
    /// <summary>
    /// Bits of the action status (StatusData.Status) that decide whether an action may run.
    /// </summary>
    internal static class EnumActionStatus
    {
        /// <summary>The controller is busy (bits 1 and 2).</summary>
        public const int CbmBusy = 0x06;
        /// <summary>A purge is running.</summary>
        public const int PurgeIn = 0x08;
    }
}
