/*
 * Holds a double configuration item that the instrument stores as a ushort in scaled units, using
 * an integer factor to convert between the two. Reading divides the raw UInt16 by the factor;
 * writing multiplies the current value by it and converts back to UInt16. Apart from rounding, the
 * two directions undo each other. CreateChanged copies the property ID and factor into each new
 * instance, so the scaling survives value changes.
 */
using System;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// InstPropertyIDプロパティを利用するConfigDoubleData
    /// HSi V.10コンフィグ用ConfigurationのArgument.Valueのデータ型がushort かつ、
    /// SetInstProperty()を利用してデータを操作する場合に利用
    /// </summary>
    public class ConfigUShortDoubleData : Calvetix.GCGenericData.DoubleData, IConfigDataHS10Ctrl
    {
        /// <summary>
        /// プロパティ識別子
        /// </summary>
        private InstPropertyID _propertyID;

        /// <summary>
        /// 装置値と設定値の換算係数
        /// </summary>
        private int _factor = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="min">Min値</param>
        /// <param name="max">Max値</param>
        /// <param name="increment">増分</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="propertyID">プロパティ識別子</param>
        /// <param name="factor">換算係数</param>
        public ConfigUShortDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID, int factor)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            // This replaces the field's initial 1, so the factor always comes from the caller.
            this._propertyID = propertyID;
            this._factor = factor;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="min">Min値</param>
        /// <param name="max">Max値</param>
        /// <param name="increment">増分</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="propertyID">プロパティ識別子</param>
        /// <param name="factor">換算係数</param>
        /// <param name="value">nメソッドコール時に設定された値</param>
        public ConfigUShortDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID, int factor, double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            this._propertyID = propertyID;
            this._factor = factor;
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct newValue)
        {
            // A newValue that is null or not an IValueDouble yields null. A copy keeps the
            // property ID and factor alongside the unchanged metadata.
            Calvetix.GCKeyValueMetaData.IValueDouble newData = newValue as Calvetix.GCKeyValueMetaData.IValueDouble;
            if (newData == null)
            {
                return null;
            }

            //データ格納可能な型へキャスト
            ConfigUShortDoubleData newTemperature = new ConfigUShortDoubleData(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly(), this._propertyID, this._factor, newData.GetValue());
            return newTemperature;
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
            // Only a boxed UInt16 is accepted; null or any other type returns InvalidType without
            // changing the value.
            if (!(rawValue is UInt16))
            {
                return GCKeyValueMetaData.EUpdateResult.InvalidType;
            }

            // The division is in floating point, so no remainder is lost. With factor 10, a raw
            // 253 becomes 253.0 / 10 = 25.3 before the base update decides whether it fits the
            // range.
            return this.UpdateByDoubleValue(Convert.ToDouble(rawValue) / this._factor);
        }

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        public void SendByHSCtrl(IHS10CtrlConfig hsCtrl)
        {
            // Read-only or unavailable items are skipped silently.
            if (this.IsReadonly() || !this.IsAvailable())
            {
                return;
            }

            // With factor 10, a value of 25.3 multiplies to about 253, and Convert.ToUInt16 rounds
            // it to the nearest integer, 253. A product below 0 or above 65535 throws
            // OverflowException.
            hsCtrl.SetInstProperty(this._propertyID, Convert.ToUInt16(this.GetDoubleValue() * this._factor));
        }
    }
}
