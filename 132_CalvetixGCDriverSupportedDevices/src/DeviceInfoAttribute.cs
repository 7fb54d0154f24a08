/*
 * Attribute placed on EDllID members to record their device category.
 */
using System;

namespace Calvetix.GCDriver.SupportedDevices
{
    public class DeviceInfoAttribute : Attribute
    {
        public EExtDeviceType DeviceType { get; set; }
    }
}
