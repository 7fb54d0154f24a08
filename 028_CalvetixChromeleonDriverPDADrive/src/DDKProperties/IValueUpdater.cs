/*
 * Declares a single method that takes an IUCKeyValue and returns nothing.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal interface IValueUpdater
    {
        void Update(IUCKeyValue keyValue);
    }
}
