/*
 * Write-only properties through which pressure unit, IP address and unit ID values are pushed to
 * an implementer.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public interface IChangedCombinedConfig
    {
        EnumPressureUnit PressureUnit { set; }
        string IPAddress { set; }
        string UnitID { set; }

    }
}
