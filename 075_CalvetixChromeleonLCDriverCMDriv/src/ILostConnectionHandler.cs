using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Receives notice that communication with a device was lost.
    /// </summary>
    public interface ILostConnectionHandler
    {
        /// <summary>
        /// Notify lost communication for changing device status
        /// </summary>
        void NotifyLostCommunication();
    }
}
