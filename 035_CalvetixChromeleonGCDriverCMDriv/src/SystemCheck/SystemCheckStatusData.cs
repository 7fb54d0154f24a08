/*
 * Declares SystemCheckStatusData, a public class with no fields, properties or methods.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public class SystemCheckStatusData
    {

    }
}
