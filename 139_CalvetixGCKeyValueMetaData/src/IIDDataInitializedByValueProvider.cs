/*
 * Marks data that can take its initial state from an IValueProvider.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDDataInitializedByValueProvider
    {
        void InitializeBy( IValueProvider valueProvider );
    }
}
