/*
 * Variable-length struct whose values can be appended, inserted or removed by index, each call
 * returning an update result code.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// 可変長にデータを追加する必要がある場合に使用できます
    /// </summary>
    public interface IIDDataStructAsCollection : IIDDataStruct
    {
        EUpdateResult Add(IValueAbstruct value);
        EUpdateResult Insert(int index, IValueAbstruct value);
        EUpdateResult Remove(int index);
        EUpdateResult Clear();
    }
}
