/*
 * Adds the ID of the data that holds the program's initial value.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IParameterPGMDefaultElementInit : IParameterPGMDefaultElement
    {
        string GetInitialValueDataID();
    }
}
