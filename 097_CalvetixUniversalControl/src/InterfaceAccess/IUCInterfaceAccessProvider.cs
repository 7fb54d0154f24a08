namespace Calvetix.UniversalControl.InterfaceAccess
{
    /// <summary>
    /// An object through which a consumer reaches the provider's other interfaces
    /// (for example IUCResourcesProvider) by querying it.
    /// </summary>
    public interface IUCInterfaceAccessProvider
    {
    }
}
