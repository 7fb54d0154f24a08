/*
 * Metadata giving the number of decimal places for a numeric value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataDecimalPlaces
    {
        int GetDecimalPlaces();
    }
}
