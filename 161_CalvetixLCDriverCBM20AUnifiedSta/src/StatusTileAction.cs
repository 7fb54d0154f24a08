namespace Calvetix.LCDriver.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Actions a status tile offers; ActionStateChangedEventArgs names which one changed.
    /// </summary>
    public class StatusTileAction
    {
        /// <summary>
        /// Command Type
        /// </summary>
        public enum EnumCommnadType
        {
            /// <summary>
            /// Clear Error
            /// </summary>
            ClearError,
            /// <summary>
            /// Lamp/System/Constant Flow
            /// </summary>
            Activate,
            /// <summary>
            /// System Check
            /// </summary>
            SystemCheck,
            /// <summary>
            /// Auto purge
            /// </summary>
            Autopurge,
            /// <summary>
            /// LC Stop
            /// </summary>
            LCStop,
            /// <summary>
            /// Connect/Disconnect
            /// </summary>
            Connect,
            /// <summary>
            /// Help
            /// </summary>
            Help
        }
    }
}
