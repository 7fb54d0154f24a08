namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class to compare <c>ParameterData</c> with value only.
    /// </summary>
    public class DefaultComparator : IParameterComparator
    {
        /// <summary>
        /// Determines whether [is same value] [the specified parameter data1].
        /// </summary>
        /// <param name="parameterData1">The first parameter data.</param>
        /// <param name="parameterData2">The second parameter data.</param>
        /// <returns>True if the instance are same.
        /// Or false.</returns>
        public bool AreSame(ParameterData parameterData1, ParameterData parameterData2)
        {
            // Plain string equality on Value, so two null values count as the same.
            return parameterData1.Value == parameterData2.Value;
        }
    }
}
