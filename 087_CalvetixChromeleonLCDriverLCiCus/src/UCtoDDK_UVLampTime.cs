/*
 * Converts UC time-program UV lamp commands with the fixed ID
 * "@UCTime.Integrated_UVD_Command_Lamp" into DDK time entries under the device's "@Time.Lamp" ID.
 * Every matching entry is renamed and then mapped through the lamp table from
 * EnumValueTableFactory, one output for each input.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_UVLampTime : IPropertyConverter
    {
        private readonly string _targetID = "@UCTime.Integrated_UVD_Command_Lamp";
        private readonly string _ddkID = string.Empty;
             

        public UCtoDDK_UVLampTime(ModuleUniqueID deviceUID)
        {
            this._ddkID = $"{deviceUID.GetUniqueIDString()}.@Time.Lamp";
        }

        public string ConverterID => this._targetID;

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID};
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Non-matching entries are ignored. With no matches the result is an empty list, not
            // an error.
            var targets = targetCollection.FindAll(one => one.ID == this._targetID);
            var factory = new EnumValueTableFactory();
            var table = factory.CreateUVDLampTime();

            var results = new List<IPropertyValueInternal>();
            foreach (var v in targets)
            {
                // The ID is changed before the table mapping, so the table receives the DDK-named
                // entry.
                var result = table.CreateValueChanged(v.CreateIDChanged(this._ddkID), false);
                results.Add(result);
            }
            return new ConvertResult(results);
        }


    }
}
