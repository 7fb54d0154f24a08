/*
 * Converts one heater's raw monitor and setting temperatures to doubles and derives IsReady from a
 * status word. IsReady is true only when bits 0x0001 and 0x0002 are both set, so 0x0003 gives true
 * and 0x0002 gives false.
 */
namespace Calvetix.GCDriver.HS10Definitions
{
    public class HS10HeaterStatus
    {
        public double MonitorValue { get; set; }
        public double SettingValue { get; set; }
        public bool IsReady { get; set; }

        private readonly ushort HS10_HEATERSTATUS_CTRL_ON = 0x0001;
        private readonly ushort HS10_HEATERSTATUS_READY = 0x0002;

        public void SetStatus(short monitorTemp, short settingTemp, ushort IOStatus)
        {
            MonitorValue = (double)monitorTemp;
            SettingValue = (double)settingTemp;

            if (((IOStatus & HS10_HEATERSTATUS_CTRL_ON) == HS10_HEATERSTATUS_CTRL_ON) &&
                ((IOStatus & HS10_HEATERSTATUS_READY) == HS10_HEATERSTATUS_READY))
            {
                IsReady = true;
            }
            else
            {
                IsReady = false;
            }
        }
    }
}
