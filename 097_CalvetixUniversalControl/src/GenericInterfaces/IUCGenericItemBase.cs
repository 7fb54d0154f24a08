namespace Calvetix.UniversalControl.GenericInterfaces
{
    /// <summary>
    /// Base of every generic item (action, status, method, UI, container);
    /// the host queries an item for the item interfaces it supports.
    /// </summary>
    public interface IUCGenericItemBase
    {
    }
}
