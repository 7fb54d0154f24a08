/*
 * Converts between an IValue and its display string in both directions.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDisplayValue
    {
        string GetDisplayValue( IValue value );
        IValue GetInternalValue( string displayValue);
    }
}
