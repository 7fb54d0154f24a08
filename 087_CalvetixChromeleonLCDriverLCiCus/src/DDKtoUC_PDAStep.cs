/*
 * Converts a PDA step value from a DDK double to the UC int step. After the shared input check,
 * only the first input is examined, and it must be a PropertyValue<double> with a target ID. A
 * value within 0.01 of 0.5 becomes 0; any other value is rounded to an int by Convert.ToInt32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class DDKtoUC_PDAStep : IPropertyConverter
    {
        public static readonly string ID = "Step";

        private static readonly string TargetID = UCtoDDK_PDAStep.DDK_ID;
        private static readonly string UCID = UCtoDDK_PDAStep.TargetID;

        private UCtoDDK_Base _default;

        public DDKtoUC_PDAStep(ModuleUniqueID deviceUID, string id)
        {
            // The single DDK target comes from UCtoDDK_PDAStep.DDK_ID, and the output ID is
            // UCtoDDK_PDAStep.TargetID formatted for the device.
            _default = new UCtoDDK_Base(deviceUID, id, TargetID, true);
        }
        #region IPropertyConverter メンバー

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

            if (!_default.CheckConvertValue(targetCollection, out fatelResult))
            {
                return fatelResult;
            }

            // Any other entries are ignored. If the first one is not a PropertyValue<double> or
            // has a non-target ID, the result is invalid.
            PropertyValue<double> ipv = targetCollection.FirstOrDefault() as PropertyValue<double>;
            if (ipv == null || !_default.GetTargetID().Contains(ipv.ID))
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            decimal dValue = Convert.ToDecimal(ipv.Value);
            // Example: 0.5 and 0.505 both give 0 here, while 0.49 falls through because its
            // distance is exactly 0.01.
            if(Math.Abs(dValue - 0.5m) < 0.01m)
            {
                result.Add(new PropertyValue<int>(_default.FormatUCNetProperty(UCID), 0));
            }
            else
            {
                // Convert.ToInt32 on a decimal rounds halves to even: 2.5 gives 2, 3.5 gives 4 and
                // 1.2 gives 1.
                result.Add(new PropertyValue<int>(_default.FormatUCNetProperty(UCID), Convert.ToInt32(dValue)));
            }
           
            return new ConvertResult(result);
        }


        #endregion
    }
}
