/*
 * Display strings used for the true and false states of a boolean.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataNamedBool : IMetaDataDisplayValue
    {
        string GetTrueDisplayValue();
        string GetFalseDisplayValue();
    }
}
