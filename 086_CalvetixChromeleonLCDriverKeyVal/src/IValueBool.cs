/*
 * Boolean value; CreateChanged returns a value holding the given bool.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueBool : IValue
    {
        bool GetValue();
        IValueBool CreateChanged(bool value);
    }
}
