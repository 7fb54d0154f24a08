/*
 * Supported driver DLLs. Members tagged with DeviceInfo are classified by DllIDDeviceTypeService,
 * while Other and NoUse carry no tag and match no category.
 */
using System;

namespace Calvetix.GCDriver.SupportedDevices
{
    public enum EDllID
    {
        [DeviceInfo(DeviceType = EExtDeviceType.GC)]
        GCX = 0,

        [DeviceInfo(DeviceType = EExtDeviceType.GC)]
        GC2014 = 1,

        [DeviceInfo(DeviceType = EExtDeviceType.GC)]
        GC2025 = 2,

        [DeviceInfo(DeviceType = EExtDeviceType.GC)]
        GCZ = 3,

        [DeviceInfo(DeviceType = EExtDeviceType.HSS)]
        HS20 = 4,

        [DeviceInfo(DeviceType = EExtDeviceType.HSS)]
        HS10 = 5,

        Other = 6,
        NoUse = 7
    }
}
