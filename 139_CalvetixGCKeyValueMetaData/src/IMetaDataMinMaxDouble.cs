/*
 * Fixed double bounds for a value, not tied to other IDs.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataMinMaxDouble
    {
        double GetMax();
        double GetMin();
    }
}
