/*
 * Holds an integer threshold for one instrument property whose validation depends on another item,
 * the one named by the related ID. Through IMetaDataDependentValidate a caller gets GetRelatedIDs,
 * then passes the matching values to Validate. If the related item's string is anything other than
 * the text "Value", validation is skipped and reported as passed. The value moves to and from the
 * instrument as a UInt32 via IHS10CtrlConfig, and writes are suppressed for read-only or
 * unavailable items. Two CreateChanged variants produce copies that carry the same related ID and
 * property ID: one keeps the current flags and the other takes new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// 閾値設定値管理クラス
    /// </summary>
    public class ConfigThresholdValueData : Calvetix.GCGenericData.IntData, IConfigDataHS10Ctrl, IMetaDataDependentValidate
    {
        /// <summary>
        /// プロパティID
        /// </summary>
        private InstPropertyID _propertyID;

        /// <summary>
        /// 関連ID
        /// </summary>
        private string _relatedID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">一覧に表示される表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="min">Min値</param>
        /// <param name="max">Max値</param>
        /// <param name="increment">増分</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="relatedID">関連するシステムチェック種別のID文字列</param>
        /// <param name="propertyID">プロパティID</param>
        public ConfigThresholdValueData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly, string relatedID, InstPropertyID propertyID)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            // Both IDs are copied into every instance that CreateChanged produces, so a changed
            // copy stays tied to the same property and the same related item.
            this._propertyID = propertyID;
            this._relatedID = relatedID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">一覧に表示される表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="min">Min値</param>
        /// <param name="max">Max値</param>
        /// <param name="increment">増分</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="relatedID">関連するシステムチェック種別のID文字列</param>
        /// <param name="propertyID">プロパティID</param>
        /// <param name="value">nメソッドコール時に設定された値</param>
        public ConfigThresholdValueData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly, string relatedID, InstPropertyID propertyID, int value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            this._propertyID = propertyID;
            this._relatedID = relatedID;
        }

        /// <summary>
        /// HsCtrl経由で値を更新する
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        /// <returns>処理が成功したか？</returns>
        public Calvetix.GCKeyValueMetaData.EUpdateResult UpdateByHSCtrl(IHS10CtrlConfig hsCtrl)
        {
            object rawValue;

            hsCtrl.GetInstProperty(this._propertyID, out rawValue);
            // Only a boxed UInt32 is accepted. Null or any other boxed type, including Int32 or
            // UInt16, gives InvalidType and leaves the value unchanged.
            if (!(rawValue is UInt32))
            {
                return GCKeyValueMetaData.EUpdateResult.InvalidType;
            }

            // Convert.ToInt32 throws OverflowException for raw values above 2,147,483,647. Smaller
            // values convert exactly, so 8000 stays 8000.
            return this.UpdateByIntValue(Convert.ToInt32(rawValue));
        }

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        public void SendByHSCtrl(IHS10CtrlConfig hsCtrl)
        {
            // Read-only or unavailable thresholds are not written, and nothing signals that the
            // write was skipped.
            if (this.IsReadonly() || !this.IsAvailable())
            {
                return;
            }

            // Convert.ToUInt32 throws OverflowException when the stored int is negative;
            // non-negative values pass through unchanged.
            hsCtrl.SetInstProperty(this._propertyID, Convert.ToUInt32(this.GetIntValue()));
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct newValue)
        {
            // The default is read back through GetDefault and must be an IValueInt. If it is not,
            // no copy is made and null is returned, the same as when newValue is null or not an
            // IValueInt.
            Calvetix.GCKeyValueMetaData.IValueInt defaultValue = this.GetDefault() as Calvetix.GCKeyValueMetaData.IValueInt;
            if (defaultValue == null)
            {
                return null;
            }

            Calvetix.GCKeyValueMetaData.IValueInt newData = newValue as Calvetix.GCKeyValueMetaData.IValueInt;
            if (newData == null)
            {
                return null;
            }

            //データ格納可能な型へキャスト
            ConfigThresholdValueData newTemperature = new ConfigThresholdValueData(this.GetID(), this.GetDisplayName(), defaultValue.GetValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly(), this._relatedID, this._propertyID, newData.GetValue());
            return newTemperature;
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <param name="available">選択可否</param>
        /// <param name="readOnly">ReadOnlyを表すbool値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct newValue, bool available, bool readOnly)
        {
            // Differs from the single-argument override only in taking the availability and
            // read-only flags from the caller instead of from this instance. The range, unit,
            // default and both IDs are still carried over.
            Calvetix.GCKeyValueMetaData.IValueInt defaultValue = this.GetDefault() as Calvetix.GCKeyValueMetaData.IValueInt;
            if (defaultValue == null)
            {
                return null;
            }

            Calvetix.GCKeyValueMetaData.IValueInt newData = newValue as Calvetix.GCKeyValueMetaData.IValueInt;
            if (newData == null)
            {
                return null;
            }

            ConfigThresholdValueData newTemperature = new ConfigThresholdValueData(this.GetID(), this.GetDisplayName(), defaultValue.GetValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), available, readOnly, this._relatedID, this._propertyID, newData.GetValue());
            return newTemperature;
        }

        /// <summary>
        /// 関連IDを取得する
        /// </summary>
        /// <returns>関連IDのリスト</returns>
        public List<string> GetRelatedIDs()
        {
            // Always exactly one entry, even when the related ID is null or empty. IsEnabled looks
            // up the related value with this same ID.
            return new List<string>() { this._relatedID };
        }

        /// <summary>
        /// 値の検証を行う。
        /// </summary>
        /// <param name="relatedValues">検証を行うのに必要な値のリスト</param>
        /// <param name="value">検証対象値</param>
        /// <returns>検証結果</returns>
        public GCKeyValueMetaData.IValidationResult Validate(List<GCKeyValueMetaData.IValueAbstruct> relatedValues, GCKeyValueMetaData.IValueAbstruct value)
        {
            // When the related check type is not Value, any value passes, even one outside the min
            // and max.
            if (!this.IsEnabled(relatedValues))
            {//システムチェックのタイプがValueでない場合、検証対象外とする
                return new GCGenericData.ValidationResult(true);
            }

            // Otherwise checking falls to the IntData base validation of the single value.
            return base.Validate(value);
        }

        /// <summary>
        /// システムチェックのタイプがValueかどうか
        /// </summary>
        /// <param name="relatedValues">依存先の値のリスト</param>
        /// <returns>Value か否か</returns>
        public bool IsEnabled(List<GCKeyValueMetaData.IValueAbstruct> relatedValues)
        {
            // Matching is by exact, case-sensitive ID, and the first match wins. A match that is
            // not an IValueString is treated the same as no match.
            GCKeyValueMetaData.IValueString needleCheckType = relatedValues.FirstOrDefault(one => one.GetID() == this._relatedID) as GCKeyValueMetaData.IValueString;
            if (needleCheckType == null)
            {//依存ID設定なしの場合は計算不要
                // With no usable related value the threshold counts as active, so Validate still
                // applies the base check.
                return true;
            }

            // The related string must equal "Value" exactly. "value" or "Percent" both give false
            // and switch validation off.
            return needleCheckType.GetValue() == EThresholdType.Value.ToString();
        }
    }

    /// <summary>
    /// システムチェック閾値の種別。メンバー名を文字列として比較するので、名前の変更は検証を変える。
    /// </summary>
    public enum EThresholdType
    {
        /// <summary>
        /// IsEnabled turns this member into the text "Value" with ToString and matches the related
        /// item's string against it. Percent is never compared directly.
        /// </summary>
        Value,
        Percent,
    }
}
