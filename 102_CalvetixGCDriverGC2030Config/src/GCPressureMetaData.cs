/*
 * Supplies pressure-unit metadata: a decimal-places table per unit, the data ID of the selected
 * pressure unit, converted min and max limits, and display-unit strings. The table is built once
 * in the constructor from the digit setting of GCPressureUnitMax. It is then handed to every
 * PressureUnitConverter this class creates, so all conversions round the same way.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System;
    using System.Collections.Generic;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCDriver.GC2030Definitions;

    /// <summary>CUת˜w</summary>
    public class GCPressureMetaData : IPressureMetaData
    {
        /// <summary>˜w׈ԷpDataID</summary>
        private string _pressureUnitDataID;

        /// <summary>Ŀ؄λڳӦΪʘ˜wλ</summary>
        private Dictionary<EPressureUnit, int> _decimalPlacesTable = new Dictionary<EPressureUnit, int>();

        public GCPressureMetaData(GCPressureUnitMax gcUnit)
        {

            // Kpa gets 3 decimal places when PressDigits is Add and 1 otherwise. Bar and Psi stay
            // fixed at 1 and 2.
            var kpaFractionBits = (gcUnit.PressDigits.GetEnumValue() == EPressureUnitDidits.Add ? 3 : 1); //10Уboɞʘ˜λΪ0.001,޷ʘ˜λΪ0.01ճ 
            _decimalPlacesTable.Add(EPressureUnit.Bar, 1);　//׌ԴȎͬg
            _decimalPlacesTable.Add(EPressureUnit.Psi, 2);
            _decimalPlacesTable.Add(EPressureUnit.Kpa, kpaFractionBits);
            _pressureUnitDataID = gcUnit.PressUnit.GetID();
        }

        /// <summary> ʹroundUp</summary>
        public PressureUnitConverter CreateConverter(EPressureUnit srcUnit, EPressureUnit destUnit)
        {
            return new PressureUnitConverter(srcUnit, destUnit, _decimalPlacesTable);
        }

        /// <summary> dataIdܼ</summary>
        public string GetPressureDataID()
        {
            return _pressureUnitDataID;
        }

        /// <summary>
        /// GetMax and GetMin share this path, so limits in any unit are converted and rounded
        /// identically.
        /// </summary>
        private double GetConvertedValue(EPressureUnit pressureUnit, double internalValue, EPressureUnit internalUnit)
        {
            var converter = this.CreateConverter(internalUnit, pressureUnit);
            var convertedV = converter.Convert(internalValue);

            if (pressureUnit == EPressureUnit.Kpa) //֧ųscalepoint16Ӱ졣ุڼ㾫Ⱦ°ӳãܲ
            {
                // Kpa limits are rounded to an int and then stripped of their last digit toward
                // zero. Example: 1237.8 becomes 1238 after Convert.ToInt32, then 1238 / 10 * 10
                // gives 1230.
                return Convert.ToDouble(Convert.ToInt32(convertedV) / 10 * 10);
            }
            else
            {
                return convertedV;
            }
        }

        /// <summary>Ԍ dataԪú⡣ؖԪ׌ؽ</summary>
        public double GetMax(EPressureUnit pressureUnit, double internalmaxValue, EPressureUnit internalUnit)
        {
            return GetConvertedValue(pressureUnit, internalmaxValue, internalUnit);
        }

        /// <summary>Ԍ dataԪú⡣ؖԪ׌ؽ</summary>
        public double GetMin(EPressureUnit pressureUnit, double internalminValue, EPressureUnit internalUnit)
        {
            return GetConvertedValue(pressureUnit, internalminValue, internalUnit);
        }

        /// <summary>
        /// Any unit other than Psi or Kpa, Bar included, shows the Bar string.
        /// </summary>
        public string GetDiplayUnit(EPressureUnit pressureUnit)
        {
            var unitStrings = new UnitStrings();

            if (pressureUnit == EPressureUnit.Psi)
            {
                return unitStrings.Get(UnitStrings.Eid.Unit_Psi);
            }
            else if (pressureUnit == EPressureUnit.Kpa)
            {
                return unitStrings.Get(UnitStrings.Eid.Unit_KPa);
            }
            else
            {
                return unitStrings.Get(UnitStrings.Eid.Unit_Bar);
            }
        }
    }
}
