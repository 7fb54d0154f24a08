/*
 * Boolean value; CreateChanged returns an IValueBool holding the given boolean.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueBool : IValue
    {
        bool GetValue();

        IValueBool CreateChanged( bool value );
    }
}
