using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// IUCKeyIdentificationLimitInt, IUCKeyIdentificationFormattingIntを取得する為の機能を保持したインターフェースです。
    /// </summary>
    public interface IKeyIdentificationLimitListInt
    {
        /// <summary>
        /// IUCKeyIdentificationLimitIntの配列プロパティです。
        /// </summary>
        IUCKeyIdentificationLimitInt[] Limits { get; }

        /// <summary>
        /// IUCKeyIdentificationFormattingIntの配列プロパティです。
        /// </summary>
        IUCKeyIdentificationFormattingInt[] Formats { get; }
    }
}
