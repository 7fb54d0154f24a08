/*
 * Wraps one signal polarity setting as an enum value tied to a driver instrument property ID, so
 * the same setting can be read from and written to the driver. UpdateByHSCtrl reads the property
 * with GetInstProperty and passes it to the base Update. SendByHSCtrl writes the current enum
 * value back with SetInstProperty. CreateChanged builds a new instance holding a changed value and
 * keeps the same property ID, so a copy still talks to the same driver property.
 */
namespace Calvetix.GCDriver.HS20Config
{
    using System.Collections.Generic;
    using System.Linq;

    using Calvetix.GCDriver.HS20CtrlNET;
    using Calvetix.GCDriver.HS20Definitions;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    public class ConfigSignalPolarityData : EnumData, IConfigHSCtrlConfig
    {
        /// <summary>
        /// Property ID used for both the read and the write on the driver, and carried unchanged
        /// into every copy made by CreateChanged.
        /// </summary>
        private InstPropertyID _propertyID;

        public ConfigSignalPolarityData(string id, string displayName, IEnumResourceProvider enumResourceProvider, bool available, bool isReadonly, InstPropertyID propertyID)
            : base(id, displayName, typeof(SignalPolarity), enumResourceProvider, available, isReadonly)
		{
			this._propertyID = propertyID;
		}

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="namedValues">列挙型名称情報</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        /// <param name="propertyID">InstPropertyID</param>
        /// <param name="value">初期値</param>
        public ConfigSignalPolarityData(string id, string displayName, string defaultValue, List<INamedString> namedValues,
            bool available, bool isReadonly, InstPropertyID propertyID, string value)
            : base(id, displayName, defaultValue, namedValues, available, isReadonly, value)
        {
			this._propertyID = propertyID;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueString current = this.GetDefault() as IValueString;
            // The default must be string-backed; if it is not, no copy is made and null is
            // returned instead.
            if (current == null)
			{
				return null;
			}

			IValueString newStringValue = newValue as IValueString;
			// A new value that is not a string also yields null, not a copy that keeps the old
			// value.
			if (newStringValue == null)
			{
				return null;
			}

            return new ConfigSignalPolarityData(this.GetID(),
                this.GetDisplayName(),
                current.GetValue(),
                this.GetNamedValues().ToList(),
                this.IsAvailable(),
                this.IsReadonly(),
                this._propertyID,
                newStringValue.GetValue());
        }

	    /// <summary>
        /// ドライバー側からデータ取得
	    /// </summary>
        /// <param name="hsCtrl">ドライバのインタフェース</param>
        /// <returns></returns>
        public EUpdateResult UpdateByHSCtrl(IHSCtrlConfig hsCtrl)
        {
            object value;
	        hsCtrl.GetInstProperty(this._propertyID, out value);
            // Only a boxed ushort is accepted; any other type, including null, returns InvalidType
            // and leaves the current value untouched.
            if (!(value is ushort))
            {
                return EUpdateResult.InvalidType;
            }

            return this.Update<SignalPolarity>((SignalPolarity)value);
        }
        
        /// <summary>
        /// データをドライバー側に送信
        /// </summary>
        /// <param name="hsCtrl">ドライバーインタフェース</param>
        public void SendByHSCtrl(IHSCtrlConfig hsCtrl)
        {
            // A read-only or unavailable setting is never written to the driver, so the call then
            // does nothing.
            if (this.IsReadonly() || !this.IsAvailable())
            {
                return;
            }

            hsCtrl.SetInstProperty(this._propertyID, this.GetEnumValue<SignalPolarity>());
        }
    }
}
