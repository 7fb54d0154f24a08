/*
 * Adds explicit connect and disconnect to the base device contract; Connect reports success as a
 * bool.
 */
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlConnection: IDeviceControl
    {
        #region Methods

        bool Connect();
        void Disconnect();

        #endregion Methods
    }
}
