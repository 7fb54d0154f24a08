/*
 * Builds GCZ driver device settings for a USB or an Ethernet connection. Both public methods get a
 * new GCZDeviceSettings from the private helper, set the connection type, then cast to the
 * transport-specific interface to store the serial number or IP address. The helper swallows any
 * constructor exception and returns null. In that case the public methods skip configuration and
 * return null too, so callers must check for null.
 */
using System;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCDriver;

namespace Calvetix.TalleDex.DALTENIX.Tools
{
    public class IDeviceSettingsFactory
    {
        /// <summary>
        /// Create IGCZDeviceSettings of USB.
        /// </summary>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public IGCZDeviceSettings CreateUSBSettings(string serialNo)
        {
            IGCZDeviceSettings deviceSettings = this.CreateGCZDeviceSettings();

            if (null != deviceSettings)
            {
                // The cast throws InvalidCastException if the object does not implement
                // IUSBDeviceSettings.
                deviceSettings.ConnectionType = GCZConnectionType.USB;
                ((IUSBDeviceSettings)deviceSettings).SerialNo = serialNo;
            }

            return deviceSettings;
        }

        /// <summary>
        /// Create IGCZDeviceSettings of Ethernet.
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <returns>IGCZDeviceSettings of Ethernet.</returns>
        public IGCZDeviceSettings CreateEthernetSettings(string ipAddress)
        {
            IGCZDeviceSettings deviceSettings = this.CreateGCZDeviceSettings();

            if (null != deviceSettings)
            {
                // The cast likewise requires the object to implement IEthernetDeviceSettings.
                deviceSettings.ConnectionType = GCZConnectionType.Ethernet;
                ((IEthernetDeviceSettings)deviceSettings).IPAddress = ipAddress;
            }

            return deviceSettings;
        }

        private IGCZDeviceSettings CreateGCZDeviceSettings()
        {
            IGCZDeviceSettings deviceSettings = null;

            try
            {
                // Any exception from the constructor is caught and discarded, and null is returned
                // in its place.
                deviceSettings = new GCZDeviceSettings();
            }
            catch (Exception)
            {

            }

            return deviceSettings;
        }
    }
}
