/*
 * Holds the shared state for the PDA property converters: a converter ID, the list of property IDs
 * a converter accepts, and the device prefix put in front of outgoing IDs. A converter wraps one
 * instance of it. The converter reads its accepted IDs through GetTargetID, screens its input with
 * CheckConvertValue and builds output IDs with FormatDDKProperty. For example, "Polarity" leaves
 * as "PDA1.Polarity" when no device ID was given. Failures are reported through the two static
 * ConvertResult factories.
 */
using System;
using System.Collections.Generic;

using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
	/// <summary>
	/// RapidControlからDDKへプロパティを受け渡すための変換クラスを実装するための基底クラスです。
	/// </summary>
	public class RCtoDDK_Base
	{
		/// <summary>ConverterIDを取得します。</summary>
		public string ID
		{
			get { return _id; }
		}

		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		/// <param name="deviceUID">機器固有IDを持つオブジェクト</param>
		/// <param name="id">変換コンパレータのID</param>
		/// <param name="targetID">処理対象となるプロパティのID</param>
		/// <param name="isDDKtoRC">ddkベースのIDを受け取るならばTrueを指定する</param>
		public RCtoDDK_Base(ModuleUniqueID deviceUID, string id, string targetID, bool isDDKtoRC = false)
			: this(deviceUID, id, new List<string>(new string[] { targetID }), isDDKtoRC)
		{ }

		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		/// <param name="deviceUID">機器固有IDを持つオブジェクト</param>
		/// <param name="id">変換コンパレータのID</param>
		/// <param name="targetIDs">処理対象となるプロパティのID</param>
		/// <param name="isDDKtoRC">ddkベースのIDを受け取るならばTrueを指定する</param>
		public RCtoDDK_Base(ModuleUniqueID deviceUID, string id, string[] targetIDs, bool isDDKtoRC = false)
			: this(deviceUID, id, new List<string>(targetIDs), isDDKtoRC)
		{ }

		private string _id = "";
		private List<string> _targetIDList = new List<string>();
		/// <summary>
		/// This is the prefix used when the constructor gets a null deviceUID.
		/// </summary>
		private string _deviceUniqueID = "PDA1";

		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		/// <param name="deviceUID">機器固有IDを持つオブジェクト</param>
		/// <param name="id">変換コンパレータのID</param>
		/// <param name="targetIDList">処理対象となるプロパティのID</param>
		/// <param name="isDDKtoRC">ddkベースのIDを受け取るならばTrueを指定する</param>
		public RCtoDDK_Base(ModuleUniqueID deviceUID, string id, List<string> targetIDList, bool isDDKtoRC = false)
		{
			// The device ID is set before the prefixing loop below because FormatDDKProperty reads
			// it; swapping the two steps would prefix the targets with the default instead.
			if (deviceUID != null)
			{
				// プロパティIDに付加する固有IDをコンストラクタが受け取ったインスタンスから取得する
				_deviceUniqueID = deviceUID.GetUniqueIDString();
			}
			_id = id;
			// With isDDKtoRC each target ID gets the device prefix, so "Polarity" becomes
			// "PDA1.Polarity". The list passed in is itself rewritten in place; this only shows to
			// callers of the List overload, because the other two overloads build a new list.
			if (isDDKtoRC)
			{
				for (int i = 0; i < targetIDList.Count; i++)
				{
					targetIDList[i] = FormatDDKProperty(targetIDList[i]);
				}
			}
			_targetIDList.AddRange(targetIDList);
		}

		/// <summary>
		/// プロパティコレクションに存在ししているかチェックされるプロパティの要素を追加する
		/// </summary>
		/// <param name="id">Parameter，ParameterTable，ParameterTable 型のプロパティID</param>
		internal void AddSpecialTargetID(string id)
		{
			// An ID that is already listed is skipped, so this method never adds a duplicate.
			if (_targetIDList.Exists(m => m == id))
			{
				return;
			}

			_targetIDList.Add(id);
		}

		/// <summary>
		/// このコンバータが取り扱うプロパティID取得する
		/// </summary>
		/// <returns>プロパティID</returns>
		internal List<string> GetTargetID()
		{
			// A copy is returned, so callers cannot change the accepted IDs through it.
			List<string> targetIDList = new List<string>();
			targetIDList.AddRange(_targetIDList);
			return targetIDList;
		}

		/// <summary>
		/// プロパティIDに固有IDを付加した文字列を作成する
		/// </summary>
		/// <param name="ddkID">プロパティID</param>
		/// <returns>固有IDを付加したプロパティID</returns>
		internal string FormatDDKProperty(string ddkID)
		{
			return String.Format("{0}.{1}", _deviceUniqueID, ddkID);
		}

		/// <summary>
		/// RapidControlのプロパティIDをそのまま返す
		/// </summary>
		/// <param name="RCID">プロパティID</param>
		/// <returns>プロパティID</returns>
		internal string FormatRCNetProperty(string RCID)
		{
			return RCID;
		}

		/// <summary>
		/// プロパティの検査
		/// </summary>
		/// <param name="targetCollection">検査するプロパティのコレクション</param>
		/// <param name="convertResult">検査結果</param>
		/// <returns>変換可能ならTrue，変換不能な場合はFalseを返す</returns>
		internal bool CheckConvertValue(List<IPropertyValue> targetCollection, out ConvertResult convertResult)
		{
			// A null or empty collection yields the "No properties" result and false; otherwise
			// convertResult stays null and the caller goes on to its own checks.
			convertResult = null;
			bool isConvert = true;
			if (targetCollection == null ||
				targetCollection.Count < 1)
			{
				convertResult = CreateConvertResult_NoProperty();
				isConvert = false;
			}
			return isConvert;
		}

		// エラーメッセージの作成

		private static readonly string ErrorMessage_NoProperty = "No properties";
		/// <summary>
		/// プロパティ変換の失敗時に返される「プロパティが無い」エラーメッセージ
		/// </summary>
		/// <returns>変換失敗時のエラーメッセージ</returns>
		internal static ConvertResult CreateConvertResult_NoProperty()
		{
			return new ConvertResult(ErrorMessage_NoProperty);
		}

		private static readonly string ErrorMessage_InvalidValue = "Invalid values";
		/// <summary>
		/// プロパティ変換の失敗時に返される「無効な値」エラーメッセージ
		/// </summary>
		/// <returns>変換失敗時のエラーメッセージ</returns>
		internal static ConvertResult CreateConvertResult_InvalidValue()
		{
			return new ConvertResult(ErrorMessage_InvalidValue);
		}
	}
}
