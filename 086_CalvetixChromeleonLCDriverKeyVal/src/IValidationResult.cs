/*
 * Validation outcome: a pass flag and a message; the resolver keeps a value only when the flag is
 * true.
 */
namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValidationResult
    {
        string GetMessage();
        bool GetResult();
    }
}
