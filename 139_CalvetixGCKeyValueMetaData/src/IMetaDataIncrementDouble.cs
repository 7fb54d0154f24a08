/*
 * Supplies the double increment for values of this metadata.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataIncrementDouble
    {
        double GetIncrement();
    }
}
