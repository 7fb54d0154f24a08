/*
 * Converts pressure values between kPa, bar and psi by passing through kPa: the source value is
 * first scaled into kPa, then into the destination unit. Each converter is fixed to one source and
 * destination pair. It carries per-unit tables of decimal places and of localized and invariant
 * unit labels, and looks up decimal places, increment and labels for the destination unit. Shorter
 * constructors fill in defaults: labels from UnitStrings, decimals of 1 for kPa, 2 for bar and 1
 * for psi, and kPa as the source.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.Unit
{
    public class PressureUnitConverter
    {
        /// <summary>
        /// These are kPa per bar and kPa per psi. Source values are multiplied by them and
        /// destination results divided by them.
        /// </summary>
        private static double CONVERSIONFACTOR_KPATOBAR = 100.0;
        private static double CONVERSIONFACTOR_KPATOPSI = 6.89476;

        private EPressureUnit _srcUnit;
        private EPressureUnit _destUnit;

        /// <summary>
        /// Localized labels are built fresh from UnitStrings for each converter that uses the
        /// default tables.
        /// </summary>
        private static Dictionary<EPressureUnit, string> CreateDefaultDisplayUnit()
        {
            UnitStrings strings = new UnitStrings();
            Dictionary<EPressureUnit, string> returnValue = new Dictionary<EPressureUnit, string>();
            returnValue.Add(EPressureUnit.Kpa, strings.Get(UnitStrings.Eid.Unit_KPa));
            returnValue.Add(EPressureUnit.Bar, strings.Get(UnitStrings.Eid.Unit_Bar));
            returnValue.Add(EPressureUnit.Psi, strings.Get(UnitStrings.Eid.Unit_Psi));

            return returnValue;
        }

        private static Dictionary<EPressureUnit, string> CreateInvariantDefaultDisplayUnit()
        {
            UnitStrings strings = new UnitStrings();
            Dictionary<EPressureUnit, string> returnValue = new Dictionary<EPressureUnit, string>();
            returnValue.Add(EPressureUnit.Kpa, strings.GetInvariant(UnitStrings.Eid.Unit_KPa));
            returnValue.Add(EPressureUnit.Bar, strings.GetInvariant(UnitStrings.Eid.Unit_Bar));
            returnValue.Add(EPressureUnit.Psi, strings.GetInvariant(UnitStrings.Eid.Unit_Psi));

            return returnValue;
        }

        public PressureUnitConverter(EPressureUnit srcUnit, EPressureUnit destUnit, Dictionary<EPressureUnit, int> decimalPlaces, Dictionary<EPressureUnit, string> displayUnit, Dictionary<EPressureUnit, string> displayUnitInvariant)
        {
            _srcUnit = srcUnit;
            _destUnit = destUnit;

            // The passed tables are copied entry by entry into this instance's own dictionaries,
            // which the field initializers create before this body runs. Later changes to the
            // caller's tables therefore do not affect the converter.
            foreach (KeyValuePair<EPressureUnit, int> pair in decimalPlaces)
            {
                _decimalPlaces.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<EPressureUnit, string> pair in displayUnit)
            {
                _displayUnit.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<EPressureUnit, string> pair in displayUnitInvariant)
            {
                _displayUnitInvariant.Add(pair.Key, pair.Value);
            }
        }

        public PressureUnitConverter(EPressureUnit srcUnit, EPressureUnit destUnit, Dictionary<EPressureUnit, int> decimalPlaces)
            : this(srcUnit, destUnit, decimalPlaces, CreateDefaultDisplayUnit(), CreateInvariantDefaultDisplayUnit())
        {
        }

        public PressureUnitConverter(EPressureUnit srcUnit, EPressureUnit destUnit)
            : this(
            srcUnit,
            destUnit,
            new Dictionary<EPressureUnit, int>()
            {
                {EPressureUnit.Kpa, 1},
                {EPressureUnit.Bar, 2},
                {EPressureUnit.Psi,1}
            })
        {
        }

        /// <summary>
        /// Builds a converter from kPa, the unit PressureDoubleData stores its numbers in.
        /// </summary>
        public PressureUnitConverter(EPressureUnit destUnit)
            :this(EPressureUnit.Kpa, destUnit)
        {
        }

        private Dictionary<EPressureUnit, int> _decimalPlaces = new Dictionary<EPressureUnit, int>();
        private Dictionary<EPressureUnit, string> _displayUnit = new Dictionary<EPressureUnit, string>();
        private Dictionary<EPressureUnit, string> _displayUnitInvariant = new Dictionary<EPressureUnit, string>();

        /// <summary>
        /// A destination unit missing from the table yields 0 decimals.
        /// </summary>
        public int GetDecimalPlaces()
        {
            int returnValue = 0;
            _decimalPlaces.TryGetValue(_destUnit, out returnValue);
            return returnValue;
        }
        public double GetIncrement()
        {
            int decimalPlaces = GetDecimalPlaces();
            // Zero decimals give a step of 1; otherwise the step is 10^-n. For example, bar with 2
            // decimals gives 0.01.
            if (decimalPlaces == 0)
            {
                return 1.0;
            }
            double divideNum = 1.0 / System.Math.Pow(10.0, decimalPlaces);
            return divideNum;
        }

        /// <summary>
        /// Any unit other than bar and psi, including kPa, is taken as already being in kPa.
        /// </summary>
        private double ToKPaValue(double value)
        {
            if (_srcUnit == EPressureUnit.Bar)
            {
                return value * CONVERSIONFACTOR_KPATOBAR;
            }
            else if(_srcUnit == EPressureUnit.Psi)
            {
                return value * CONVERSIONFACTOR_KPATOPSI;
            }

            return value;
        }
        public double Convert(double value)
        {
            // When source and destination are the same unit, the value is returned untouched with
            // no floating-point round trip.
            if (_srcUnit == _destUnit)
            {
                return value;
            }

            // For example, 2 bar to psi: 2 × 100 = 200 kPa, then 200 / 6.89476 ≈ 29.0075 psi.
            double kpaValue = ToKPaValue(value);

            if (_destUnit == EPressureUnit.Bar)
            {
                return kpaValue / CONVERSIONFACTOR_KPATOBAR;
            }
            else if (_destUnit == EPressureUnit.Psi)
            {
                return kpaValue / CONVERSIONFACTOR_KPATOPSI;
            }

            return kpaValue;
        }

        /// <summary>
        /// Formats with the destination's decimals in the current culture. For example, 150 kPa to
        /// bar with 2 decimals gives 1.50, with a comma where the culture uses one.
        /// </summary>
        public string ConvertToDisplayString(double value)
        {
            double converted = Convert(value);
            string formatstring = string.Format("F{0}", GetDecimalPlaces());
            string convertedString = converted.ToString(formatstring);
            return convertedString;
        }

        /// <summary>
        /// A destination without a label returns an empty string rather than throwing; the
        /// invariant lookup below behaves the same way.
        /// </summary>
        public string GetUnitDisplayString()
        {
            if (!_displayUnit.ContainsKey(_destUnit))
            {
                return string.Empty;
            }

            return _displayUnit[_destUnit];
        }
        
        public string GetUnitInvariantDisplayString()
        {
            if (!_displayUnitInvariant.ContainsKey(_destUnit))
            {
                return string.Empty;
            }

            return _displayUnitInvariant[_destUnit];
        }
    }
}
