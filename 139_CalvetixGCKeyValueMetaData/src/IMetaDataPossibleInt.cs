/*
 * Display conversion with named int choices and a parameterless display string.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataPossibleInt : IMetaDataDisplayValue
    {
        INamedInt[] GetNamedValues();


        string GetDisplayValue();
    }
}
