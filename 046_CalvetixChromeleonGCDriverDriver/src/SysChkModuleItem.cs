/*
 * Values 0 to 3 naming module entry fields: item, model, serial number and ROM.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public enum SysChkModuleItem
    {
        Item = 0,
        Model,
        SerialNo,
        ROM,
    }
}
