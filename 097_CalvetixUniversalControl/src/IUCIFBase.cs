namespace Calvetix.UniversalControl
{
    /// <summary>
    /// Base of every interface and user interface object that a module hands to the host.
    /// The host queries an object of this type for the interfaces it supports.
    /// </summary>
    public interface IUCIFBase
    {
    }
}
