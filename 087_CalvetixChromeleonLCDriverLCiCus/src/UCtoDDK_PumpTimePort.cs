/*
 * Converts UC time-program pump port commands into DDK time entries named with the device's
 * "@Time.Solvent" ID. The constructor looks up the "MobilePhasePort" resource description once and
 * keeps it with the device UID. On each ConvertValues call that description, the device UID and
 * the fixed target ID are used to build an enum table, and every entry with the fixed target ID is
 * renamed and mapped through that table.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PumpTimePort : IPropertyConverter
    {
        private IUCKeyIdentification _identification;
        private ModuleUniqueID _deviceUID;
        private readonly string TARGET_ID = "@UCTime.Integrated_Pump_Command_Port";
        private readonly string _ddkID = string.Empty;


        public UCtoDDK_PumpTimePort(ModuleUniqueID deviceUID, 
            IUCResourceDescriptions descriptions)
        {
            this._ddkID = $"{deviceUID.GetUniqueIDString()}.@Time.Solvent";
            // If this lookup yields null, every later ConvertValues call returns an error result
            // instead of converting anything.
            this._identification = descriptions.GetResourceDescription("MobilePhasePort");
            this._deviceUID = deviceUID;
        }

        public string ConverterID => this.TARGET_ID;

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this.TARGET_ID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            if (this._identification == null)
                return new ConvertResult($"No Convert information:{this.TARGET_ID}");

            var facotry = new EnumValueTableFactory();
            // The table is rebuilt on each call from the stored description, so the mapping
            // follows whatever that description holds.
            var table =  facotry.Create(this._deviceUID,  this.TARGET_ID, this._identification);
            var values = targetCollection.FindAll(one => one.ID == this.TARGET_ID);

            var results = new List<IPropertyValueInternal>();
            foreach (var v in values)
            {
                // The ID is changed before the table maps the value, so the table sees the DDK ID,
                // not the UC ID.
                var result = table.CreateValueChanged(v.CreateIDChanged(this._ddkID), false);
                results.Add(result);
            }

            return new ConvertResult(results);
        }


    }
}
