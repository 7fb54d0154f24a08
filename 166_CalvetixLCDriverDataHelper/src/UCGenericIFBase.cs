/*
 * Keeps a protected dictionary of generic control items keyed by identifier, along with a
 * configuration object of type TConfigData parsed from XML. Callers read items through
 * GetAllItems, which hides keys that start with an underscore, or through GetItem, which looks up
 * one key. SetConfigSettings parses the XML with ConfigDataSerializer and throws ArgumentException
 * on failure. On success it stores the result through SetConfigData, which then calls the
 * OnConfigDataChanged hook so subclasses can react.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// 汎用コントロールI/Fのベースとなる基底クラス。
	/// </summary>
	public abstract class UCGenericIFBase<TConfigData> : IUCGenericIF
		where TConfigData : class, ICloneable, new()
	{
		#region フィールド
		/// <summary>
		/// このドライバの包括的情報の識別子。
		/// </summary>
		protected string _systemType;

		/// <summary>
		/// クラスの内部的利用か否か
		/// </summary>
		protected bool _isInternalUse;

		/// <summary>
		/// コンフィグ設定クラス
		/// </summary>
		protected TConfigData _configData;

		/// <summary>
		/// 汎用コントロールアイテムの辞書
		/// </summary>
		protected Dictionary<string, IUCGenericItemBase> _genericItemDict;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UCGenericIFBase()
		{
			// All three constructors leave the same starting state: no configuration and an empty
			// item dictionary. They differ only in the internal-use flag and in whether callers
			// may replace the default system identifier.
			this._systemType = "CalvetixLC";
			this._isInternalUse = false;
			this._configData = null;
			this._genericItemDict = new Dictionary<string, IUCGenericItemBase>();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isInternalUse">クラスの内部的利用か否か</param>
		public UCGenericIFBase(bool isInternalUse)
		{
			this._systemType = "CalvetixLC";
			this._isInternalUse = isInternalUse;
			this._configData = null;
			this._genericItemDict = new Dictionary<string, IUCGenericItemBase>();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isInternalUse">クラスの内部的利用か否か</param>
		/// <param name="systemType">このドライバの包括的情報の識別子</param>
		public UCGenericIFBase(bool isInternalUse, string systemType)
		{
			this._systemType = systemType;
			this._isInternalUse = isInternalUse;
			this._configData = null;
			this._genericItemDict = new Dictionary<string, IUCGenericItemBase>();
		}
		#endregion

		#region インターフェースのメソッド
		#region IUCGenericIF メンバ
		/// <summary>
		/// 汎用コントロール可能な全アイテムを取得する
		/// </summary>
		/// <param name="genericItems">全アイテムを格納する配列</param>
		public void GetAllItems(out IUCGenericItemBase[] genericItems)
		{
			// Items come back in the dictionary's enumeration order. For example, keys "Flow" and
			// "_Start" yield only the "Flow" item, although GetItem can still fetch "_Start" by
			// its key.
			List<IUCGenericItemBase> items = new List<IUCGenericItemBase>();
			foreach (var entry in this._genericItemDict)
			{
				if (entry.Key.StartsWith("_")) // 先頭が_で始まるキーはメソッドやイベントアイテム
				{
					continue;
				}

				items.Add(entry.Value);
			}

			genericItems = items.ToArray();
		}

		/// <summary>
		/// 汎用コントロールアイテムのアイテム識別子を元にIUCGenericItemBaseを取得する
		/// </summary>
		/// <param name="identifier">識別子</param>
		/// <param name="genericItem">IUCGenericItemBaseの実装を格納するための変数</param>
		public void GetItem(
			string identifier,
			out IUCGenericItemBase genericItem)
		{
			// An unknown identifier yields null rather than an exception. A null identifier makes
			// the Dictionary lookup throw ArgumentNullException.
			if (!this._genericItemDict.TryGetValue(identifier, out genericItem))
			{
				genericItem = null;
			}
		}
		#endregion
		#endregion

		#region メソッド
		/// <summary>
		/// XML形式のコンフィグ設定を変更する。
		/// 設定が不正な場合にはArgumentExceptionを送出する。
		/// </summary>
		/// <param name="xmlConfig">XML形式のコンフィグ設定</param>
		public void SetConfigSettings(string xmlConfig)
		{
			// コンフィグ設定をデシリアライズする。
			TConfigData data = null;

			object deserialized;
			// data stays null when parsing fails or the parsed object is not a TConfigData. Both
			// cases end in ArgumentException before any state changes.
			if (XmlUtil.TryParse(xmlConfig, ConfigDataSerializer, out deserialized))
			{
				data = deserialized as TConfigData;
			}

			if (data == null)
			{
				// コンフィグ設定は不正です。
				throw ExceptionHelper.CreateArgumentException(true);
			}

			// コンフィグ設定を変更する。
			this.SetConfigData(data);
		}
		#endregion

		#region protectedメソッド
		protected void SetConfigData(TConfigData data)
		{
			// The parsed object is stored by reference, and the hook runs only after the field is
			// updated, so an override already sees the new configuration.
			this._configData = data;
			this.OnConfigDataChanged();
		}

		/// <summary>
		/// コンフィグ設定変更時の処理が必要な場合、オーバーライドしてください。
		/// </summary>
		protected virtual void OnConfigDataChanged()
		{ }
		#endregion

		#region プロパティ
		/// <summary>
		/// コンフィグ設定要素のシリアライザを取得する。
		/// </summary>
		protected XmlSerializer ConfigDataSerializer
		{
			get
			{
				// The virtual hook is consulted on every access. When it returns null, a warning
				// is logged and a new default XmlSerializer is built, so each access repeats both
				// steps.
				XmlSerializer serializer = GetConfigDataSerializer();
				if (serializer == null)
				{
					// シリアライザを取得できない(GetConfigDataSerializer()で null を返した)場合は、
					// デフォルトの XmlSerializer を取得して返す。
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn,
						"There is no custom serializer. type:" + typeof(TConfigData).ToString());

					serializer = new XmlSerializer(typeof(TConfigData));
				}
				return serializer;
			}
		}

		/// <summary>
		/// コンフィグ設定要素のシリアライザを取得する。
		/// </summary>
		/// <returns></returns>
		protected virtual XmlSerializer GetConfigDataSerializer()
		{
			return null;
		}
		#endregion
	}
}
