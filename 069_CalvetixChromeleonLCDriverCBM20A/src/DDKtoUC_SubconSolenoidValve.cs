/*
 * Converts the Subcon solenoid valve position from its DDK property to a UC property, either as a
 * plain setting or as a time program step. The DDK name is fixed, and only the UC name depends on
 * isTimeStep. The constructor builds both internal IDs and a valve table, GetTargetPropertyIDs
 * hands the DDK ID to the framework, and ConvertValues renames each matching value and translates
 * it through the table.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_SubconSolenoidValve : IPropertyConverter
    {

        static readonly string _ddkName = "SolenoidValve.Position";

        static readonly string _ucID = "SolenoidValve_Position";
        static readonly string _ucIDTime = "TimeProgram.TimeProgramData.SubconA_Command.SolenoidValve_Position";
                
        string _converterID;
        ModuleUniqueID _deviceUID;

        readonly string _ucName;

        readonly string _internalDDKID;
        readonly string _internalUCID;

       

        EnumValueTableStringInt _valveTable;

        public DDKtoUC_SubconSolenoidValve(ModuleUniqueID deviceUID, string valveType, bool isTimeStep)
        {
            // isTimeStep selects the UC path here and is also passed below, where it changes how
            // both internal IDs are built.
            _ucName = isTimeStep ? _ucIDTime : _ucID;

            // The converter ID is the same fixed DDK name for both the plain instance and the time
            // step instance.
            _converterID = _ddkName;

            _deviceUID = deviceUID;

            _internalUCID = PropertyIDCreator.CreateUCID(_ucName, isTimeStep);
            _internalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(),
                                       deviceUID.GetDeviceOrder(),
                                       string.Empty,
                                       _ddkName,
                                       isTimeStep);

            // The table comes from the pump solvent valve mapping, so valveType picks one of the
            // same position sets; a type that is not listed gives no entries.
            _valveTable = new EnumValueTableFactory().CreatePumpSolventValveTable(valveType);
        }

        public string ConverterID
        {
            get { return _converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _internalDDKID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Collects every entry with the DDK ID, so each time program step becomes its own
            // converted value, kept in input order.
            List<IPropertyValueInternal> rets = targetCollection.FindAll(one => { return one.ID == _internalDDKID; });

            if (rets == null)
            {
                return ConvertResult.NotFound(_ddkName);
            }

            List<IPropertyValueInternal> pvs = new List<IPropertyValueInternal>();
            foreach (IPropertyValueInternal target in rets)
            {
                if (target == null)
                {
                    continue;
                }

                int value;
                // Each value must be an int before the table lookup. The first one that is not
                // ends the conversion with a type mismatch and no partial result.
                if (!target.TryGetValue<int>(out value))
                {
                    return ConvertResult.TypeMismatch(target.GetType().Name, "int");
                }

                IPropertyValueInternal pv_id_modified = target.CreateIDChanged(_internalUCID);
                IPropertyValueInternal pv_value_modified = _valveTable.CreateValueChanged(pv_id_modified, isDDKtoUC: true);

                pvs.Add(pv_value_modified);
            }

            return new ConvertResult(pvs);
        }
    }
}
