/*
 * Device categories that DeviceInfo assigns to EDllID members.
 */
using System;

namespace Calvetix.GCDriver.SupportedDevices
{
    public enum EExtDeviceType
    {
        GC,
        HSS,
        Detector,
    }
}
