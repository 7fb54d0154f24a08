/*
 * Holds the valve-type setting as an HS20ValveType enum bound to a fixed instrument property ID.
 * UpdateByHSCtrl reads that property, accepts only a ushort and stores it as the matching enum
 * member. SendByHSCtrl writes the current enum value back. Exceptions from the controller are
 * turned into an InvalidType result on read and are dropped on write. CreateChanged produces
 * edited copies that carry the named-value list instead of the resource provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	/// <summary>
	/// 操作メタデータの EnumData を拡張したバルブタイプデータクラス。
    /// 構成デフォルトの都合上まとめました。
	/// </summary>
    public class ConfigValveTypeData : EnumData, IConfigHSCtrlConfig
    {
        // バルブタイプは直接プロパティIDを指定して取得する
        Calvetix.GCDriver.HS20CtrlNET.InstPropertyID _propertyID = (InstPropertyID)1179661; 

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="resourceProvider">Enumリソースプロバイダ</param>
		/// <param name="available">Available</param>
		/// <param name="isReadonly">ReadOnly</param>
        public ConfigValveTypeData(string id, string displayName, IEnumResourceProvider resourceProvider,
                         bool available, bool isReadonly)
            : base(id, displayName, typeof(HS20ValveType), resourceProvider, available, isReadonly)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="namedValues">Enum値</param>
		/// <param name="available">Available</param>
		/// <param name="isReadonly">ReadOnly</param>
		/// <param name="value">値</param>
        public ConfigValveTypeData(string id, string displayName, string defaultValue, List<INamedString> namedValues,
                         bool available, bool isReadonly, string value)
            : base(id, displayName, defaultValue, namedValues, available, isReadonly, value)
		{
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
			// A default that is not a string value gives null instead of a copy.
			var defValue = GetDefault() as IValueString;
			if (defValue == null)
			{
				return null;
			}

			// Enum values travel as strings, so only a string input can produce a copy.
			var inputValue = newValue as IValueString;
			if (inputValue == null)
			{
				return null;
			}

            // ToList gives the copy its own list of named values. The property ID is not passed
            // because every instance uses the same fixed field.
            return new ConfigValveTypeData(GetID(), GetDisplayName(), defValue.GetValue(), GetNamedValues().ToList(),
										IsAvailable(), IsReadonly(), inputValue.GetValue());
		}

        #endregion

		/// <summary>
		/// HSCtrlから読み取った値で自分自身の値を更新する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		/// <returns>更新結果</returns>
        public EUpdateResult UpdateByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
            // Starts as null so the variable has a value before the guarded read.
            object outObj = null;
			try
			{
                var ret = hsCtrl.GetInstProperty(_propertyID, out outObj);
				// Any result other than a boxed ushort, including null, is reported as InvalidType
				// and leaves the current value as it was.
				if (!(outObj is ushort))
				{
					return EUpdateResult.InvalidType;
				}
			}
			catch (Exception)
			{
				// A controller exception gives the same InvalidType result as a wrong type, so
				// callers cannot tell the two apart.
				return EUpdateResult.InvalidType;
			}

            // The boxed ushort is cast to HS20ValveType and passed to the base Update, which
            // decides the result.
            return Update<HS20ValveType>((HS20ValveType)outObj);
		}

		/// <summary>
		/// HSCtrlに自分自身の値を送信して保存する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		public void SendByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
		{
			// Exceptions from the write are swallowed, so the caller gets no signal that it
			// failed.
			try
			{
                var ret = hsCtrl.SetInstProperty(_propertyID, GetEnumValue<HS20ValveType>());
			}
			catch (Exception)
			{
			}
		}
	}
}
