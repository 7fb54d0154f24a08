/*
 * Root of all values: an ID, a sameness test, and try-style creation of a changed value.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueAbstruct
    {
        string GetID();

        bool AreSame( IValueAbstruct otherValue );

        bool TryCreateChanged( IValueAbstruct value, out IValueAbstruct newValue );
    }
}
