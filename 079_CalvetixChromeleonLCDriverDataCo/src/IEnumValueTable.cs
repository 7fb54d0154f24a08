/*
 * Interfaces for value tables that map between UC and DDK values. A table has an ID and returns a
 * changed copy of a property value in either direction. A factory builds a table from a device ID,
 * a table ID and a key identification.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// DDKとUCの変化表を、動的に作成し提供するためのインタフェースです。
    /// </summary>
    public interface IEnumValueTable
    {
        /// <summary>
        /// ID
        /// </summary>
        string GetID();

        /// <summary>
        /// プロパティバリュー作成
        /// </summary>
        IPropertyValueInternal CreateValueChanged(IPropertyValueInternal target, bool isDDKtoUC);
    }

    public interface IEnumValueTableFactory
    {
        IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification);
    }
    
    public interface IEnumValueTableProvider<UCType, DDKType> : IEnumValueTable
    {
        /// <summary>
        /// Keys are UC values and values are DDK values.
        /// </summary>
        Dictionary<UCType, DDKType> GetTable();
    }
}
