/*
 * Turns one integer "Step" property into a double output property named from
 * "@Signal#Spectrum.BunchWidth". `RCtoDDK_Base` in `_default` does the pre-check, the output
 * naming and the invalid-value result. A step of zero becomes 0.5 and any other step is copied as
 * a double.
 */
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// (変換プログラム自体が変更になるので) IPropertyConverterを継承するように変更する
    /// </summary>
    public class RCtoDDK_PDAStep : IPropertyConverter
    {
        public static readonly string ID = "Step";
        internal static readonly string TargetID = "Step";
        internal static readonly string DDK_ID = "@Signal#Spectrum.BunchWidth";

        private RCtoDDK_Base _default;

        public RCtoDDK_PDAStep(ModuleUniqueID deviceUID, string id)
            : base()
        {
            // A single target ID is passed here, not an array.
            this._default = new RCtoDDK_Base(deviceUID, id, TargetID, false);
        }

        public string ConverterID
        {
            get { return this._default.ID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }

        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            ConvertResult result = null;
            if (!this._default.CheckConvertValue(targetCollection, out result)) { return result; }

            // Only the first element is examined. It must be an int property whose ID is in the
            // target list, or the invalid-value result is returned.
            PropertyValue<int> StepProperty = targetCollection.FirstOrDefault() as PropertyValue<int>;
            if (StepProperty == null || !this._default.GetTargetID().Contains(StepProperty.ID))
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            List<IPropertyValue> convertValues = new List<IPropertyValue>();

            int stepValue = StepProperty.Value;
            // Zero maps to 0.5. Other values convert directly, so 2 gives 2.0 and a negative step
            // stays negative.
            if (stepValue == 0)
            {
                convertValues.Add(new PropertyValue<double>(this._default.FormatDDKProperty(RCtoDDK_PDAStep.DDK_ID), 0.5));
            }
            else
            {
                convertValues.Add(new PropertyValue<double>(this._default.FormatDDKProperty(RCtoDDK_PDAStep.DDK_ID), Convert.ToDouble(stepValue)));
            }
            return new ConvertResult(convertValues);
        }
    }
}
