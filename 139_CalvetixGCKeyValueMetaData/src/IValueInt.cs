/*
 * Integer value; CreateChanged returns an IValueInt holding the given integer.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueInt : IValue
    {
        int GetValue();

        IValueInt CreateChanged( int value );
    }
}
