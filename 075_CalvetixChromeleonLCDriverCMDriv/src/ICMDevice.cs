using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Model of an device element.
    /// </summary>
    public interface ICMDevice
    {
        /// <summary>
        /// Name of a device
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Cast into a IDevice object.
        /// </summary>
        /// <returns>IDevice</returns>
        IDevice AsIDevice();

        /// <summary>
        /// Connect the with instrument (hardware).
        /// </summary>
        /// <returns>ture if success.</returns>
        bool Connect();

        /// <summary>
        /// Disconnect the from the instrument (hardware).
        /// </summary>
        /// <returns>none.</returns>
        void Disconnect();

        /// <summary>
        /// Final shutdown of the device, separate from Disconnect.
        /// </summary>
        void Exit();
    }
}
