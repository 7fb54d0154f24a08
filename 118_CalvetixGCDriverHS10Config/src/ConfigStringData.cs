using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// 文字列型のデータ
    /// </summary>
    public class ConfigStringData : Calvetix.GCGenericData.StringData, IConfigDataHS10Ctrl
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
        /// <param name="maxlength">文字列の最大長</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="propertyID">プロパティ識別子</param>
        public ConfigStringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, InstPropertyID propertyID)
            : base(id, displayName, maxlength, defaultValue, available, isReadonly)
        {
            // The property ID is fixed for the object's lifetime and is the only link to the
            // instrument value it reads and writes.
            this._propertyID = propertyID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="maxlength">文字列の最大長</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        /// <param name="propertyID">プロパティ識別子</param>
        /// <param name="value">nメソッドコール時に設定された値</param>
        public ConfigStringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, InstPropertyID propertyID, string value)
            : base(id, displayName, maxlength, defaultValue, available, isReadonly, value)
        {
            // Same as the other constructor, but it also sets the current value. CreateChanged
            // uses this overload.
            this._propertyID = propertyID;
        }

        /// <summary>
        /// 派生する場合の補助メソッド。ひな型を作成して返す。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>値がセットされたIIDDataインスタンス。派生先のCreateChangedメソッドで利用する事を想定。</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct newValue)
        {
            // A default that is not a string value makes the copy impossible, so null is returned
            // instead of throwing.
            Calvetix.GCKeyValueMetaData.IValueString defaultValue = this.GetDefault() as Calvetix.GCKeyValueMetaData.IValueString;
            if (defaultValue == null)
            {
                return null;
            }

            Calvetix.GCKeyValueMetaData.IValueString newData = newValue as Calvetix.GCKeyValueMetaData.IValueString;
            // Null is returned for a non-string value. Callers must treat null as "cannot change".
            if (newData == null)
            {
                return null;
            }

            //データ格納可能な型へキャスト
            ConfigStringData newTemperature = new ConfigStringData(this.GetID(), this.GetDisplayName(), this.GetMaxLength(), defaultValue.GetValue(), this.IsAvailable(), this.IsReadonly(), this._propertyID, newData.GetValue());
            // The copy carries the same ID, max length, flags and property ID. Only the value
            // differs.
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

            // The result of GetInstProperty is not checked. If rawValue comes back null, ToString
            // throws a NullReferenceException.
            hsCtrl.GetInstProperty(this._propertyID, out rawValue);

            // Any returned type is accepted through its string form. Length and other checks are
            // left to UpdateByStringValue.
            return this.UpdateByStringValue(rawValue.ToString());
        }

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        public void SendByHSCtrl(IHS10CtrlConfig hsCtrl)
        {
            // Read-only or unavailable items are never written, so the instrument keeps its own
            // value for them.
            if (this.IsReadonly() || !this.IsAvailable())
            {
                return;
            }

            hsCtrl.SetInstProperty(this._propertyID, this.GetStringValue());
        }
    }
}
