/*
 * Metadata giving the unit text shown alongside a value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataUnit
    {
        string GetUnitString();
    }
}
