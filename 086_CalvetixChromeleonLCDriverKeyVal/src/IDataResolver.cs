/*
 * Contract for building a resolved copy of a struct from the given struct.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// IIDDataStructの参照のマージ・解決を行います
    /// </summary>
    public interface IDataResolver
    {
        IIDDataStruct CreateResolved(IIDDataStruct srcData);
    }
}
