/*
 * Value that can give a display string for itself.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValue : IValueAbstruct
    {
        string GetDisplayString();
    }
}
