/*
 * Checks the trap cooling temperature against a lower limit chosen from the sample line
 * temperature. Both nominal initial values are read first. If either cannot be read, its error is
 * recorded and the check stops. A sample line temperature of 250 or more requires a trap
 * temperature of at least -10, and one from 150 up to 250 requires at least -20. Below 150 no
 * limit applies.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.GC2030.Validator
{
    /// <summary>
    /// TrapCoolingTemperatureValidator
    /// Checks the trap cooling temperature against the lower limit
    /// that depends on the sample line temperature
    /// </summary>
    internal class TrapCoolingTemperatureValidator
    {
        UCIFUniqueID _ifID = null;
        string _logicalID = default(string);
        public TrapCoolingTemperatureValidator(UCIFUniqueID ifID, string logicalDeviceID)
        {
            this._ifID = ifID;
            this._logicalID = logicalDeviceID;
        }

        public ValidationResultElement Validate(List<IPropertyValueInternal> propertyValueList)
        {
            // The element is named after the declaring type, which is
            // TrapCoolingTemperatureValidator.
            var resultElement = new ValidationResultElement(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

            var values = new PropertyValueList(propertyValueList);

            var sampleLineTempID = new PropertyValueId(EPropertyValueType.Initial, this._ifID, "Nominal", "SampleLineTemp", this._logicalID);
            var trapCoolingTempID = new PropertyValueId(EPropertyValueType.Initial, this._ifID, "Nominal", "TrapCoolingTemp", this._logicalID);

            double sampleLineTemp;
            string errorMessage;
            if (!values.TryGetPrimitiveValue(sampleLineTempID, out sampleLineTemp, out errorMessage))
            {
                // The " {0}" is appended so that the read error carries the same placeholder as
                // the other validators' messages.
                resultElement.Add(sampleLineTempID, errorMessage + " {0}");
                return resultElement;
            }

            double trapCoolingTemp;
            if (!values.TryGetPrimitiveValue(trapCoolingTempID, out trapCoolingTemp, out errorMessage))
            {
                resultElement.Add(trapCoolingTempID, errorMessage + " {0}");
                return resultElement;
            }

            if (SAMPLELINETEMP_MAX <= sampleLineTemp)
            {
                if (TRAPTEMP_LOWER_LIMIT_MAX > trapCoolingTemp)
                {
                    resultElement.Add(trapCoolingTempID, Messages.ValidateMessage_TrapTempErrorUnderM10);
                }
                return resultElement;
            }
            if (SAMPLELINETEMP_MIN <= sampleLineTemp)
            {
                if (TRAPTEMP_LOWER_LIMIT_MIDDLE > trapCoolingTemp)
                {
                    resultElement.Add(trapCoolingTempID, Messages.ValidateMessage_TrapTempErrorUnderM20);
                }
                return resultElement;
            }

            // Sample line temperatures below 150, or values that do not compare as numbers, reach
            // here without any limit check.
            return resultElement;
        }

        /// <summary>
        /// SampleLineTempの設定範囲によるTrapTempの温度幅グループ
        /// </summary>
        static readonly float SAMPLELINETEMP_MIN = 150;
        static readonly float SAMPLELINETEMP_MAX = 250;

        /// <summary>
        /// TrapCoolingTempの設定範囲
        /// M20 / M10を基準とした場合の下限値
        /// </summary>
        static readonly float TRAPTEMP_LOWER_LIMIT_MAX = -10;
        static readonly float TRAPTEMP_LOWER_LIMIT_MIDDLE = -20;
    }
}
