/*
 * Pairs a stored string value with the text used to display it.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface INamedString
    {
        string GetDisplayValue();
        string GetValue();
    }
}
