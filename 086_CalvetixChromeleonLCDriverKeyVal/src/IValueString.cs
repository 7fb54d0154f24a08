/*
 * String value; CreateChanged returns a value holding the given string.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueString : IValue
    {
        string GetValue();
        IValueString CreateChanged(string value);
    }
}
