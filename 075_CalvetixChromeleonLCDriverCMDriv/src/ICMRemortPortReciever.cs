namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Sample sequence remote port
    /// </summary>
    public interface ICMRemortPortReciever
    {
        /// <summary>
        /// remote start
        /// </summary>
        void NotifyRemoteStart();

        /// <summary>
        /// clear remote flag
        /// </summary>
        void NotifyClearRemoteStartFlag();
    }
}
