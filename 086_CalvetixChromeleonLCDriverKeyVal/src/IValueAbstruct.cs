namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// 値を内包する, 一時的な設定値を表現するクラス
    /// のインターフェイスです
    /// </summary>
    public interface IValueAbstruct
    {
        string GetID();
        /// <summary>
        /// Compares two values by content.
        /// </summary>
        bool AreSame(IValueAbstruct otherValue);
    }
}
