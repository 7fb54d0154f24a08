/*
 * Contract for producing a resolved copy of a data struct.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IDataResolver
    {
        IIDDataStruct CreateResolved( IIDDataStruct srcData );
    }
}
