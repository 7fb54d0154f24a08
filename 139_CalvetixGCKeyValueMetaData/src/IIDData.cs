namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// A metadata item that also carries a current value.
    /// </summary>
    public interface IIDData : IIDMetaData
    {
        /// <summary>
        /// データアクセス用
        /// </summary>
        /// <returns></returns>
        IValueAbstruct GetValue();

        /// <summary>
        /// ローカルで行われた値の通知
        /// </summary>
        /// <param name="value"></param>
        EUpdateResult Update( IValueAbstruct value );

        /// <summary>
        /// 値を変えた別データを作る。構造的には新しいIDataを作る。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        IIDData CreateChanged( IValueAbstruct value );
    }
}
