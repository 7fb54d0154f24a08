namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// パラメータが一致するかチェックする
    /// </summary>
    public interface IParameterComparator
    {
        /// <summary>
        /// パラメータが一致する
        /// </summary>
        /// <param name="parameterData1">対象パラメータ</param>
        /// <param name="parameterData2">対象パラメータ</param>
        /// <returns>結果</returns>
        bool AreSame(ParameterData parameterData1, ParameterData parameterData2);
    }
}
