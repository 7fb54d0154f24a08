namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// ParameterData同士を比較する機能を提供する
    /// </summary>
    public interface IParameterComparator
    {
        /// <summary>
        /// 引数のParameterDataが同じかを返却する
        /// </summary>
        /// <param name="parameterData1">比較対象のParameterData1</param>
        /// <param name="parameterData2">比較対象のParameterData2</param>
        /// <returns>同じ場合、true。異なる場合、false。</returns>
        bool AreSame(ParameterData parameterData1, ParameterData parameterData2);
    }
}
