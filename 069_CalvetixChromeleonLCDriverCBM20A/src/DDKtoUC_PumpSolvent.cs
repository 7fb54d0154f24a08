/*
 * Converts a pump's solvent valve setting from its DDK property to the matching UC property,
 * either as a plain setting or as a time program step. The constructor builds both internal IDs
 * and a valve table from the valve type. GetTargetPropertyIDs gives the framework the DDK ID to
 * collect, and ConvertValues renames each matching value to the UC ID and then translates its
 * value through the valve table.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_PumpSolvent : IPropertyConverter
    {
        string _converterID;

        ModuleUniqueID _deviceUID;
        string _ddkName;
        string _ucName;

        string _internalDDKID;
        string _internalUCID;

        string _ddkIDFormat = "Solvent{0}";
        string _ucIDFormat = "SolenoidValve{0}";
        string _ucIDFormatTime = "TimeProgram.TimeProgramData.Pump_Command.SolenoidValve{0}";

        EnumValueTableStringInt _valveTable;

        public DDKtoUC_PumpSolvent(ModuleUniqueID deviceUID, string pumpOrderString, string pumpOrderAtSystem, string valveType, bool isTimeStep)
        {
            _ddkName = string.Format(_ddkIDFormat, pumpOrderString);
            // With pumpOrderString "A" the plain UC name is "SolenoidValveA". A time step uses
            // pumpOrderAtSystem instead, so "B" gives the TimeProgram path ending in
            // "Pump_Command.SolenoidValveB".
            _ucName = isTimeStep ? string.Format(_ucIDFormatTime, pumpOrderAtSystem) : string.Format(_ucIDFormat, pumpOrderString);

            _converterID = _ddkName;

            _deviceUID = deviceUID;

            _internalUCID = PropertyIDCreator.CreateUCID(_ucName, isTimeStep);
            _internalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(),
                                       deviceUID.GetDeviceOrder(),
                                       string.Empty,
                                       _ddkName,
                                       isTimeStep);

            // A valve type that the factory does not list yields a table with no entries.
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
            // Every matching entry is kept, not just one, so a time program with several steps
            // produces one converted value per step, in list order.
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
                // A single non-int value ends the whole conversion with a type mismatch, and
                // values already built are discarded.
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
