namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class which has ability to create class
    /// which can compare based on value and unit.
    /// </summary>
    public class ValueAndUnitComparatorFactory : IParameterComparatorFactory
    {

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public IParameterComparator Get(string id)
        {
            // The id is ignored; all parameters are compared by value and unit.
            return new ValueAndUnitComparator();
        }
    }
}
