/*
 * Display conversion that also lists named double values to choose from.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataPossibleDouble : IMetaDataDisplayValue
    {
        INamedDouble[] GetNamedValues();
    }
}
