/*
 * Metadata giving the step size for an int value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataIncrementInt
    {
        int GetIncrement();
    }
}
