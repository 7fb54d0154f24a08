/*
 * Enforces a lower limit on the trap cooling temperature that depends on the sample line
 * temperature. At 250 or above, the trap may not go below -10; from 150 up to below 250, it may
 * not go below -20; below 150 there is no limit. The constructor builds the two target IDs in a
 * fixed order, and ValidateValues finds each value by its position in that list, so the order must
 * stay sample line first, trap cooling second.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20CustomValidators
{
    public class TrapCoolingTemperatureValiator : IPropertyValidator
    {
        //サンプルラインの温度の最低・最大値
        private static readonly float SAMPLELINETEMP_MIN = 150;
        /// <summary>
        /// The float constants are compared against double values and widen exactly, so 150 and 250
        /// are the exact bounds.
        /// </summary>
        private static readonly float SAMPLELINETEMP_MAX = 250;

        //サンプリングラインの値での、トラップクールの最低値
        private static readonly float TRAPTEMP_LOWER_LIMIT_MAX = -10;
        private static readonly float TRAPTEMP_LOWER_LIMIT_MIDDLE = -20;

        //対象プロパティを表す定数群
        private const string SAMPLELINETEMP_NOMINAL = "SampleLineTemp.Nominal";
        private const string TRAPCOOLINGTEMP_NOMINAL = "TrapCoolingTemp.Nominal";

        private string _validatorID;

        private List<string> _intenalDDKIDs = new List<string>();

        public TrapCoolingTemperatureValiator(ModuleUniqueID deviceUID, string validatorID)
        {
            _validatorID = validatorID;

            var internalPropertyIDName = new List<string> { 
                SAMPLELINETEMP_NOMINAL, 
                TRAPCOOLINGTEMP_NOMINAL
            };
            //プロパティを上から順に追加する。DDKプロパティにするなら、trueを、システムプロパティにするなら、falseを。
            foreach (var internalPropertyID in internalPropertyIDName)
            {
                // Unlike the time-step validator, these IDs are built with false as the last
                // argument.
                _intenalDDKIDs.Add(PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, internalPropertyID, false));
            }
        }

        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return this._intenalDDKIDs;
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            var result = new ValidateResult();
            result.ClearErrorMessage();

            #region いずれかの項目が無いなら、そのままresultを返す。
            var sampleLineTemp = targetCollection.FirstOrDefault(one => one.ID == _intenalDDKIDs[0]);
            var trapCoolingTemp = targetCollection.FirstOrDefault(one => one.ID == _intenalDDKIDs[1]);
            // With either value missing, nothing is compared and the result carries no error.
            if ((sampleLineTemp == null) || (trapCoolingTemp == null))
            {
                return result;
            }

            double sampleLineTempValue;
            // A failed read returns a result that holds only this error and skips the range check.
            if (!sampleLineTemp.TryGetValue<double>(out sampleLineTempValue))
            {
                //ここには来ない。もしここに来てしまったら、プログラムの異常か、Chromeleonの異常。
                return new ValidateResult(SAMPLELINETEMP_NOMINAL, ValidateMessage.ValidateMessage_Error, false);
            }
            double trapCoolingTempValue;
            if (!trapCoolingTemp.TryGetValue<double>(out trapCoolingTempValue))
            {
                //ここには来ない。もしここに来てしまったら、プログラムの異常か、Chromeleonの異常。
                return new ValidateResult(TRAPCOOLINGTEMP_NOMINAL, ValidateMessage.ValidateMessage_Error, false);
            }
            #endregion


            #region サンプルラインの値で、分岐して、バリデートを行う。
            //SampleLineTempが250以上の場合。
            if (sampleLineTempValue >= SAMPLELINETEMP_MAX)
            {
                //トラップクールの値は、-10度未満にはできない。
                if (trapCoolingTempValue < TRAPTEMP_LOWER_LIMIT_MAX)
                {
                    result.AddErrorMessage(TRAPCOOLINGTEMP_NOMINAL, ValidateMessage.ValidateMessage_TrapTempErrorUnderM10, false);
                }
            }
            //SampleLineTempが150～249の間の値の場合。
            else if (sampleLineTempValue >= SAMPLELINETEMP_MIN)
            {
                //トラップクールの値は、-20度未満にはできない。
                if (trapCoolingTempValue < TRAPTEMP_LOWER_LIMIT_MIDDLE)
                {
                    // Reached for any sample line value from 150 up to but not including 250,
                    // fractions included: 200 with -25 lands here, while 200 with -20 passes.
                    // Below 150, for example 100 with -50, neither branch runs and no error is
                    // added.
                    result.AddErrorMessage(TRAPCOOLINGTEMP_NOMINAL, ValidateMessage.ValidateMessage_TrapTempErrorUnderM20, false);
                }
            }
            #endregion

            return result;
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            //Flow系のデバイスのみに実装するインタフェースであるため、ここには来ない。
            return false;
        }

        #endregion
    }

}
