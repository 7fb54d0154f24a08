/*
 * Entry that pairs metadata with a current value; Update reports a result code, while
 * CreateChanged returns an entry built from a value.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// プロパティの値を表現します
    /// DataStructの場合、子要素にGetValue等を使用することで階層的に取得できます
    /// </summary>
    public interface IIDData : IIDMetaData
    {
        IValueAbstruct GetValue();
        EUpdateResult Update(IValueAbstruct value);
        IIDData CreateChanged(IValueAbstruct value);
    }
}
