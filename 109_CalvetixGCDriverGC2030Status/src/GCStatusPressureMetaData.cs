using System;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>
    /// Decimal places per pressure unit. Actual values get an extra digit at 0.01 precision, while
    /// setpoints keep the coarser kPa and bar precision.
    /// </summary>
    public class GCStatusPressureMetaData : IPressureMetaData
    {
        private Dictionary<EPressureUnit, int> _decimalPlacesTable = new Dictionary<EPressureUnit, int>();
        private String _pressureUnitDataID;

        public GCStatusPressureMetaData( GCPressureUnitMax gcUnit, bool isSetPoint = false )
        {
            // At 0.01 precision for an actual value, kPa gets 2, bar 3 and psi 3; otherwise kPa
            // gets 1, bar 2 and psi 1. Psi ignores isSetPoint.
            int kPaPrecision = (!isSetPoint && gcUnit.PressDigits.GetEnumValue() == EPressureUnitDidits.Add) ? 2 : 1;
            int atgPrecision = (!isSetPoint && gcUnit.PressDigits.GetEnumValue() == EPressureUnitDidits.Add) ? 3 : 2;
            int psiPrecision = (gcUnit.PressDigits.GetEnumValue() == EPressureUnitDidits.Add) ? 3 : 1;

            _decimalPlacesTable.Add( EPressureUnit.Kpa, kPaPrecision );
            _decimalPlacesTable.Add( EPressureUnit.Bar, atgPrecision );
            _decimalPlacesTable.Add( EPressureUnit.Psi, psiPrecision);
            _pressureUnitDataID = gcUnit.PressUnit.GetID();
        }

        public PressureUnitConverter CreateConverter( EPressureUnit srcUnit, EPressureUnit destUnit )
        {
            return new PressureUnitConverter( srcUnit, destUnit, _decimalPlacesTable );
        }

        public string GetPressureDataID()
        {
            return _pressureUnitDataID;
        }

        /// <summary>
        /// Limits are effectively unbounded for status values; the unit and internal limit
        /// arguments are ignored.
        /// </summary>
        public double GetMax( EPressureUnit pressureUnit, double internalmaxValue, EPressureUnit internalUnit )
        {
            return Convert.ToDouble( decimal.MaxValue );
        }

        public double GetMin( EPressureUnit pressureUnit, double internalminValue, EPressureUnit internalUnit )
        {
            return Convert.ToDouble( decimal.MinValue );
        }

        public string GetDiplayUnit( EPressureUnit pressureUnit )
        {
            UnitStrings units = new UnitStrings();

            // Any unit other than bar or psi is shown as kPa.
            if( pressureUnit == EPressureUnit.Bar )
            {
                return units.Get( UnitStrings.Eid.Unit_Bar );
            }

            if( pressureUnit == EPressureUnit.Psi )
            {
                return  units.Get( UnitStrings.Eid.Unit_Psi );
            }

            return units.Get( UnitStrings.Eid.Unit_KPa );
        }
    }
}
