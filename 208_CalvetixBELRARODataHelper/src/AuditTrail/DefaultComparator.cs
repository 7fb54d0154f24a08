/*
 * Two parameters are the same when their Value strings are equal by ordinal, case-sensitive
 * comparison, and the factory returns this comparator for every ID.
 */
namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class DefaultComparator : IParameterComparator
    {
        public bool AreSame(ParameterData parameterData1, ParameterData parameterData2)
        {
            return parameterData1.Value == parameterData2.Value;
        }
    }

    public class DefaultComparatorFactory : IParameterComparatorFactory
    {
        public IParameterComparator Get(string id)
        {
            return new DefaultComparator();
        }
    }
}
