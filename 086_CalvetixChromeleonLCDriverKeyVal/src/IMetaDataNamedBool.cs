/*
 * Display-value metadata with separate display texts for true and false.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataNamedBool : IMetaDataDisplayValue
    {
        string GetTrueDisplayValue();
        string GetFalseDisplayValue();
    }
}
