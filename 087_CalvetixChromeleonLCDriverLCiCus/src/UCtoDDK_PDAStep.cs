/*
 * Converts the single integer UC "Step" property into the double DDK property
 * "@Signal#Spectrum.BunchWidth" for the device. A step of 0 is sent as 0.5, and any other step is
 * sent as the same number as a double. Input that fails the base check, is not an int property or
 * has another ID yields an error result.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PDAStep : IPropertyConverter
    {
        public static readonly string ID = "Step";
        internal static readonly string TargetID = "Step";
        internal static readonly string DDK_ID = "@Signal#Spectrum.BunchWidth";
        public UCtoDDK_PDAStep(ModuleUniqueID deviceUID, string id)
        {
            _default = new UCtoDDK_Base(deviceUID, id, TargetID, false);
        }

        // UCのPropertyの値をDriverのPropertyに変換する

        public string ConverterID { get { return _default.ID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        private UCtoDDK_Base _default;

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult errorMessage = null;
            if (!_default.CheckConvertValue(targetCollection, out errorMessage))
            {
                // メソッド変換用の場合はエラーメッセージを返すようにする
                return errorMessage;
            }

            // Only the first item is examined. It must be a PropertyValue<int> whose ID is one of
            // the target IDs.
            var targetItem = targetCollection.FirstOrDefault()
                as PropertyValue<int>;
            if (targetItem == null
                || !_default.GetTargetID().Contains(targetItem.ID))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            var convertedItems = new List<IPropertyValueInternal>();

            // UCはintで扱われるが、値はdoubleで送る

            int step = targetItem.Value;

            // Example: step 0 gives 0.5, and step 4 gives 4.0. Negative steps are converted
            // unchanged.
            if (step == 0)
            {
                convertedItems.Add(new PropertyValue<double>(_default.FormatDDKProperty(DDK_ID), 0.5));
            }
            else
            {
                convertedItems.Add(new PropertyValue<double>(_default.FormatDDKProperty(DDK_ID), System.Convert.ToDouble(step)));
            }

            return new ConvertResult(convertedItems);
        }
    }
}
