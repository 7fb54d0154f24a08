/*
 * Supplies the unit text that goes with a value.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataUnit
    {
        string GetUnitString();
    }
}
