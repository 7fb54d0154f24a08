/*
 * Contract that returns the report unit text for a key identification.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
namespace Calvetix.LCDriver.LCBase
{
    public interface IReportUnitProvider
    {
        string GetUnit(IUCKeyIdentification identification);
    }
}
