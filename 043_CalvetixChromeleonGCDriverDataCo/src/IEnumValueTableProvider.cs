/*
 * An enum value table that also exposes its mapping as a dictionary from UC-type values to
 * DDK-type values.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IEnumValueTableProvider<UCType, DDKType> : IEnumValueTable
    {
        Dictionary<UCType, DDKType> GetTable();
    }
}
