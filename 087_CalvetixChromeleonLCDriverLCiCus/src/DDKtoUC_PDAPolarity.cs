/*
 * Maps a PDA's DDK polarity index to the UC Polarity string. ConvertValues first lets the shared
 * UCtoDDK_Base check the input collection. It then reads the first input whose ID is a target ID
 * as an int: 0 becomes Polarity_Positive and 1 becomes Polarity_Reversed. A missing entry or any
 * other value gives the common invalid-value result.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// PDA：Polarity信号を変換するクラス
    /// </summary>
    public class DDKtoUC_PDAPolarity : IPropertyConverter
    {
        public static readonly string ID = "Polarity";

        /// <summary>
        /// Taken from UCtoDDK_PDAPolarity so that both conversion directions use the same strings.
        /// </summary>
        public static readonly string Polarity_Positive = UCtoDDK_PDAPolarity.Polarity_Positive;
        public static readonly string Polarity_Reversed = UCtoDDK_PDAPolarity.Polarity_Reversed;

        private static readonly string TargetID = "Polarity";
        private static readonly string UCID = "Polarity";

        private UCtoDDK_Base _default;

        public DDKtoUC_PDAPolarity() : this(null, UCtoDDK_PDAPolarity.ID) { }
        public DDKtoUC_PDAPolarity(ModuleUniqueID deviceUID, string id)
        {
            // Sets up device-specific ID handling around the single DDK target "Polarity".
            _default = new UCtoDDK_Base(deviceUID, id, TargetID, true);
        }

        public string ConverterID
        {
            get
            {
                return _default.ID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        /// <summary>
        /// DDKデバイスプロパティをUCデバイスプロパティに変換する
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult fatelResult = null;

            // When the check fails, it supplies the result that is returned unchanged.
            if (!_default.CheckConvertValue(targetCollection, out fatelResult))
            {
                return fatelResult;
            }

            IPropertyValueInternal selectIpv = targetCollection.FirstOrDefault(one => _default.GetTargetID().Contains(one.ID));
            int index;
            // Only 0 and 1 pass; for example 2 or -1 return the invalid-value result.
            if (selectIpv == null || !selectIpv.TryGetValue(out index) || 1 < index || index < 0)
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            string value = (index == 0) ? Polarity_Positive : Polarity_Reversed;

            // The output ID is UCID formatted for this device's UC side.
            return new ConvertResult(new List<IPropertyValueInternal>()
            {
                new PropertyValue<string>(_default.FormatUCNetProperty(UCID), value)
            });
        }
    }
}
