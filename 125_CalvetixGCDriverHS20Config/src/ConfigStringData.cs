/*
 * Holds a text setting tied to one instrument property ID. UpdateByHSCtrl reads that property
 * through the controller interface and stores its text form. SendByHSCtrl writes the current
 * string back, but only when the setting is editable and available. CreateChanged makes edited
 * copies that keep the same property ID, so read and write stay bound to the same property.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	public class ConfigStringData:StringData, IConfigHSCtrlConfig
	{
        /// <summary>
        /// Selects the instrument property that both UpdateByHSCtrl and SendByHSCtrl use.
        /// CreateChanged passes it to every copy.
        /// </summary>
        InstPropertyID _propertyID;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="maxlength">最大長</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="available">Available</param>
		/// <param name="isReadonly">ReadOnly</param>
        public ConfigStringData(string id, string displayName, int maxlength, string defaultValue,
                           bool available, bool isReadonly, InstPropertyID propertyID)
			: base(id, displayName, maxlength, defaultValue, available, isReadonly)
		{
            _propertyID = propertyID;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="maxlength">最大長</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="available">Available</param>
		/// <param name="isReadonly">ReadOnly</param>
		/// <param name="value">値</param>
        public ConfigStringData(string id, string displayName, int maxlength, string defaultValue,
                           bool available, bool isReadonly, InstPropertyID propertyID, string value)
			: base(id, displayName, maxlength, defaultValue, available, isReadonly, value)
		{
            _propertyID = propertyID;
		}

		#region IIDData メンバ

		/// <summary>
		/// 値の文字列プロパティを使用して、編集をサポートするオブジェクトの既存のインスタンスを、 
		/// 指定した値に置換された値を持つ同じオブジェクトの新しいインスタンスにコピーを作成します 
		/// </summary>
		/// <param name="newValue">入力値</param>
		/// <returns>コピーのインスタンス</returns>
		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// If the default is not a string value, no copy is made and the caller gets null.
			var defValue = GetDefault() as IValueString;
			if (defValue == null)
			{
				return null;
			}

			// An input of any other value kind also gives null rather than a copy.
			var inputValue = newValue as IValueString;
			if (inputValue == null)
			{
				return null;
			}

			// The copy keeps every setting of this instance, including the max length and property
			// ID, and replaces only the value.
			return new ConfigStringData(GetID(), GetDisplayName(), GetMaxLength(), defValue.GetValue(),
										IsAvailable(), IsReadonly(), _propertyID, inputValue.GetValue());
		}
        #endregion

		/// <summary>
		/// HSCtrlから読み取った値で自分自身の値を更新する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		/// <returns>更新結果</returns>
        public EUpdateResult UpdateByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
			object outObj;
            var ret = hsCtrl.GetInstProperty(_propertyID, out outObj);
			// Whatever object the controller hands back is stored through ToString, so non-string
			// property types also end up as text. The base class decides the update result.
			return UpdateByStringValue(outObj.ToString());
		}

		/// <summary>
		/// HSCtrlに自分自身の値を送信して保存する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
        public void SendByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
			// Read-only or unavailable settings are never written to the instrument.
			if (IsReadonly()
				|| !IsAvailable())
			{
				return;
			}

            // Sends the current string unchanged.
            var ret = hsCtrl.SetInstProperty(_propertyID, GetStringValue());
		}
	}
}
