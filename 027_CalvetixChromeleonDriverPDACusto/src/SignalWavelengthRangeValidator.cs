/*
 * Checks a detector wavelength setting against the lower and upper limits held in the method's
 * resource description, with rules chosen by a chromatogram type read from one of the properties.
 * Two inner validators hold the IDs: a RangeValidator over the CUTON and CUTOFF IDs, and a
 * BaseValidator over type, bandwidth, center, AcqOn and AcqOff, indexed by the BaseID_ constants.
 * ValidateValues runs its checks in a fixed order and stops at the first failure. For Maxplot and
 * Average it finally passes only the CUTON and CUTOFF values to the RangeValidator. Skipped checks
 * return the same argument-free result as a passed Absorbance check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    /// <summary>
    /// 信号波形検出の波長設定の矛盾チェック用Validator
    /// </summary>
    public class SignalWavelengthRangeValidator : IPropertyValidator
    {
        #region 定数定義
        /// <summary>
        /// Names GetDoubleLimit uses to find the limit descriptor: the resource description
        /// WavelengthSetting2D_Ch1 and its entry Wavelength.
        /// </summary>
        private const string RCID_WavelengthSetting2D = "WavelengthSetting2D_Ch1";
        private const string RCID_Wavelength = "Wavelength";

        /// <summary>
        /// Chromatogram.Detectorプロパティに定義されたChromatogramTypeIDに存在してはならない値。
        /// </summary>
        private const int ChromatogramType_Unknown = -1;

        /// <summary>
        /// 吸光度波形を表します。
        /// </summary>
        private const int ChromatogramType_Absorbance = 0;

        /// <summary>
        /// 最大プロット法による波形を表します。
        /// </summary>
        private const int ChromatogramType_Maxplot = 1;

        /// <summary>
        /// 平均法による波形を表します。
        /// </summary>
        private const int ChromatogramType_Average = 2;

        /// <summary>
        /// BaseValidatorにセットされたプロパティの順番チェック用ID。
        /// </summary>
        private const int BaseID_ChromatogramTypeID = 0;

        /// <summary>
        /// BaseValidatorにセットされたプロパティの順番チェック用ID。
        /// </summary>
        private const int BaseID_BandwidthID = 1;

        /// <summary>
        /// BaseValidatorにセットされたプロパティの順番チェック用ID。
        /// </summary>
        private const int BaseID_CenterID = 2;

        /// <summary>
        /// BaseValidatorにセットされたプロパティの順番チェック用ID。
        /// </summary>
        private const int BaseID_AcqOnID = 3;

        /// <summary>
        /// BaseValidatorにセットされたプロパティの順番チェック用ID。
        /// </summary>
        private const int BaseID_AcqOffID = 4;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Compares CUTON with CUTOFF; its ID list also serves as the source of the MinID lookup at
        /// index 0 and the MaxID lookup at index 1.
        /// </summary>
        private RangeValidator _wavelengthValidator;
        /// <summary>
        /// Holds the five remaining IDs in the order the BaseID_ constants expect; only its ID list
        /// and ValidatorID are used here.
        /// </summary>
        private BaseValidator _base;
        /// <summary>
        /// Lower and upper wavelength limits from the method; null when the descriptor chain cannot
        /// be resolved, which turns off every limit check and the final range check.
        /// </summary>
        private IUCKeyIdentificationLimitDouble _valueLimit;
        /// <summary>
        /// False when no AcqOn ID was given, in which case CheckAcquire lets validation go on
        /// without looking for AcqOn.
        /// </summary>
        private bool _isValidateAcqOn;
        #endregion

        /// <summary>
        /// 追加バリデータにて使う情報をまとめたクラスです。
        /// </summary>
        public class SignalWavelengthRangeData
        {
            /// <summary>
            /// 操作対象のユニークID
            /// </summary>
            public ModuleUniqueID UniqueID
            {
                get;
                set;
            }

            /// <summary>
            /// バリデータ id
            /// </summary>
            public string ValidatorID
            {
                get;
                set;
            }

            /// <summary>
            /// 波長設定（中央波長）プロパティの識別子
            /// </summary>
            public string CenterID
            {
                get;
                set;
            }

            /// <summary>
            /// 波長設定（CUTON）プロパティの識別子
            /// </summary>
            public string MinID
            {
                get;
                set;
            }

            /// <summary>
            /// 波長設定（CUTOFF）プロパティの識別子
            /// </summary>
            public string MaxID
            {
                get;
                set;
            }

            /// <summary>
            /// 波形設定（Acq On）プロパティの識別子
            /// </summary>
            public string AcqOnID
            {
                get;
                set;
            }

            /// <summary>
            /// 波形設定（Acq Off）プロパティの識別子
            /// </summary>
            public string AcqOffID
            {
                get;
                set;
            }

            /// <summary>
            /// 波形タイププロパティの識別子
            /// </summary>
            public string ChromatogramTypeID
            {
                get;
                set;
            }

            /// <summary>
            /// バンド幅（Bandwidth）プロパティの識別子
            /// </summary>
            public string BandwidthID
            {
                get;
                set;
            }

            /// <summary>
            /// Method内各リソース記述子のコレクションを取得するために必要なインターフェイス
            /// </summary>
            public IUCProcessIFBase ProcessIF
            {
                get;
                set;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="validateIDs">追加バリデータにて使う情報</param>
        public SignalWavelengthRangeValidator(SignalWavelengthRangeData validateIDs)
        {
            // Both inner validators share the device ID and validator ID, and double.Epsilon is
            // passed to RangeValidator as its last argument.
            this._wavelengthValidator = new RangeValidator(validateIDs.UniqueID, validateIDs.ValidatorID, new List<string> { validateIDs.MinID, validateIDs.MaxID } , Double.Epsilon);

            // The order of this list must match the BaseID_ constants, because later lookups index
            // it by position rather than by name.
            this._base = new BaseValidator(
                validateIDs.UniqueID, validateIDs.ValidatorID, new List<string> {
                    validateIDs.ChromatogramTypeID,
                    validateIDs.BandwidthID,
                    validateIDs.CenterID,
                    validateIDs.AcqOnID,
                    validateIDs.AcqOffID
                });

            // 波長上下限取得用のインターフェイスを準備
            if (validateIDs.ProcessIF != null)
            {
                this._valueLimit = GetDoubleLimit(validateIDs.ProcessIF);
            }
            else
            {
                this._valueLimit = null;
            }

            // AcqOn/Offのコントロールが存在しない場合は
            // AcqOnに関する条件チェックを行わない
            this._isValidateAcqOn = !string.IsNullOrEmpty(validateIDs.AcqOnID);
        }

        /// <summary>
        /// メソッド内の条件設定リソース記述子から、double型パラメータの上下限値を取得できるインターフェイスへの参照を取得します。
        /// </summary>
        /// <param name="processIF"></param>
        /// <returns></returns>
        private static IUCKeyIdentificationLimitDouble GetDoubleLimit(IUCProcessIFBase processIF)
        {
            // Walks the chain from resources provider to method resources, then to the
            // WavelengthSetting2D_Ch1 collection, then to its Wavelength entry; if any step has
            // the wrong type, the method returns null.
            if (!(processIF is IUCResourcesProvider))
            {
                return null;
            }

            IUCResources res;
            (processIF as IUCResourcesProvider).GetResourceInterface("method", out res);

            if (!(res is IUCResourceDescriptions))
            {
                return null;
            }

            IUCKeyIdentification kv = (res as IUCResourceDescriptions).GetResourceDescription(RCID_WavelengthSetting2D);
            if (!(kv is IUCKeyIdentificationCollection))
            {
                return null;
            }

            // If several entries carry the ID Wavelength, the first one is used.
            IUCKeyIdentification wl = (kv as IUCKeyIdentificationCollection).Entries.FirstOrDefault(m => m.ID == RCID_Wavelength);

            if (!(wl is IUCKeyIdentificationLimitDouble))
            {
                return null;
            }

            return wl as IUCKeyIdentificationLimitDouble;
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
            // The resulting order is MinID, MaxID, then type, bandwidth, center, AcqOn and AcqOff.
            List<string> targetPropertyIDs = this._wavelengthValidator.GetTargetPropertyIDs();
            targetPropertyIDs.AddRange(this._base.GetTargetPropertyIDs());
            return targetPropertyIDs;
        }

        /// <summary>
        /// IPropertyValidatorの実装
        /// プロパティ値の収集を行い、<para>検証を実施します。</para>
        /// </summary>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            // 波形種別プロパティが検出波長に対して有効かを判断する
            int chromatogramType;
            // A missing or non-double chromatogram-type value stops validation here; an
            // unrecognised number still passes this step and is stopped by the next one.
            if (!CheckChromatogramType(targetCollection, out chromatogramType))
            {
                return new ValidateResult();
            }

            // 波形種別プロパティの検定に従い
            // 検出波長設定値の妥当性検査を行うかどうかを判定する
            if (!this.IsValidateWavelengthLimit(chromatogramType))
            {
                // Reached when no limit descriptor was found or the type is Unknown, so no
                // wavelength rule applies.
                return new ValidateResult();
            }

            // AcqOn/Off を収集し、AcqOn が設定されているか確認する
            // AcqOn が未設定なら、検出波長設定値の妥当性検査は行われない
            if (!CheckAcquire(targetCollection))
            {
                // Reached when AcqOn checking is on and no AcqOn value was collected, or fewer
                // than two values arrived.
                return new ValidateResult();
            }

            // The three limit checks below reuse these two variables; each check resets them
            // before it tests anything.
            string ddkID;
            string validateMessage;

            // 波長の最小値制限
            if (!this.ValidateMinWavelength(targetCollection, chromatogramType, out ddkID, out validateMessage))
            {
                return new ValidateResult(ddkID, validateMessage);
            }

            // 波長の最大値制限
            if (!this.ValidateMaxWavelength(targetCollection, chromatogramType, out ddkID, out validateMessage))
            {
                return new ValidateResult(ddkID, validateMessage);
            }

            // 吸光度波形は中央波長制限
            if (!this.ValidateCenterMinWavelength(targetCollection, chromatogramType, out ddkID, out validateMessage))
            {
                return new ValidateResult(ddkID, validateMessage);
            }

            // 吸光度波形は最大値を超えないことは保障されているため
            // 以下の処理を行わない
            if (chromatogramType == ChromatogramType_Absorbance)
            {
                // Absorbance stops after the center check, so the CUTON/CUTOFF range check only
                // runs for Maxplot and Average.
                return new ValidateResult();
            }

            // BaseValidatorの監視していたプロパティを検証対象から外す
            targetCollection.RemoveAll(m => this._base.GetTargetPropertyIDs().
                Exists(
                    n => n == m.ID));

            // The RemoveAll above changes the caller's list, removing only entries whose IDs are
            // among the five BaseValidator IDs and leaving any others in place.
            List<string> tgtIDs = this._wavelengthValidator.GetTargetPropertyIDs();
            // 検出波長プロパティの数が一致するか
            if (targetCollection.Count != tgtIDs.Count)
            {
                // Any count other than the RangeValidator's ID count, for example one extra
                // unrelated entry or a missing CUTOFF, skips the range check instead of failing
                // it.
                return new ValidateResult();
            }

            // 検出波長プロパティがすべて揃っているか
            foreach (var item in tgtIDs)
            {
                // Each expected ID must be present; since the counts already match, this also
                // rules out a duplicate entry standing in for a missing ID.
                if (!targetCollection.Exists(m => m.ID == item))
                {
                    return new ValidateResult();
                }
            }

            // RangeValidatorに、波長プロパティのみのコレクションを引き渡し
            return this._wavelengthValidator.ValidateValues(targetCollection);
        }

        /// <summary>
        /// 波長制限値の有効可否を判定します。
        /// </summary>
        /// <param name="chromatogramType"></param>
        /// <returns>有効な場合はtrue、無効な波長制限ならfalse</returns>
        private bool IsValidateWavelengthLimit(int chromatogramType)
        {
            // Without a limit descriptor there is nothing to compare against.
            if (this._valueLimit == null)
            {
                return false;
            }

            // CheckChromatogramType produces Unknown when the type value does not round to 0, 1 or
            // 2.
            if (chromatogramType == ChromatogramType_Unknown)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最大プロット法に設定された時は検出波長の最小値が
        /// メソッドで定義された値からを CUTONプロパティの半分の幅を
        /// 超えてはならないことを検定します。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="chromatogramType"></param>
        /// <param name="ddkID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool ValidateMinWavelength(List<IPropertyValue> targetCollection, int chromatogramType, out string ddkID, out string errorMessage)
        {
            ddkID = "";
            errorMessage = "";

            // Repeats the gate from ValidateValues; when limits do not apply, the method passes
            // with empty outputs.
            if (!this.IsValidateWavelengthLimit(chromatogramType))
            {
                return true;
            }

            // 最大プロット法に設定された時は
            // 検出波長の最小値がメソッドで定義された値から
            // CUTONプロパティの半分の幅を超えてはならない
            if (chromatogramType != ChromatogramType_Maxplot)
            {
                // Only Maxplot is limited here; Absorbance and Average pass untouched.
                return true;
            }

            // Property化された検出波長（リスト）
            List<IPropertyValue> properties = targetCollection;

            // RapidControlでメソッドに定義されているデータ記述子
            IUCKeyIdentificationLimitDouble wavelengthRange = this._valueLimit;

            // データ記述子文字列で取得したプロパティから、
            // 波長、CUTONを変換する
            PropertyValue<double> wavelength =
                properties.FirstOrDefault(m => m.ID == this._wavelengthValidator.GetTargetPropertyIDs()[0]) as PropertyValue<double>;

            // wavelength above is the CUTON value at RangeValidator index 0, and cuton is the
            // bandwidth value at BaseID_BandwidthID. If either is absent or not a double, the
            // check passes.
            PropertyValue<double> cuton =
                properties.FirstOrDefault(m => m.ID == this._base.GetTargetPropertyIDs()[BaseID_BandwidthID]) as PropertyValue<double>;

            // _valueLimit is non-null here because the gate above returns early when it is null.
            double limit = wavelengthRange.MinValue;

            if ((wavelength == null) || (cuton == null))
            {
                return true;
            }

            // The lower edge is CUTON minus half the bandwidth: CUTON 200 with bandwidth 10 gives
            // 195, which passes against MinValue 190 and fails against 198, with the error placed
            // on the CUTON property.
            if (wavelength.Value - (cuton.Value / 2.0d) < limit)
            {
                ddkID = wavelength.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_WavelengthMinLimit, ValidateMessage.DDKID_Format, limit);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 
        /// 最大プロット法に設定された時は検出波長の最大値が
        /// メソッドで定義された値からを CUTOFFプロパティの半分の幅を
        /// 超えてはならないことを検定します。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="chromatogramType"></param>
        /// <param name="ddkID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool ValidateMaxWavelength(List<IPropertyValue> targetCollection, int chromatogramType, out string ddkID, out string errorMessage)
        {
            ddkID = "";
            errorMessage = "";

            if (!this.IsValidateWavelengthLimit(chromatogramType))
            {
                return true;
            }

            // 最大プロット法に設定された時は
            // 検出波長の最大値がメソッドで定義された値から
            // CUTOFFプロパティの半分の幅を超えてはならない
            if (chromatogramType != ChromatogramType_Maxplot)
            {
                // The same Maxplot-only gate as in ValidateMinWavelength.
                return true;
            }

            // Property化された検出波長（リスト）
            List<IPropertyValue> properties = targetCollection;

            // RapidControlでメソッドに定義されているデータ記述子
            IUCKeyIdentificationLimitDouble wavelengthRange = this._valueLimit;

            // データ記述子文字列で取得したプロパティから、
            // 波長、CUTOFFを変換する
            PropertyValue<double> cutoff =
                properties.FirstOrDefault(m => m.ID == this._wavelengthValidator.GetTargetPropertyIDs()[1]) as PropertyValue<double>;

            // cutoff is the CUTOFF value at RangeValidator index 1, and cuton again holds the
            // bandwidth value; if either is absent or not a double, the check passes.
            PropertyValue<double> cuton =
                properties.FirstOrDefault(m => m.ID == this._base.GetTargetPropertyIDs()[BaseID_BandwidthID]) as PropertyValue<double>;

            // Non-null here for the same reason as in ValidateMinWavelength.
            double limit = wavelengthRange.MaxValue;

            if ((cutoff == null) || (cuton == null))
            {
                return true;
            }

            // The upper edge is CUTOFF plus half the bandwidth: CUTOFF 400 with bandwidth 10 gives
            // 405, which fails against MaxValue 400 and passes against 410; an exact match passes
            // because the test is strict.
            if (limit < cutoff.Value + (cuton.Value / 2.0d))
            {
                ddkID = cutoff.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_WavelengthMaxLimit, ValidateMessage.DDKID_Format, limit);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 
        /// 吸光度波形の場合は、検出波長がメソッドで定義された値から
        /// CUTON プロパティの半分の幅を超えてはならない
        /// かつ、CUTOFFプロパティの半分の幅を超えてはならないことを検定します。
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="chromatogramType"></param>
        /// <param name="ddkID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool ValidateCenterMinWavelength(List<IPropertyValue> targetCollection, int chromatogramType, out string ddkID, out string errorMessage)
        {
            ddkID = "";
            errorMessage = "";

            if (!this.IsValidateWavelengthLimit(chromatogramType))
            {
                return true;
            }

            // 吸光度波形の場合は
            // 検出波長がメソッドで定義された値から
            // CUTONプロパティの半分の幅を超えてはならない
            // かつ、CUTOFFプロパティの半分の幅を超えてはならない
            if (chromatogramType != ChromatogramType_Absorbance)
            {
                // Only Absorbance is checked here, and its band is computed around the center
                // property rather than from CUTON or CUTOFF.
                return true;
            }

            // Property化された検出波長（リスト）
            List<IPropertyValue> properties = targetCollection;

            // RapidControlでメソッドに定義されているデータ記述子
            IUCKeyIdentificationLimitDouble wavelengthRange = this._valueLimit;

            // データ記述子文字列で取得したプロパティから、
            // 波長、CUTON、CUTOFFを変換する
            PropertyValue<double> wavelength =
                properties.FirstOrDefault(m => m.ID == this._base.GetTargetPropertyIDs()[BaseID_CenterID]) as PropertyValue<double>;
            // wavelength is the center value at BaseID_CenterID and cuton the bandwidth value; if
            // either is absent or not a double, the check passes.
            PropertyValue<double> cuton =
                properties.FirstOrDefault(m => m.ID == this._base.GetTargetPropertyIDs()[BaseID_BandwidthID]) as PropertyValue<double>;
            double limitMin = wavelengthRange.MinValue;
            double limitMax = wavelengthRange.MaxValue;

            if ((wavelength == null) || (cuton == null))
            {
                return true;
            }

            // Both edges of the band are tested, lower first, and both failures point at the
            // center property. For example, center 254 with bandwidth 4 gives 252 to 256, which
            // passes for limits 190 to 800.
            if (wavelength.Value - (cuton.Value / 2.0d) < limitMin)
            {
                ddkID = wavelength.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_WavelengthMinLimit, ValidateMessage.DDKID_Format, limitMin);
                return false;
            }

            // Center plus half the bandwidth may reach MaxValue exactly but not exceed it.
            if (limitMax < wavelength.Value + (cuton.Value / 2.0d))
            {
                ddkID = wavelength.ID;
                errorMessage = string.Format(ValidateMessage.ValidateError_WavelengthMaxLimit, ValidateMessage.DDKID_Format, limitMax);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 波長設定に用いられる波形種別を判定します
        /// </summary>
        /// <param name="targetCollection">検出波長プロパティリスト</param>
        /// <param name="chromatogramType">波形の種類</param>
        /// <returns>波形種別プロパティが存在する場合true、存在しない場合false</returns>
        private bool CheckChromatogramType(List<IPropertyValue> targetCollection, out int chromatogramType)
        {
            // Unknown is set first so the out value is defined on the early return when the
            // property is missing.
            chromatogramType = ChromatogramType_Unknown;
            string chromatogramTypeID = this._base.GetTargetPropertyIDs()[BaseID_ChromatogramTypeID];
            // The type arrives as a double property; an entry of any other value type counts as
            // missing.
            PropertyValue<double> type =
                targetCollection.FirstOrDefault(m => m.ID == chromatogramTypeID) as PropertyValue<double>;

            if (type == null)
            {
                return false;
            }

            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, so 0.6
            // becomes Maxplot and 2.5 becomes Average; a value outside the Int32 range throws
            // OverflowException.
            chromatogramType = Convert.ToInt32(type.Value);

            // Chromatogram.Detector に存在してはならない値の場合は
            // ChromatogramType_Unknown をセットして呼び出し元に結果を戻す
            switch (chromatogramType)
            {
                case ChromatogramType_Absorbance:   // fall through.
                case ChromatogramType_Maxplot:   // fall through.
                case ChromatogramType_Average:
                    break;
                default:
                    // Any other integer, such as 3, becomes Unknown; the method still returns
                    // true, and IsValidateWavelengthLimit then turns validation off.
                    chromatogramType = ChromatogramType_Unknown;
                    break;
            }
            return true;
        }

        /// <summary>
        /// AcqOn/AcqOffの収集データを検証し、
        /// AcqOnプロパティに値が設定されていたら、Acqon/AcqOffに収集済と判定
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        private bool CheckAcquire(List<IPropertyValue> targetCollection)
        {
            if (!this._isValidateAcqOn)
            {
                // With no AcqOn ID configured, acquisition counts as present.
                return true;
            }

            // A null list or fewer than two values counts as no acquisition, even if the only
            // value is AcqOn.
            if ((targetCollection == null) || (targetCollection.Count < 2))
            {
                return false;
            }

            List<string> pList = this._base.GetTargetPropertyIDs();
            string acqOnID = pList[BaseID_AcqOnID];
            IPropertyValue acqOn = targetCollection.FirstOrDefault(m => m.ID == acqOnID);

            // Only the presence of AcqOn decides the result; its value is not examined.
            return ((object)(acqOn) != null);
        }
    }
}
