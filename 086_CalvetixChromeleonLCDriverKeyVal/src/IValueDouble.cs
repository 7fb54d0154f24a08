/*
 * Double value; CreateChanged returns a value holding the given double.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueDouble : IValue
    {
        double GetValue();
        IValueDouble CreateChanged(double value);
    }
}
