/*
 * Pairs a boolean value with the text used to display it.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface INamedBool
    {
        string GetDisplayValue();
        bool GetValue();
    }
}
