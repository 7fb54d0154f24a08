namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Property that is refreshed by polling through Update.
    /// </summary>
    public interface ICMMonitoringPropery
    {
        /// <summary>
        /// Update the monitoring properties.
        /// </summary>
        void Update();
    }
}
