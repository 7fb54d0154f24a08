/*
 * Holds the oven temperature setting and checks it in two ways. The setting is one wrapped
 * DoubleData with a maximum of 450 and a step of 0.1, and every value, flag and metadata call is
 * passed through to it. Validate(value) takes no context: its limits are the stored minimum and
 * the lowest current value among the held column DoubleData items.
 * Validate(candidateRelatedValues, value) and GetRangeInfo use the candidate values instead: a
 * boolean found under _useCRGID selects a lower limit of -99 or 0, and the column entries found
 * there set the upper limit. CreateChanged returns a copy that shares the same column items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    #region class OvenTemp

    /// <summary>
    /// 恒温槽温度を表すクラスです。
    /// </summary>
    public class OvenTemp : IIDData, IMetaDataUnit, IMetaDataMinMaxDouble, IMetaDataDecimalPlaces, IMetaDataIncrementDouble,
        IUpdatableMetaData, IMetaDataDependentRange, IMetaDataDependentValidate
    {
        /// <summary>
        /// Holds the value and its metadata; most members of this class only forward to it.
        /// </summary>
        private DoubleData _internalData;
        /// <summary>
        /// ID under which the boolean that picks the -99 or 0 lower limit is looked up among
        /// candidate values.
        /// </summary>
        private string _useCRGID = string.Empty;
        /// <summary>
        /// Column temperature items. Their IDs select candidate entries in the context-based
        /// checks, and their own current values cap MaxSafeColumnTemp.
        /// </summary>
        private List<DoubleData> _columnTempDataList = new List<DoubleData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unit"></param>
        /// <param name="defaultValue"></param>
        /// <param name="ovenTempStaticMin"></param>
        /// <param name="columnMaxTempList"></param>
        /// <param name="useCRGID"></param>
        public OvenTemp(string id, string unit, double defaultValue, double ovenTempStaticMin, string useCRGID, List<DoubleData> columnMaxTempList)
        {
            // Maximum 450 and increment 0.1 are fixed here; only the minimum, default and unit
            // come from the caller.
            this._internalData = new DoubleData(id, MethodResource.OvenTemp, defaultValue, unit, ovenTempStaticMin, 450, 0.1, true, false);
            this._useCRGID = useCRGID;
            // AddRange copies the references into this object's own list, so later changes to the
            // caller's list do not reach it, but each DoubleData item is still shared.
            this._columnTempDataList.AddRange(columnMaxTempList);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unit"></param>
        /// <param name="ovenTempStaticMin"></param>
        /// <param name="columnMaxTempList"></param>
        /// <param name="useCRGID"></param>
        public OvenTemp(string id, string unit, double ovenTempStaticMin, string useCRGID, List<DoubleData> columnMaxTempList)
            : this(id, unit, 25, ovenTempStaticMin, useCRGID, columnMaxTempList) { }

        /// <summary>
        /// newValueを持っている新しいインスタンスを返します。
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy keeps the current default, minimum, column entries and availability and
            // read-only state, then the new value is applied.
            OvenTemp newData = new OvenTemp(GetID(), GetUnitString(), ((IValueDouble)GetDefault()).GetValue(), GetMin(), this._useCRGID, this._columnTempDataList);
            // Update runs on the fresh copy, so any rule that DoubleData applies to updates
            // applies here as well.
            newData.Update(newValue);
            newData.SetAvailable(IsAvailable());
            newData.SetReadonly(IsReadonly());
            return newData;
        }

        /// <summary>
        /// ColumnOvenのTemp要素のID
        /// </summary>
        private List<string> ColumnMaxTempIDList
        {
            // Builds a new list on each call, in the same order as _columnTempDataList.
            get
            {
                List<string> result = new List<string>();
                this._columnTempDataList.ForEach(one => result.Add(one.GetID()));
                return result;
            }
        }

        /// <summary>
        /// double型で値を返します。
        /// </summary>
        public double GetDoubleValue()
        {
            return this._internalData.GetDoubleValue();
        }

        /// <summary>
        /// 値を更新します。
        /// </summary>
        /// <param name="value"></param>
        /// <returns>適用されたかを返します。</returns>
        public EUpdateResult UpdateByDoubleValue(double value)
        {
            return this._internalData.UpdateByDoubleValue(value);
        }

        /// <summary>
        /// 値を検証します。
        /// </summary>
        /// <param name="candidateRelatedValues">関連する値を時系列的に並べたリスト。最後の要素が新しい。</param>
        /// <param name="value"></param>
        /// <returns>検証結果と説明メッセージ（任意）を持ったインスタンス。</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When the setting is unavailable, any value passes, even one that is not a double.
            if (!this.IsEnabled(candidateRelatedValues)) return new ValidationResult(true);

            // The first candidate with the matching ID is used. A missing entry, or one that is
            // not an IValueBool, counts as false.
            IValueBool useCRG = candidateRelatedValues.FirstOrDefault(one => one.GetID() == this._useCRGID) as IValueBool;
            // This lower limit replaces GetMin(): it is -99 when the flag is true and 0 otherwise,
            // whatever minimum was given to the constructor.
            double ovenTempStatic = (useCRG != null && useCRG.GetValue()) ? -99 : 0;  // 恒温槽温度設定範囲

            List<IValueDouble> columnMaxTempList = new List<IValueDouble>();
            foreach (string oneID in ColumnMaxTempIDList)
            {
                // Column IDs that are missing from the candidates, or whose entries are not
                // doubles, are skipped.
                IValueDouble columnMaxTemp = candidateRelatedValues.FirstOrDefault(one => one.GetID() == oneID) as IValueDouble;
                if (columnMaxTemp != null) columnMaxTempList.Add(columnMaxTemp);
            }
            // The limit is the smallest column value found. For example, columns at 300 and 250
            // give 250, and no matches give 450. A single column value is used as it is, without a
            // cap at 450.
            double maxTemp = (0 < columnMaxTempList.Count()) ? columnMaxTempList[0].GetValue() : 450;
            for (int i = 1; i < columnMaxTempList.Count(); i++)
            {
                maxTemp = (columnMaxTempList[i].GetValue() < maxTemp) ? columnMaxTempList[i].GetValue() : maxTemp;
            }

            IValueDouble newTemp = value as IValueDouble;
            // The type check comes after the limits are computed, so a value of the wrong type
            // gets the type error and not a range message.
            if (newTemp == null) return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);

            double temp = newTemp.GetValue();

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int digits = decimalPlacesService.GetDecimalPlaces(temp);
            bool decimalPlaceChk = digits <= GetDecimalPlaces();
            // The epsilon makes both limits inclusive. With a limit of 250, the value 250.0 passes
            // because 250.0 < 250 + epsilon.
            bool rangeCheckChk = (ovenTempStatic - DecimalPlacesService.RANGE_CHECK_EPSILON < temp) &&
                                 (temp < maxTemp + DecimalPlacesService.RANGE_CHECK_EPSILON);

            // The step check starts from the same lower limit as the range check, so the allowed
            // grid shifts when the flag moves the limit between 0 and -99.
            IncrementCheckService incrementCheckService = new IncrementCheckService(ovenTempStatic, GetIncrement());
            bool incrementCheckChk = incrementCheckService.Check(temp);


            // Any failed check gives the same message, and it shows the limits used here.
            if (!(decimalPlaceChk && rangeCheckChk && incrementCheckChk))
            {
                return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation(ovenTempStatic, maxTemp)));
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// 適用された時に有効かどうかを返します。
        /// falseの場合、この値がNameValueのvalueに渡されても、何も起きません。
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The candidate values are ignored; only the availability flag decides.
            return this.IsAvailable();
        }


        /// <summary>
        /// 関連したkeyのリストを返します。
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            // The flag ID comes first, followed by the column IDs in list order. These are the IDs
            // the context-based Validate and GetRangeInfo search for.
            List<string> result = new List<string>();
            result.Add(this._useCRGID);
            result.AddRange(this.ColumnMaxTempIDList);
            return result;
        }

        #region IIDData

        /// <summary>
        /// 設定値を返します。
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            return this._internalData.GetValue();
        }

        /// <summary>
        /// 値の変更を行います。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            return this._internalData.Update(value);
        }

        /// <summary>
        /// IDを返します。
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._internalData.GetID();
        }

        /// <summary>
        /// 表示名を返します。
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._internalData.GetDisplayName();
        }

        /// <summary>
        /// デフォルト値を返します。
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetDefault()
        {
            return this._internalData.GetDefault();
        }


        /// <summary>
        /// 表示または利用が可能かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            return this._internalData.IsAvailable();
        }

        /// <summary>
        /// 読み取り専用かを返します。
        /// </summary>
        /// <returns></returns>
        public bool IsReadonly()
        {
            return this._internalData.IsReadonly();
        }


        /// <summary>
        /// ColumnOvenが使用するColumnのMaxTempのうち、安全に使用できるもの（最小の値）を返す。
        /// </summary>
        private double MaxSafeColumnTemp
        {
            get
            {
                // Starts at the wrapped maximum (450) and lowers it to the smallest current column
                // value. For example, columns at 350 and 400 give 350. With no columns the result
                // stays 450.
                double maxTemp = this._internalData.GetMax();
                foreach (DoubleData oneData in this._columnTempDataList)
                {
                    // The held items' own current values are used here, not candidate values.
                    maxTemp = (oneData.GetDoubleValue() < maxTemp) ? oneData.GetDoubleValue() : maxTemp;
                }
                return maxTemp;
            }
        }

        /// <summary>
        /// MetaDataに定義された値を超えているか
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            GenericErrorMessages genericErrorMessages = new GenericErrorMessages();

            // Unlike the context-based Validate, this check does not depend on availability, so
            // the type is checked at once.
            IValueDouble doubleRes = value as IValueDouble;
            if (doubleRes == null) return new ValidationResult(false, genericErrorMessages.GetInvalidTypeMessage());

            double temp = doubleRes.GetValue();

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int digits = decimalPlacesService.GetDecimalPlaces(temp);
            bool decimalPlaceChk = digits <= GetDecimalPlaces();
            // Lower limit is the stored minimum, upper limit is MaxSafeColumnTemp, and both are
            // inclusive within the epsilon.
            bool rangeCheckChk = (GetMin() - DecimalPlacesService.RANGE_CHECK_EPSILON < temp) &&
                                 (temp < MaxSafeColumnTemp + DecimalPlacesService.RANGE_CHECK_EPSILON);

            // The step grid starts at the stored minimum, not at the -99 or 0 used by the
            // context-based check.
            IncrementCheckService incrementCheckService = new IncrementCheckService(GetMin(), GetIncrement());
            bool incrementCheckChk = incrementCheckService.Check(temp);

            if (!(decimalPlaceChk && rangeCheckChk && incrementCheckChk))
            {
                return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation()));
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// MetaDataに定義された値を超えているか
        /// </summary>
        /// <returns></returns>
        public IValidationResult Validate()
        {
            // Checks the value now held, against the context-free limits.
            return this.Validate(this._internalData.GetValue());
        }

        /// <summary>
        /// 値の範囲資アルファニューメリック文字列を返します。
        /// 例：「0～49.9」
        /// </summary>
        /// <returns></returns>
        public string GetRangeInformation()
        {
            // Uses the same limits as Validate(value), so the text matches that check.
            return GetRangeInformation(GetMin(), MaxSafeColumnTemp);
        }
        private string GetRangeInformation(double minValue, double maxValue)
        {
            GenericErrorMessages genericErrorMessages = new GenericErrorMessages();
            GenericDataResourceProvider genericDataResourceProvider = new GenericDataResourceProvider();

            // The text is built from the limits plus the decimal places and step, so it changes
            // whenever they change.
            return genericErrorMessages.GetValueRangeMessage(minValue, maxValue, GetDecimalPlaces(), GetIncrement());
        }

        /// <summary>
        /// 単位文字列を返します。
        /// </summary>
        /// <returns></returns>
        public string GetUnitString()
        {
            return this._internalData.GetUnitString();
        }

        /// <summary>
        /// 最大値を返します。
        /// </summary>
        /// <returns></returns>
        public double GetMax()
        {
            return this._internalData.GetMax();
        }

        /// <summary>
        /// 最小値を返します。
        /// </summary>
        /// <returns></returns>
        public double GetMin()
        {
            return this._internalData.GetMin();
        }

        /// <summary>
        /// 小数部分の桁数を返します。
        /// 例：1000だったら、0
        /// 例：123.245だったら、3
        /// </summary>
        /// <returns></returns>
        public int GetDecimalPlaces()
        {
            return this._internalData.GetDecimalPlaces();
        }

        /// <summary>
        /// 丸めます
        /// RoundToStepは呼ばれていないので、作成のみ行って呼び出して下さい。
        /// </summary>
        /// <param name="srcValue"></param>
        /// <returns></returns>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            return this._internalData.CreateRounded(srcValue);
        }

        /// <summary>
        /// 増分を取得する
        /// </summary>
        public double GetIncrement()
        {
            return this._internalData.GetIncrement();
        }

        /// <summary>
        /// 使用可能かどうかを設定します。
        /// Validateの結果には特に影響しません。
        /// </summary>
        /// <param name="available"></param>
        public void SetAvailable(bool available)
        {
            this._internalData.SetAvailable(available);
        }

        /// <summary>
        /// 読み取り専用かどうかを設定します。
        /// Validateの結果には特に影響しません。
        /// </summary>
        /// <param name="isReadonly"></param>
        public void SetReadonly(bool isReadonly)
        {
            this._internalData.SetReadonly(isReadonly);
        }

        /// <summary>
        /// 範囲情報をICandidateRelatedValuesの値を適用させて取得します
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        public string GetRangeInfo(List<IValueAbstruct> candidateRelatedValues)
        {
            // Repeats the limit computation of the context-based Validate. Change both together,
            // or the range text will differ from what is actually checked.
            IValueBool useCRG = candidateRelatedValues.FirstOrDefault(one => one.GetID() == this._useCRGID) as IValueBool;
            double ovenTempStatic = (useCRG != null && useCRG.GetValue()) ? -99 : 0;  // 恒温槽温度設定範囲

            List<IValueDouble> columnMaxTempList = new List<IValueDouble>();
            foreach (string oneID in ColumnMaxTempIDList)
            {
                IValueDouble columnMaxTemp = candidateRelatedValues.FirstOrDefault(one => one.GetID() == oneID) as IValueDouble;
                if (columnMaxTemp != null) columnMaxTempList.Add(columnMaxTemp);
            }
            double maxTemp = (0 < columnMaxTempList.Count()) ? columnMaxTempList[0].GetValue() : 450;
            for(int i =1;i < columnMaxTempList.Count(); i++){
                maxTemp =  (columnMaxTempList[i].GetValue() < maxTemp) ? columnMaxTempList[i].GetValue() : maxTemp;
            }

            // The message uses the -99 or 0 lower limit, not GetMin().
            return GetRangeInformation(ovenTempStatic, maxTemp);
        }

        #endregion
    }

    #endregion
}
