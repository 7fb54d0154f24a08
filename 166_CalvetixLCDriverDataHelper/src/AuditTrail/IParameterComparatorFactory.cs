namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// IParameterComparatorオブジェクトを生成する機能を提供する
    /// </summary>
    public interface IParameterComparatorFactory
    {
        /// <summary>
        /// idに対応したIParameterComparatorを返す
        /// </summary>
        /// <param name="id">パラメータ（FixedDataクラスのID)</param>
        /// <returns>IParameterComparatorインターフェイス派生クラス</returns>
        IParameterComparator Get(string id);
    }
}
