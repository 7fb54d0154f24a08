/*
 * Decides whether a pressure limit really changed by comparing the unit and the parsed numeric
 * value of the old and new parameter, treating differences below 0.01 as no change.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 圧力リミット監査の変更チェックをする
    /// </summary>
    public class PressureLimitComparator : IParameterComparator
    {
        /// <summary>
        /// 値が同じとみなす許容誤差
        /// </summary>
        private readonly double DOUBLE_EPSILON = 0.01;

        /// <summary>
        /// ParameterData型から、バー、パスカル、kgfを単位を返す
        /// </summary>
        /// <param name="parameterData">監査データ</param>
        /// <returns>圧力単位</returns>
        private EnumPressureUnit GetUnit(ParameterData parameterData)
        {
            // Units are identified by comparing the unit text with the shared localized unit
            // strings; text matching none of bar, psi or kgf, null included, is treated as MPa.
            if (parameterData.Unit == Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_bar)
            {
                return EnumPressureUnit.Unit_bar;
            }
            else if (parameterData.Unit == Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_psi)
            {
                return EnumPressureUnit.Unit_psi;
            }
            else if (parameterData.Unit == Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_kgf)
            {
                return EnumPressureUnit.Unit_kgf;
            }

            return EnumPressureUnit.Unit_MPa;
        }

        /// <summary>
        /// データ同士の等価性をチェックする
        /// </summary>
        /// <param name="parameterData1">変更前</param>
        /// <param name="parameterData2">変更後</param>
        /// <returns>同じ場合、True</returns>
        public bool AreSame(ParameterData parameterData1, ParameterData parameterData2)
        {
            var id1 = GetUnit(parameterData1);
            double value1;
            // A value that does not parse as a double under the current culture makes the pair
            // count as changed.
            if (!double.TryParse(parameterData1.Value, out value1))
            {
                return false;
            }

            var id2 = GetUnit(parameterData2);
            double value2;
            if (!double.TryParse(parameterData2.Value, out value2))
            {
                return false;
            }

            // Units must match and no conversion is done; for example 10.004 bar and 10.0 bar
            // count as the same, while 10.0 bar and 10.0 MPa differ.
            return (id1 == id2 ) && (System.Math.Abs(value2 - value1) < DOUBLE_EPSILON);
        }
    }
}
