/*
 * Converts the co-injection reagent volume into one DDK double for a device. Validation and ID
 * formatting go through a UCtoDDK_Base built with the converter ID and both target IDs.
 * ConvertValues first lets that base check the collection. It then reads the boolean use-source
 * flag. If the flag is set, it sends a fixed marker value. Otherwise it sends the reagent volume
 * itself.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_SamplerCoInjectRegantVolume : IPropertyConverter
    {
        public static readonly string ID = "Pretreat_CoInjection_ReagentVolume";
        public static readonly string[] TargetIDs = new string[]
        {
            "Pretreat_CoInjection_ReagentVolume", "Pretreat_CoInjection_UseSourceVolume"
        };
        internal static readonly string DDK_ID = "Pretreat_CoInjection.ReagentVolume";
        /// <summary>
        /// A negative value that no real volume can hold. It is sent in place of the volume when
        /// the use-source flag is true.
        /// </summary>
        internal static readonly double SameAsSample = -0.1d;


        private UCtoDDK_Base _default;

        public UCtoDDK_SamplerCoInjectRegantVolume(ModuleUniqueID deviceUID)
        {
            // The converter ID and both target IDs pass through this base object, so ConverterID
            // and GetTargetPropertyIDs return what it stores.
            this._default = new UCtoDDK_Base(deviceUID, ID, TargetIDs, false);
        }

        public string ConverterID => this._default.ID;

        public List<string> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Any failure from the base check is returned as it is, before either value is read.
            if(!this._default.CheckConvertValue(targetCollection, out var errorResult))
            {
                return errorResult;
            }

            //TargetIDs[1] はBool
            var useSource = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[1]);
            // A missing flag, or one that is not a bool, is treated as an invalid value and not as
            // false.
            if(useSource == null || !useSource.TryGetValue(out bool value))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            var results = new List<IPropertyValueInternal>();
            if (value) //ついているなら-0.1でいい。
            {
                // When the flag is true the volume entry is never read, so it may be absent or
                // invalid.
                results.Add(new PropertyValue<double>(this._default.FormatDDKProperty(DDK_ID), SameAsSample));
                return new ConvertResult(results);
            }

            //TargetIDs[0] は、浮動小数
            var target = targetCollection.FirstOrDefault(m => m.ID == TargetIDs[0]);
            // The volume must be a double. An example input of 5.0 is sent unchanged as 5.0 under
            // the same DDK ID.
            if(target == null || !target.TryGetValue<double>(out var valueR))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            results.Add(new PropertyValue<double>(this._default.FormatDDKProperty(DDK_ID), valueR));
            return new ConvertResult(results);
        }
    }
}
