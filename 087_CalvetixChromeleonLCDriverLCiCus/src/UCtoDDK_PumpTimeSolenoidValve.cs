using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;


namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    // UCのPropertyの値をDriverのPropertyに変換する
    public class UCtoDDK_PumpTimeSolenoidValve : IPropertyConverter
    {
        private readonly string TARGET_ID = "@UCTime.Integrated_Pump_Command_SolenoidValve";
		private readonly string _ddkID = String.Empty;
        private readonly IDeviceSettings _deviceSettings;
        private readonly UCCreator _creator;

        public UCtoDDK_PumpTimeSolenoidValve(string packageKey, IDeviceSettings deviceSettings)
        {
            var dUid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _deviceSettings = deviceSettings;
			
            // The DDK ID is made from the unit ID and device order, followed by the fixed suffix.
            _ddkID = dUid.GetUniqueIDString() + ".@Time.SolenoidValve";

            _creator = new UCCreator(packageKey);
        }

        public string ConverterID
        {
            get { return TARGET_ID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { TARGET_ID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Every item with the target ID is kept and the others are ignored; with none, the
            // result is empty.
            var solenoidList = targetCollection.FindAll(
                (one) => one.ID == TARGET_ID);

            var fact = new EnumValueTableFactory();
            var getter = new PumpValveTypeGetter(_creator);
            var valveTypeString = getter.GetValveType(_deviceSettings);
            var table = fact.CreatePumpSolenoidValveTable(valveTypeString);

            var converteds = new List<IPropertyValueInternal>();
            foreach (var value in solenoidList)
            {
                // Each value takes the device's DDK ID before the table translates it.
                var changeValue = table.CreateValueChanged(value.CreateIDChanged(_ddkID), false);
                converteds.Add(changeValue);
            }

            return new ConvertResult(converteds);
        }
    }
}
