/*
 * Contract that builds one ParameterData from a single key-value, a list of key identifications
 * and a list of key-values.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
namespace Calvetix.LCDriver.LCBase
{
    public interface IParameterSectionFactory
    {
        ParameterData Create(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection);
    }
}
