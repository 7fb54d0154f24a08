/*
 * Value that can render itself as a display string.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValue : IValueAbstruct
    {
        string GetDisplayString();
    }
}
