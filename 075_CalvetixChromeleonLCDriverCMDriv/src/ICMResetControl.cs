namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// control resetting without lost communcation
    /// This is for delete error when error status.
    /// </summary>
    public interface ICMResetControl
    {
        /// <summary>
        /// Disconnects without raising lost-communication handling, so a reset clears the error
        /// state instead of reporting a fault.
        /// </summary>
        void DisconnectWithNoLostCommunication();
    }
}
