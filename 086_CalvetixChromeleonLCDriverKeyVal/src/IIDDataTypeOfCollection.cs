/*
 * Entry that can produce a copy with the element at one index replaced by a new value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// すべての要素を特定の属性で更新を行えるインターフェイスです
    /// </summary>
    public interface IIDDataTypeOfCollection : IIDData
    {
        IIDDataTypeOfCollection CreateChanged(int index, IValueAbstruct value);
    }
}
