/*
 * Int value; CreateChanged returns a value holding the given int.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueInt : IValue
    {
        int GetValue();
        IValueInt CreateChanged(int value);
    }
}
