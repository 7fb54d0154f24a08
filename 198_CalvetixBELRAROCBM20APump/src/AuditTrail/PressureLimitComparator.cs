/*
 * Treats two pressure parameter values as equal when they match within a tolerance, even if they
 * are stored in different units. It does this by converting the second value into the first
 * value's unit before comparing.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System;

namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    public class PressureLimitComparator : IParameterComparator
    {
        private readonly double DOUBLE_EPSILON = 0.01;

        /// <summary>
        /// Units are recognised by exact comparison with the bar, psi and kgf unit strings; any
        /// other unit string is treated as MPa.
        /// </summary>
        private EnumPressureUnitType GetUnit(ParameterData parameterData)
        {
            // 共通項目と違う場合には取得元のデータが異なる
            if (parameterData.Unit == Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_bar)
            {
                return EnumPressureUnitType.Unit_bar;
            }

            if (parameterData.Unit == Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_psi)
            {
                return EnumPressureUnitType.Unit_psi;
            }

            if (parameterData.Unit == Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_kgf)
            {
                return EnumPressureUnitType.Unit_kgf;
            }

            return EnumPressureUnitType.Unit_MPa;
        }

        /// <summary>
        /// パラメータの比較処理
        /// </summary>
        /// <param name="parameterData1"></param>
        /// <param name="parameterData2"></param>
        /// <returns></returns>
        public bool AreSame(ParameterData parameterData1, ParameterData parameterData2)
        {
            var lastUnit = GetUnit(parameterData1);
            double lastValue;
            // If either value does not parse as a double, the pair counts as different.
            if (!double.TryParse(parameterData1.Value, out lastValue))
            {
                return false;
            }

            var newUnit = GetUnit(parameterData2);
            double newValue;
            if (!double.TryParse(parameterData2.Value, out newValue))
            {
                return false;
            }

            if (lastUnit == newUnit)
            {
                // With the same unit the tolerance is a fixed 0.01, so 20.00 and 20.005 count as
                // the same, but 20.00 and 20.02 do not.
                return Math.Abs(newValue - lastValue) < DOUBLE_EPSILON;
            }

            var newValueInNewUnit = UnitConverter.ConvertPressureUnit(newValue, newUnit, lastUnit, false);
            var epsilon = GetEpsilon(lastUnit);

            return Math.Abs(newValueInNewUnit - lastValue) < epsilon;
        }

        /// <summary>
        /// This tolerance applies in the first value's unit after conversion: 0.05 for MPa, 0.5 for
        /// bar, psi or kgf.
        /// </summary>
        private double GetEpsilon(EnumPressureUnitType unitType)
        {
            if (unitType == EnumPressureUnitType.Unit_MPa) { return 0.05; }

            return 0.5;
        }
    }
}
