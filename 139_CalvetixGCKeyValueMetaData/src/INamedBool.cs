/*
 * Pairs a boolean value with the text shown for it.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface INamedBool
    {
        string GetDisplayValue();
        bool GetValue();
    }
}
