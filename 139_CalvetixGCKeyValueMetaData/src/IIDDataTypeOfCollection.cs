/*
 * Data whose value can be replaced at one index, yielding new data.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDDataTypeOfCollection : IIDData
    {
        IIDDataTypeOfCollection CreateChanged( int index, IValueAbstruct value );
    }
}
