using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// IInitializeComponentsのフィールドがこのインターフェースを実装していたら、
    /// RCPropertyReader/Writerはこのインターフェースを利用してプロパティの設定読み書きをおこなう。
    /// </summary>
    /// int型用
    public interface IKeyIdentificationLimitListInt
    {
        /// <summary>
        /// 下限・上限を含められた情報
        /// </summary>
        IUCKeyIdentificationLimitInt[] Limits { get; }

        /// <summary>
        /// 表示情報付加情報
        /// </summary>
        IUCKeyIdentificationFormattingInt[] Formats { get; }
    }
}
