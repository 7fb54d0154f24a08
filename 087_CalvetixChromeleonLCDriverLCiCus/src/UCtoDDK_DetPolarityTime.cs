/*
 * Converts UC time-program detector polarity entries into DDK time-table entries for one device.
 * ConvertValues selects every entry whose ID equals the target UC ID given at construction,
 * renames each to the device's polarity time ID, and maps it through the detector polarity table
 * that EnumValueTableFactory builds. ConverterID and GetTargetPropertyIDs both report that same
 * target ID.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_DetPolarityTime : IPropertyConverter
    {
        private string _targetID = string.Empty;
        private readonly string _ddkID = string.Empty;


        public UCtoDDK_DetPolarityTime(ModuleUniqueID deviceUID, string targetUCID)
        {
            this._targetID = targetUCID;
            this._ddkID = $"{deviceUID.GetUniqueIDString()}.@Time.Polarity";
        }

        public string ConverterID => this._targetID;

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID};
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // FindAll keeps duplicates and their order, so the result holds one converted entry
            // per matching input; with no matches the result list is empty.
            var targets = targetCollection.FindAll(one => one.ID == this._targetID );
            var factory = new EnumValueTableFactory();
            var table = factory.CreateDetPolarityTime();

            var results = new List<IPropertyValueInternal>();
            foreach (var v in targets)
            {
                var result = table.CreateValueChanged(v.CreateIDChanged(this._ddkID), false);
                results.Add(result);
            }

            return new ConvertResult(results);
        }


    }
}
