/*
 * Fixed integer bounds for a value, not tied to other IDs.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataMinMaxInt
    {
        int GetMax();
        int GetMin();
    }
}
