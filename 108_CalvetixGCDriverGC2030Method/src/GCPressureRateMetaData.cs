/*
 * Provides the per-minute pressure-rate unit metadata used for pressure unit conversion. The
 * constructor builds three tables keyed by pressure unit: decimal places, localized unit labels,
 * and invariant unit labels. It also records the ID of the pressure unit data item.
 * CreateConverter hands the same tables to every PressureUnitConverter. GetMax and GetMin both
 * convert a limit out of the internal unit through one helper, which rounds Bar results to a whole
 * number.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCPressureRateMetaData : IPressureMetaData
    {
        private string _pressureUnitDataID;
        private Dictionary<EPressureUnit, int> _decimalPlacesTable = new Dictionary<EPressureUnit, int>();
        private Dictionary<EPressureUnit, string> _displayUnitTable = new Dictionary<EPressureUnit, string>();
        private Dictionary<EPressureUnit, string> _displayUnitTableInvariant = new Dictionary<EPressureUnit, string>();

        public GCPressureRateMetaData(GCPressureUnitMax gcUnit)
        {
            // Bar gets 3 decimal places when PressDigits is Add and 2 otherwise. kPa and psi
            // always get 2.
            int digits = gcUnit.PressDigits.GetEnumValue() == EPressureUnitDidits.Add ? 3 : 2;

            this._decimalPlacesTable.Add(EPressureUnit.Kpa, 2);
            this._decimalPlacesTable.Add(EPressureUnit.Psi, 2);
            this._decimalPlacesTable.Add(EPressureUnit.Bar, digits);

            UnitStrings unit = new UnitStrings();

            this._displayUnitTable.Add(EPressureUnit.Kpa, unit.Get(UnitStrings.Eid.Unit_kPa_min));
            this._displayUnitTable.Add(EPressureUnit.Psi, unit.Get(UnitStrings.Eid.Unit_psi_min));
            this._displayUnitTable.Add(EPressureUnit.Bar, unit.Get(UnitStrings.Eid.Unit_bar_min));

            this._displayUnitTableInvariant.Add(EPressureUnit.Kpa, unit.GetInvariant(UnitStrings.Eid.Unit_kPa_min));
            this._displayUnitTableInvariant.Add(EPressureUnit.Psi, unit.GetInvariant(UnitStrings.Eid.Unit_psi_min));
            this._displayUnitTableInvariant.Add(EPressureUnit.Bar, unit.GetInvariant(UnitStrings.Eid.Unit_bar_min));

            // This is the ID of the pressure unit item in the unit settings, returned by
            // GetPressureDataID.
            this._pressureUnitDataID = gcUnit.PressUnit.GetID();
        }

        public PressureUnitConverter CreateConverter(EPressureUnit srcUnit, EPressureUnit destUnit)
        {
            return new PressureUnitConverter(srcUnit, destUnit, this._decimalPlacesTable, this._displayUnitTable, this._displayUnitTableInvariant);
        }

        public string GetPressureDataID()
        {
            return this._pressureUnitDataID;
        }
        /// <summary>
        /// Converts from the internal unit to the requested one. Bar results pass through
        /// Convert.ToInt32, which rounds to the nearest integer with ties going to the even number;
        /// for example, 2.5 gives 2 and 3.7 gives 4. Values outside the Int32 range throw
        /// OverflowException.
        /// </summary>
        private double GetConvertedValue(EPressureUnit pressureUnit, double internalValue, EPressureUnit internalUnit)
        {
            PressureUnitConverter converter = this.CreateConverter(internalUnit, pressureUnit);
            double convertedValue = converter.Convert(internalValue);

            if (pressureUnit == EPressureUnit.Bar)
                return Convert.ToDouble(Convert.ToInt32(convertedValue));

            else
                return convertedValue;
        }

        /// <summary>
        /// Uses the same conversion as GetMin, so both limits get identical Bar rounding.
        /// </summary>
        public double GetMax(EPressureUnit pressureUnit, double internalmaxValue, EPressureUnit internalUnit)
        {
            return this.GetConvertedValue(pressureUnit, internalmaxValue, internalUnit);
        }

        public double GetMin(EPressureUnit pressureUnit, double internalminValue, EPressureUnit internalUnit)
        {
            return this.GetConvertedValue(pressureUnit, internalminValue, internalUnit);
        }

        /// <summary>
        /// Builds a fresh label instead of reading the tables. Any unit other than Psi or Bar,
        /// including Kpa, gets the kPa/min label.
        /// </summary>
        public string GetDiplayUnit(EPressureUnit pressureUnit)
        {

            UnitStrings unit = new UnitStrings();

            if (pressureUnit == EPressureUnit.Psi)
                return unit.Get(UnitStrings.Eid.Unit_psi_min);
            else if (pressureUnit == EPressureUnit.Bar)
                return unit.Get(UnitStrings.Eid.Unit_bar_min);
            else
                return unit.Get(UnitStrings.Eid.Unit_kPa_min);
        }


    }
}
