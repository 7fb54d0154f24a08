/*
 * Runs a CUTON/CUTOFF range check only when an AcqOn value is among the collected properties. The
 * RangeValidator holds the min and max IDs and supplies the validator ID, while the BaseValidator
 * only holds the AcqOn and AcqOff IDs. ValidateValues first calls CheckAcquire. It then removes
 * the AcqOn and AcqOff entries from the caller's list and passes what is left to the
 * RangeValidator.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    /// <summary>
    /// 信号波形検出の波長設定の矛盾チェック用Validator
    /// </summary>
    public class WavelengthRangeValidator : IPropertyValidator
    {
        #region メンバ変数
        private RangeValidator _base;
        private BaseValidator _acqOnOffIDs;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WavelengthRangeValidator(ModuleUniqueID deviceUID, string id, string minID, string maxID, string acqOnID, string acqOffID)
        {
            List<string> list = new List<string>
            {
                minID,
                maxID
            };
            // double.Epsilon is passed as the RangeValidator's last argument, the same as in
            // SignalWavelengthRangeValidator.
            this._base = new RangeValidator(deviceUID, id, list, double.Epsilon);
            this._acqOnOffIDs = new BaseValidator(deviceUID, id, new List<string>
            {
                acqOnID,
                acqOffID
            });
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// Validator識別子を返<para>
        /// します。
        /// </para>
        /// </summary>
        public string ValidatorID
        {
            get { return this._base.ValidatorID; }
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// このValidatorが検証対象とするもののプロパティIDを<para>返します。</para>
        /// </summary>
        public List<string> GetTargetPropertyIDs()
        {
            // The resulting order is minID, maxID, acqOnID, then acqOffID.
            List<string> targetPropertyIDs = this._base.GetTargetPropertyIDs();
            targetPropertyIDs.AddRange(this._acqOnOffIDs.GetTargetPropertyIDs());
            return targetPropertyIDs;
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// プロパティ値の収集を行い、<para>検証を実施します。</para>
        /// </summary>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            if (!this.CheckAcquire(targetCollection))
            {
                return new ValidateResult();
            }

            // This changes the caller's list in place, and entries with other IDs are left for the
            // RangeValidator to see.
            targetCollection.RemoveAll(m => this._acqOnOffIDs.GetTargetPropertyIDs().
                Exists(
                    n => n == m.ID));

            return this._base.ValidateValues(targetCollection);
        }

        /// <summary>
        /// 引数targetCollectionの中に AcqOn プロパティが格納されているかを検証します。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        private bool CheckAcquire(List<IPropertyValue> targetCollection)
        {
            // A null list or fewer than two values counts as no acquisition and skips the range
            // check.
            if ((targetCollection == null) || (targetCollection.Count < 2))
            {
                return false;
            }

            string acqOnID = this._acqOnOffIDs.GetTargetPropertyIDs()[0];
            string acqOffID = this._acqOnOffIDs.GetTargetPropertyIDs()[1];
            IPropertyValue acqOn = targetCollection.FirstOrDefault(m => m.ID == acqOnID);
            IPropertyValue acqOff = targetCollection.FirstOrDefault(m => m.ID == acqOffID);

            // Returns true as soon as an entry with the AcqOn ID exists, whatever its value.
            return ((object)(acqOn) != null);
        }
    }
}
