/*
 * Pairs an integer value with the text shown for it.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface INamedInt
    {
        string GetDisplayValue();
        int GetValue();
    }
}
