/*
 * Declares an enum value table, identified by an ID, that returns a value translated in the
 * direction set by isDDKtoUC. It also declares a factory that builds such a table for a device,
 * table ID and key identification.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IEnumValueTable
    {
        string GetID();
        IPropertyValueInternal CreateValueChanged(IPropertyValueInternal target, bool isDDKtoUC);
    }



    public interface IEnumValueTableFactory
    {
        IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification);
    }
}
