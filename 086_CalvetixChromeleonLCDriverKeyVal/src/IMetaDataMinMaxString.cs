/*
 * String length bounds; the tester checks the default's length against them inclusively.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataMinMaxString
    {
        int GetMaxLength();
        int GetMinLength();
    }
}
