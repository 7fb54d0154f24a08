/*
 * Splits the sampler's co-injection reagent volume DDK value into the UC pair UseSourceVolume and
 * reagent volume. It uses the IDs and marker value owned by UCtoDDK_SamplerCoInjectRegantVolume.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_SamplerCoInjectRegantVolume: -0.1 means "same as sample" and sets
    /// UseSourceVolume; any other volume clears it and becomes the reagent volume.
    /// </summary>
    public class DDKtoUC_SamplerCoInjectRegantVolume : IPropertyConverter
    {
        private UCtoDDK_Base _default;

        public DDKtoUC_SamplerCoInjectRegantVolume(ModuleUniqueID deviceUID)
        {
            // The helper supplies the converter ID, the target ID list and the DDK ID format, so
            // the IDs follow those of UCtoDDK_SamplerCoInjectRegantVolume.
            this._default = new UCtoDDK_Base(deviceUID, UCtoDDK_SamplerCoInjectRegantVolume.DDK_ID, UCtoDDK_SamplerCoInjectRegantVolume.DDK_ID, true);
        }

        public string ConverterID => this._default.ID;

        public List<string> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var target = targetCollection.FirstOrDefault(m => m.ID == this._default.FormatDDKProperty(UCtoDDK_SamplerCoInjectRegantVolume.DDK_ID));
            // A missing entry and a non-double value give the same invalid-value result.
            if (target == null || !target.TryGetValue<double>(out var volume))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            // Exact equality is used, so only the exact SameAsSample value sets the flag.
            bool sameAsSample = volume == UCtoDDK_SamplerCoInjectRegantVolume.SameAsSample;
            var results = new List<IPropertyValueInternal>();
            // The flag is always emitted, and the volume only when the flag is false. For example,
            // 5.0 gives false plus 5.0, while SameAsSample gives just true.
            results.Add(new PropertyValue<bool>(UCtoDDK_SamplerCoInjectRegantVolume.TargetIDs[1], sameAsSample));
            if (!sameAsSample)
            {
                results.Add(new PropertyValue<double>(UCtoDDK_SamplerCoInjectRegantVolume.TargetIDs[0], volume));
            }
            return new ConvertResult(results);
        }
    }
}
