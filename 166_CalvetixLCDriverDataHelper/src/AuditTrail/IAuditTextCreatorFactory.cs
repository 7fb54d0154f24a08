namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// IAuditTextCreatorオブジェクトを生成する機能を提供するクラスのインターフェイス
    /// </summary>
    public interface IAuditTextCreatorFactory
    {
        /// <summary>
        /// IAuditTextCreatorオブジェクトを生成します。
        /// </summary>
        /// <param name="id">パラメータID（FixedDataクラスのID）</param>
        /// <param name="title">パラメータ名（画面で表示されるタイトル）</param>
        /// <returns>IAuditTextCreatorインターフェイス</returns>
        IAuditTextCreator Get(string id, string title);
    }
}
