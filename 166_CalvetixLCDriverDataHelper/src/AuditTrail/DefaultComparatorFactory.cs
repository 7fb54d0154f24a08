namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class which has ability to create class
    /// which can compare based on value only.
    /// </summary>
    public class DefaultComparatorFactory : IParameterComparatorFactory
    {
        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public IParameterComparator Get(string id)
        {
            // The id is ignored; every parameter is compared by value only.
            return new DefaultComparator();
        }
    }
}
