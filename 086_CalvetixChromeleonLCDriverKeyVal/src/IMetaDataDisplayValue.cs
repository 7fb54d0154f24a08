namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// UI上に表示しなければならない内部保持するデータがあるときに使用します
    /// たとえば, URLの場合は, 表示用の形式を使用して,
    /// 内部の保存するデータ形式はすべてURI(file:///aaa.txt)を使用という
    /// ようなユースケースですね
    /// </summary>
    public interface IMetaDataDisplayValue
    {
        string GetDisplayValue(IValue value);
        /// <summary>
        /// The inverse of GetDisplayValue.
        /// </summary>
        IValue GetInternalValue(string displayValue);
    }
}
