/*
 * Holds a double-valued configuration item tied to one instrument property ID, and moves it
 * between this object and the instrument through IHS10CtrlConfig. UpdateByHSCtrl reads the
 * property, accepts only a UInt16 raw value, and passes it on as a double. SendByHSCtrl converts
 * the current value back to UInt16 and writes it unless the item is read-only or unavailable.
 * CreateChanged builds a fresh instance with the same metadata and property ID and a new value, so
 * the property ID travels with each changed copy.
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
    public class ConfigDoubleData : Calvetix.GCGenericData.DoubleData, IConfigDataHS10Ctrl
    {
        /// <summary>
        /// プロパティ識別子
        /// </summary>
        private InstPropertyID _propertyID;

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
        public ConfigDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            // The property ID is the only state this class adds to its base, and every transfer
            // method and CreateChanged depends on it.
            this._propertyID = propertyID;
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
        /// <param name="value">nメソッドコール時に設定された値</param>
        public ConfigDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID, double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            this._propertyID = propertyID;
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct newValue)
        {
            // A newValue that is null or not an IValueDouble yields null instead of a copy.
            // Otherwise the copy keeps this item's default, range, increment and flags, and only
            // the value changes.
            Calvetix.GCKeyValueMetaData.IValueDouble newData = newValue as Calvetix.GCKeyValueMetaData.IValueDouble;
            if (newData == null)
            {
                return null;
            }

            //データ格納可能な型へキャスト
            ConfigDoubleData newTemperature = new ConfigDoubleData(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly(), this._propertyID, newData.GetValue());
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
            // Only a boxed UInt16 passes. A null rawValue or any other boxed type, even an int
            // holding the same number, returns InvalidType and leaves the stored value untouched.
            if (!(rawValue is UInt16))
            {
                return GCKeyValueMetaData.EUpdateResult.InvalidType;
            }

            // Every ushort converts to a double exactly, so range handling is left to
            // UpdateByDoubleValue in the base.
            return this.UpdateByDoubleValue(Convert.ToDouble(rawValue));
        }

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        public void SendByHSCtrl(IHS10CtrlConfig hsCtrl)
        {
            // Read-only or unavailable items are never written to the instrument; the call returns
            // without reporting anything.
            if (this.IsReadonly() || !this.IsAvailable())
            {
                return;
            }

            // Convert.ToUInt16 rounds a fractional value to the nearest whole number, with ties
            // going to even (2.5 sends 2, 3.5 sends 4). It throws OverflowException for values
            // below 0 or above 65535.
            hsCtrl.SetInstProperty(this._propertyID, Convert.ToUInt16(this.GetDoubleValue()));
        }
    }
}
