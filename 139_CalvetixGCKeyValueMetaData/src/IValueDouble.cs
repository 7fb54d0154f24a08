/*
 * Double value; CreateChanged returns an IValueDouble holding the given double.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueDouble : IValue
    {
        double GetValue();

        IValueDouble CreateChanged( double value );
    }
}
