/*
 * Double bounds; the tester requires min not above max, with the default inside both bounds
 * inclusively.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataMinMaxDouble
    {
        double GetMax();
        double GetMin();
    }
}
