/*
 * Pairs a string value with the text shown for it.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface INamedString
    {
        string GetDisplayValue();
        string GetValue();
    }
}
