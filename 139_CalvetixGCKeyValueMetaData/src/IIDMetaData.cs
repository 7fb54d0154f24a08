namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// Describes one item: its ID, display name, default, and rules.
    /// </summary>
    public interface IIDMetaData
    {
        /// <summary>
        /// ID
        /// </summary>
        /// <returns></returns>
        string GetID();

        /// <summary>
        /// UIでの表示用ID・名称は表示名
        /// </summary>
        /// <returns></returns>
        string GetDisplayName();

        /// <summary>
        /// デフォルト値
        /// </summary>
        /// <returns></returns>
        IValueAbstruct GetDefault();

        /// <summary>
        /// 通信制御対象か否か
        /// </summary>
        /// <returns></returns>
        bool IsAvailable();

        /// <summary>
        /// 値を読み取り専用で扱うのが望ましい場合はtrue。
        /// </summary>
        /// <returns></returns>
        bool IsReadonly();

        /// <summary>
        /// 値のバリデーション
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        IValidationResult Validate( IValueAbstruct value );

        /// <summary>
        /// 現在値でのバリデーション
        /// </summary>
        /// <returns></returns>
        IValidationResult Validate();

        /// <summary>
        /// ツールチップなどに表示する範囲に関する情報。
        /// (M/Z)の19から1000まで　のような。
        /// </summary>
        /// <returns></returns>
        string GetRangeInformation();
    }
}
