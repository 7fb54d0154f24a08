/*
 * Groups properties by role: config, method, status, action, system check or other.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public enum PropertyCategory
    {
        None,
        Config,
        Method,
        Status,
        Action,
        SystemCheck,
        Other
    }
}
