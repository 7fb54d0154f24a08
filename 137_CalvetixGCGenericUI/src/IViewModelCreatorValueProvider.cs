using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Creator that needs the value provider of the data tree it builds for.
    /// </summary>
    public interface IViewModelCreatorValueProvider : IViewModelCreator
    {
        IViewModelCreatorValueProvider CreateChanged(IValueProvider valueProvider);
    }
}
