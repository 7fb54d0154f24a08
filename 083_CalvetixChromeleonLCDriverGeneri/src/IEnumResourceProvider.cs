/*
 * Declares the lookup that returns display text for one value of a named enum.
 */
namespace Calvetix.ChromeleonLCDriver.GenericData
{
    public interface IEnumResourceProvider
    {
        string Get(string enumName, string enumValue);
    }
}
