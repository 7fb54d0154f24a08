/*
 * Struct that returns a sub-struct for a given category string.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDDataStructCategory : IIDDataStruct
    {
        IIDDataStruct Find( string category );
    }
}
