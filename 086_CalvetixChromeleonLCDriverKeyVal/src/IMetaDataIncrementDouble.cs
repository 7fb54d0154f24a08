/*
 * Metadata giving the step size for a double value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataIncrementDouble
    {
        double GetIncrement();
    }
}
