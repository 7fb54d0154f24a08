/*
 * Contract that converts between a key-value and a list of TimeProgramData, describes the
 * property, and recognizes its property IDs.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.LCDriver.LCBase
{
    public interface ITimeProgramHandler
    {
        /// <summary>
        /// The conversion status comes back through the result out parameter alongside the list.
        /// </summary>
        List<TimeProgramData> CreateTimeProgram(IUCKeyValue value, out EResourceResult result);
        IUCKeyIdentification CreateTimePropramDescription();
        bool IsTimeProgramProperty(string id);
		IUCKeyValue GetTimeProgramValue(List<TimeProgramData> timeProgram);
    }
}
