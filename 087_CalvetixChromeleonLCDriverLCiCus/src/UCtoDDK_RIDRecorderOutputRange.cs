/*
 * Combines two UC settings into one DDK recorder output range value for a device. ConvertValues
 * needs both the boolean "RecorderSyncWithIntegratorRange" and the double "RecorderOutputRange" in
 * the target collection. When sync is on, a fixed range replaces the user range. A missing or
 * wrongly typed input produces an error result, and no value is sent.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_RIDRecorderOutputRange : IPropertyConverter
    {
        private const string UC_SYNCWITHINTEGRATOR = "RecorderSyncWithIntegratorRange";
        private const string UC_DDK_OUTPUTRANGE = "RecorderOutputRange";

        private List<string> _targetUCIDs = new List<string>();

        private string _ddkResultID = string.Empty;

        public UCtoDDK_RIDRecorderOutputRange(ModuleUniqueID deviceUID)
        {
            // The result ID is built from the unit ID and device order. The false flag marks it as
            // a non-time-program property.
            this._ddkResultID = PropertyIDCreator.CreateDDKID(
                deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
                string.Empty, UC_DDK_OUTPUTRANGE,
                false);

            this._targetUCIDs.Add(UC_SYNCWITHINTEGRATOR);
            // Both IDs must be listed so the caller supplies both values together; ConvertValues
            // fails if either is absent.
            this._targetUCIDs.Add(UC_DDK_OUTPUTRANGE);
        }

        public string ConverterID => "UCtoDDK_RecorderOutputRange";



        public List<string> GetTargetPropertyIDs()
        {
            return this._targetUCIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)        
        {
            // Only the first entry with each ID is used; later duplicates are ignored. The sync
            // value is checked first, so its error is the one reported when both inputs are bad.
            var syncData = targetCollection.FirstOrDefault(one => one.ID == UC_SYNCWITHINTEGRATOR);
            if (syncData == null)
                return new ConvertResult("Not found : [KeyValueID]RecorderSyncWithIntegratorRange");
            if (!syncData.TryGetValue<bool>(out var isSync))
                return new ConvertResult("Invalid type : [KeyValueID]RecorderSyncWithIntegratorRange");

            var rangeData = targetCollection.FirstOrDefault(one => one.ID == UC_DDK_OUTPUTRANGE);
            if (rangeData == null)
                return new ConvertResult("Not found : [KeyValueID]RecorderOutputRange");
            if (!rangeData.TryGetValue<double>(out var range))
                return new ConvertResult("Invalid type : [KeyValueID]RecorderOutputRange");

            // Sync on gives 1000 whatever the range holds; sync off with a range of 2.5 gives 2.5.
            var value = (isSync ? 1000 : range);


            var result = new List<IPropertyValueInternal>()
            {
                new PropertyValue<double>(this._ddkResultID, value)
            };

            return new ConvertResult(result);
        }


    }
}
