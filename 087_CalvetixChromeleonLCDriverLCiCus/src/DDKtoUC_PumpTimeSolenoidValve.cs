/*
 * Converts the timed solenoid-valve DDK entries of one pump into UC valve commands. The target ID
 * comes from the unit ID and device order in the settings. On every call the valve type is looked
 * up through PumpValveTypeGetter and the matching valve table is built, so a changed valve type is
 * picked up by the next conversion.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpTimeSolenoidValve: timed valve codes back to the valve-pattern names
    /// of the pump's configured valve model.
    /// </summary>
    public class DDKtoUC_PumpTimeSolenoidValve : IPropertyConverter
    {
        private readonly string _ucID = "@UCTime.Integrated_Pump_Command_SolenoidValve";
        private readonly string _targetID = string.Empty;
        private readonly IDeviceSettings _deviceSettings;
        private readonly UCCreator _creator;

        public DDKtoUC_PumpTimeSolenoidValve(string packageKey, IDeviceSettings deviceSettings)
        {
            var dUid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _deviceSettings = deviceSettings;
            _targetID = dUid.GetUniqueIDString() + ".@Time.SolenoidValve";
            // The creator is made once from the package key and reused for each valve-type lookup.
            _creator = new UCCreator(packageKey);
        }

        public string ConverterID
        {
            get { return _targetID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var valveTypeString = new PumpValveTypeGetter(_creator).GetValveType(_deviceSettings);
            var table = new EnumValueTableFactory().CreatePumpSolenoidValveTable(valveTypeString);

            var converteds = new List<IPropertyValueInternal>();
            // Every matching entry is renamed to the UC ID before the table maps it, so each time
            // step keeps its own entry. No matches give an empty list.
            foreach (var value in targetCollection.FindAll(one => one.ID == _targetID))
            {
                converteds.Add(table.CreateValueChanged(value.CreateIDChanged(_ucID), true));
            }
            return new ConvertResult(converteds);
        }
    }
}
