/*
 * Struct edited like a list by position, with each edit reporting an EUpdateResult.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDDataStructAsCollection : IIDDataStruct
    {
        EUpdateResult Add( IValueAbstruct value );
        EUpdateResult Insert( int index, IValueAbstruct value );
        EUpdateResult Remove( int index );
        EUpdateResult Clear(  );
    }
}
