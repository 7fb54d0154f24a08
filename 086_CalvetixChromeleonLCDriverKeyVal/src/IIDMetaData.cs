/*
 * Describes one setting: ID, display name, default, availability, read-only state, validation and
 * range text.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// プロパティの名前、フォーマットを定義します
    /// </summary>
    public interface IIDMetaData
    {
        string GetID();

        string GetDisplayName();
        
        /// <summary>
        /// 使用可能な値のデフォルトを返却します
        /// </summary>
        IValueAbstruct GetDefault();

        bool IsAvailable();

        bool IsReadonly();

        IValidationResult Validate(IValueAbstruct value);

        /// <summary>
        /// DefaultDataResolver calls this form to decide whether to keep the current value.
        /// </summary>
        IValidationResult Validate();

        /// <summary>
        /// 内包している定義のメタデータを返却します
        /// </summary>
        string GetRangeInformation();
    }
}
