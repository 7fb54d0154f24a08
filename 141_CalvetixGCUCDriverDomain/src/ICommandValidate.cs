using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>バリデート機能を持つCommandのインターフェイスです。</summary>
    public interface ICommandValidate
    {
        /// <summary>入力データのバリデートを行います。</summary>
        IValidationResult Validate(IValueAbstruct value);

        /// <summary>入力範囲の情報を文字列として取得します。</summary>
        string GetRangeInformation();
    }
}
