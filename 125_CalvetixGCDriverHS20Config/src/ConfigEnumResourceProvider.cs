/*
 * Turns an enum name and value into display text. Added-gas port values that start with "Apc" get
 * the localized "Apc" label followed by the rest of the value. Pressure-unit values are mapped to
 * unit strings. Every other enum goes to a default provider built from the given resource manager.
 */
using System;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	/// <summary>
	/// 構成設定上のEnumデータのプロバイダ
	/// </summary>
	public class ConfigEnumResourceProvider : IEnumResourceProvider
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="resourceManager">リソースマネージャー</param>
		public ConfigEnumResourceProvider(System.Resources.ResourceManager resourceManager)
		{
			// The default provider handles every enum not special-cased below, and also supplies
			// the localized prefix for port values.
			_defaultProvider = new DefaultEnumResourceProvider(resourceManager);
		}

		/// <summary>
		/// Enumリソースプロバイダに対応したenumの項目判別
		/// </summary>
		/// <param name="enumName">enum名</param>
		/// <param name="enumValue">enumの値(\を除いた形)</param>
		/// <returns>リソースの文字列</returns>
		public string Get(string enumName, string enumValue)
		{
			// 添加ガスポート
			if (enumName == ADDFLOWPORTID
				&& enumValue.StartsWith(APC_ID))
			{
				// Everything after the "Apc" prefix is kept verbatim, so "Apc3" leaves "3" here.
				var subString = enumValue.Substring(APC_ID.Length);

				// The lookup uses the bare prefix "Apc" as the enum value, so every numbered port
				// shares one resource entry.
				var prefix = _defaultProvider.Get(enumName, APC_ID);
				// For "Apc3" the result is the localized "Apc" text with "3" appended.
				return prefix + subString;
			}

			// 圧力単位
			if (enumName == EPRESSUREUNITID)
			{
				var unitStrings = new UnitStrings();
				// The enum value is turned into a unit-string ID name, so "Psi" becomes
				// "Unit_Psi".
				var enumIdValueString = string.Format("Unit_{0}", enumValue);
				try
				{
					// The parse ignores case, so a value of "Kpa" still matches Unit_KPa.
					var enumId = (UnitStrings.Eid)Enum.Parse(typeof(UnitStrings.Eid),
					enumIdValueString, true);
					return unitStrings.Get(enumId);
				}
				// パースで失敗したら、そのまま返す
				catch(Exception)
				{
					// Any exception from parsing or from the lookup gives back the raw enum value,
					// so an unknown unit still shows something.
					return enumValue;
				}
			}

			// 上記以外はデフォルト
			return _defaultProvider.Get(enumName, enumValue);
		}



		/// <summary>
		/// デフォルトプロバイダ
		/// </summary>
		DefaultEnumResourceProvider _defaultProvider = null;


		#region 定数
		/// <summary>
		/// 添加ガスポートのEnum名
		/// </summary>
		private readonly string ADDFLOWPORTID = typeof(HS20APCPort).Name;

		/// <summary>
		/// 添加ガスポートのEnum値
		/// </summary>
		private readonly string APC_ID = "Apc";

		/// <summary>
		/// 圧力単位のEnum名
		/// </summary>
		private readonly string EPRESSUREUNITID = typeof(EPressureUnit).Name;

		#endregion
	}
}
