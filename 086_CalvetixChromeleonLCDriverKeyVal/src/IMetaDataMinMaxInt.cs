/*
 * Int bounds, checked by the tester inclusively against the default.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataMinMaxInt
    {
        int GetMax();
        int GetMin();
    }
}
