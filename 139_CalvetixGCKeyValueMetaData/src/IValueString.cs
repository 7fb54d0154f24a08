/*
 * String value; CreateChanged returns an IValueString holding the given string.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueString : IValue
    {
        string GetValue();

        IValueString CreateChanged( string value );
    }
}
