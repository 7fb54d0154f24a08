/*
 * Decides from the "UseAutosampler" setting whether a run starts with an autosampler injection.
 * ConvertValues reads the boolean. When it is true, it returns an inject entry under the device's
 * "@Time.Inject" ID followed by a "Wait" entry with value "Ready". When it is false, it returns
 * only the "Wait" entry. A missing or non-boolean setting gives an error result.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_SamplerInject : IPropertyConverter
    {
        private readonly string _targetID = "UseAutosampler";
        private readonly string _ddkID = string.Empty;

        public UCtoDDK_SamplerInject(ModuleUniqueID deviceUID)
        {
            this._ddkID = $"{deviceUID.GetUniqueIDString()}.@Time.Inject";
        }

        public string ConverterID => "Inject";

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID};
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var useSampler = targetCollection.FirstOrDefault(one => one.ID == this._targetID);
            // Only the first "UseAutosampler" entry is read. A null entry or a non-bool value both
            // give the same error.
            if(useSampler == null || !useSampler.TryGetValue<bool>(out var useSamplerV))
            {
                return new ConvertResult("Invalid data: UseAutosampler");
            }

            // Without the autosampler no inject entry is produced, but the Wait entry is still
            // sent, so both paths end with the same "Ready" wait.
            if(!useSamplerV)
            {//flow through
                var waitValve = new List<IPropertyValueInternal>();
                waitValve.Add(new PropertyValue<string>("Wait", 0, "Ready"));
                return new ConvertResult(waitValve);
            }

            var results = new List<IPropertyValueInternal>();
            // The inject entry comes before the Wait entry in the list, so consumers meet the
            // injection first.
            results.Add(new PropertyValue<int>(this._ddkID, true, 0, 1)); //TrueはInjectStart
            results.Add(new PropertyValue<string>("Wait", 0, "Ready"));
            return new ConvertResult(results);
        }


    }
}
