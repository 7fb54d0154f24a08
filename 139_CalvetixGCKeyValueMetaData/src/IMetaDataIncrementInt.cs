/*
 * Supplies the integer increment for values of this metadata.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataIncrementInt
    {
        int GetIncrement();
    }
}
