using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	/// <summary>
	/// 操作メタデータの BoolData を拡張した真偽値データクラス。
	/// </summary>
    public class ConfigBoolData : BoolData, IConfigHSCtrlConfig
	{
        InstPropertyID _propertyID;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="available">Avelable</param>
		/// <param name="isReadonly">Readonly</param>
		/// <param name="propertyID">プロパティID</param>
		/// <param name="trueDisplayName">真の表示名</param>
		/// <param name="falseDisplayName">偽の表現名</param>
        public ConfigBoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, InstPropertyID propertyID, string trueDisplayName, string falseDisplayName)
			: base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName)
		{
            _propertyID = propertyID;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="available">Avelable</param>
		/// <param name="isReadonly">Readonly</param>
		/// <param name="propertyID">プロパティID</param>
		/// <param name="trueDisplayName">真の表示名</param>
		/// <param name="falseDisplayName">偽の表現名</param>
		/// <param name="value">値</param>
        public ConfigBoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, InstPropertyID propertyID, string trueDisplayName, string falseDisplayName, bool value)
			: base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName, value)
		{
            _propertyID = propertyID;
		}

		/// <summary>
		/// 値の文字列プロパティを使用して、編集をサポートするオブジェクトの既存のインスタンスを、 
		/// 指定した値に置換された値を持つ同じオブジェクトの新しいインスタンスにコピーを作成します 
		/// </summary>
		/// <param name="value">入力値</param>
		/// <returns>コピーのインスタンス</returns>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			// Both the default and the new value must be bools, otherwise null is returned instead
			// of a copy.
			var tmpDefault = GetDefault() as IValueBool;
			if (tmpDefault == null)
			{
				return null;
			}

			var boolValue = value as IValueBool;
			if (boolValue == null)
			{
				return null;
			}

			return new ConfigBoolData(GetID(), GetDisplayName(), tmpDefault.GetValue(), IsAvailable(), IsReadonly(), _propertyID, 
									  GetTrueDisplayValue(), GetFalseDisplayValue(), boolValue.GetValue());
		}

		/// <summary>
		/// HSCtrlから読み取った値で自分自身の値を更新する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		/// <returns>更新結果</returns>
        public EUpdateResult UpdateByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
			object outObj;
            var ret = hsCtrl.GetInstProperty(_propertyID, out outObj);
			// Only a ushort result is accepted, and 1 means true while every other number means
			// false; the call's return value is not checked.
			if (outObj is ushort)
			{
				return UpdateByBoolValue(1 == (ushort)outObj);
			}

			return EUpdateResult.InvalidType;
		}

		/// <summary>
		/// HSCtrlに自分自身の値を送信して保存する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		public void SendByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
			// Read-only or unavailable items are never written to the instrument.
			if (IsReadonly()
				|| !IsAvailable())
			{
				return;
			}

			// The instrument takes on/off as the ushort 1 or 0, matching what UpdateByHSCtrl
			// reads.
			ushort cSend = GetBoolValue() ? (ushort)1 : (ushort)0;
            var ret = hsCtrl.SetInstProperty(_propertyID, cSend);
		}
	}
}
