/*
 * Contract that turns a key identification, plus either a key-value or a plain object, into report
 * text.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
namespace Calvetix.LCDriver.LCBase
{
    public interface IReportStringValueProvider
    {
        string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue);
        string GetStringValue(IUCKeyIdentification identification, object value);
    }
}
