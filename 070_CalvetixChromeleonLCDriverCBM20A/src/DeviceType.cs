/*
 * Picks an EnumPDAType from a device's model name: SPDM20A when the name contains "SPD-M20A", and
 * SPDM30A otherwise.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// Defines the <see cref="DeviceType" />
    /// </summary>
    public static class DeviceType
    {
        public static EnumPDAType GetPDADeviceType(IDeviceSettings deviceSetting)
        {
            // Null settings or a null or empty model name also give SPDM30A, so no null check is
            // needed further down.
            if(deviceSetting == null|| string.IsNullOrEmpty(deviceSetting.ModelName))
            {
                return EnumPDAType.SPDM30A;
            }

            // The match is case-sensitive and may occur anywhere in the model name.
            if (deviceSetting.ModelName.Contains("SPD-M20A"))
            {
                return EnumPDAType.SPDM20A;
            }
            return EnumPDAType.SPDM30A;
        }
    }
}
