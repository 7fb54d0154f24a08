namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// check value and unit.
    /// </summary>
    public class ValueAndUnitComparator :  IParameterComparator 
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
            // Both Value and Unit must match, so a unit change alone is reported as a change.
            return (parameterData1.Value == parameterData2.Value &&
                parameterData1.Unit == parameterData2.Unit);
        }
    }
}
