namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// IParameterComparatorを提供する
    /// </summary>
    public interface IParameterComparatorFactory
    {
        /// <summary>
        /// IParameterComparatorを提供する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>提供するIParameterComparator</returns>
        IParameterComparator Get(string id);
    }
}
