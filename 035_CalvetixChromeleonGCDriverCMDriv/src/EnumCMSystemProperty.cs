/*
 * Lists three system property identifiers: IsShutdown, OnlineFlow and ManualAcquisition.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public enum EnumCMSystemProperty
    {
        IsShutdown,
        OnlineFlow,
        ManualAcquisition,
    }
}
