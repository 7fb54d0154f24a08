using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// IUCKeyIdentificationLimitDouble, IUCKeyIdentificationFormattingDoubleを取得する為の機能を保持したインターフェースです。
    /// </summary>
    public interface IKeyIdentificationLimitListDouble
    {
        /// <summary>
        /// IUCKeyIdentificationLimitDoubleの配列プロパティです。
        /// </summary>
        IUCKeyIdentificationLimitDouble[] Limits { get; }

        /// <summary>
        /// IUCKeyIdentificationFormattingDoubleの配列プロパティです。
        /// </summary>
        IUCKeyIdentificationFormattingDouble[] Formats { get; }
    }
}
