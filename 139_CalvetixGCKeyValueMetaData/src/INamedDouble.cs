/*
 * Pairs a double value with the text shown for it.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface INamedDouble
    {
        string GetDisplayValue();
        double GetValue();
    }
}
