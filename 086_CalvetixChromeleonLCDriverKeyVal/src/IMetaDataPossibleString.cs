/*
 * Fixed set of named string choices; the tester reports an empty set.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataPossibleString : IMetaDataDisplayValue
    {
        INamedString[] GetNamedValues();
    }
}
