/*
 * Publishes four solvent amounts, in mL, as named properties of a generic resource interface, so
 * callers can describe, check and read them by string ID. Descriptions are built anew on each call
 * from the same arguments in GetResourceDescription and GetResourceDescriptions. Reads take the
 * current value from the Solvent object of the ProcessIF passed to the constructor. The batch
 * methods loop over their single-item counterparts, keep results in input order and return false
 * if any item is not OK. Writes and actions return UnknownID for every input.
 */
using System.Collections.Generic;

using Calvetix.BELRARO.DataHelper;

using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// リソース（プロパティ／アクション）取得クラス。
	/// </summary>
	class SolventCalculatorResources
		:Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions
		,Calvetix.UniversalControl.ResourceInterfaces.IUCResources
	{
		/// <summary>溶媒係数のリソースID</summary>
		public const string RS_SolventA_Amount = "SolventA_Amount";

		/// <summary>溶媒係数のリソースID</summary>
		public const string RS_SolventB_Amount = "SolventB_Amount";

		/// <summary>溶媒係数のリソースID</summary>
		public const string RS_SolventC_Amount = "SolventC_Amount";

		/// <summary>溶媒係数のリソースID</summary>
		public const string RS_SolventD_Amount = "SolventD_Amount";

		/// <summary>送液ユニット制御Ｉ／Ｆ</summary>
		private ProcessIF _processIF;

		/// <summary>
		/// プロパティ情報 (RapidControl定義) を取得する。
		/// </summary>
		/// <param name="ID">情報を取得する対象のプロパティID</param>
		/// <returns>プロパティ情報 (存在しないIDが指定された場合は null が戻り値になる)</returns>
		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetResourceDescription(string ID)
		{
			// Each known ID gets a freshly built description that also uses the ID as its name; a
			// null or unknown ID matches no case and falls through to null.
			switch (ID)
			{
				case RS_SolventA_Amount:
					{
						// The four cases differ only in the ID, so a change to the unit or limits
						// has to be made in all four and in GetResourceDescriptions as well.
						return RCPropertyDescription.CreateDoubleMinmax(
							ID,
							RS_SolventA_Amount,
							UnitString.Unit_mL,
							0,
							1,
							0,
							999999,
							0,
							Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
					}
				case RS_SolventB_Amount:
					{
						return RCPropertyDescription.CreateDoubleMinmax(
							ID,
							RS_SolventB_Amount,
							UnitString.Unit_mL,
							0,
							1,
							0,
							999999,
							0,
							Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
					}
				case RS_SolventC_Amount:
					{
						return RCPropertyDescription.CreateDoubleMinmax(
							ID,
							RS_SolventC_Amount,
							UnitString.Unit_mL,
							0,
							1,
							0,
							999999,
							0,
							Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
					}
				case RS_SolventD_Amount:
					{
						return RCPropertyDescription.CreateDoubleMinmax(
							ID,
							RS_SolventD_Amount,
							UnitString.Unit_mL,
							0,
							1,
							0,
							999999,
							0,
							Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite);
					}

			}
			// Unknown IDs give null rather than an exception, and the array overload passes that
			// on as a null entry.
			return null;
		}

		/// <summary>
		/// プロパティ情報 (RapidControl定義) を取得する。引数はカテゴリ（string型）
		/// </summary>
		/// <param name="strCategory">対象カテゴリ</param>
		/// <returns>プロパティ情報 (RapidControl定義)</returns>
		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// The category is not looked at: every call returns the same four descriptions, A to
			// D, in that order.
			List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> idList =
				new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();

			// These arguments repeat those in GetResourceDescription; keep the two in step, or the
			// list and the single lookup will describe the same ID differently.
			idList.Add(RCPropertyDescription.CreateDoubleMinmax(
					RS_SolventA_Amount,
					RS_SolventA_Amount,
					UnitString.Unit_mL,
					0,
					1,
					0,
					999999,
					0,
					Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite));

			idList.Add(RCPropertyDescription.CreateDoubleMinmax(
					RS_SolventB_Amount,
					RS_SolventB_Amount,
					UnitString.Unit_mL,
					0,
					1,
					0,
					999999,
					0,
					Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite));

			idList.Add(RCPropertyDescription.CreateDoubleMinmax(
					RS_SolventC_Amount,
					RS_SolventC_Amount,
					UnitString.Unit_mL,
					0,
					1,
					0,
					999999,
					0,
					Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite));

			idList.Add(RCPropertyDescription.CreateDoubleMinmax(
					RS_SolventD_Amount,
					RS_SolventD_Amount,
					UnitString.Unit_mL,
					0,
					1,
					0,
					999999,
					0,
					Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite));

			return idList.ToArray();
		}

		/// <summary>
		/// プロパティ情報 (RapidControl定義) を取得する。リソースID群で配列指定。
		/// </summary>
		/// <param name="IDs">情報を取得する対象のプロパティID群</param>
		/// <returns>プロパティ情報 (RapidControl定義) （該当情報がない場合は null を戻す）</returns>
		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> idList =
				new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();

			// One entry per requested ID, in the same order and including duplicates; unknown IDs
			// add null entries, so the result is as long as the input. A null IDs array throws
			// NullReferenceException here.
			foreach (string id in IDs)
			{
				idList.Add(GetResourceDescription(id));
			}

			return idList.ToArray();
		}

		/// <summary>
		/// プロパティ／アクション情報 (リソース情報) の取得可能性を取得する。
		/// </summary>
		/// <param name="ID">リソースID</param>
		/// <returns>EResource.OK = リソース取得可能性あり。EApplyResource.OK 以外の場合はリソース取得失敗が予想される。</returns>
		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckResource(string ID)
		{
			// Only the four solvent IDs are accepted; nothing is read from ProcessIF, so OK means
			// only that the ID is known.
			switch (ID)
			{
				case RS_SolventA_Amount:
				case RS_SolventB_Amount:
				case RS_SolventC_Amount:
				case RS_SolventD_Amount:
					return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// プロパティ／アクション情報 (リソース情報) の　取得可能性を一括取得する。
		/// 　戻り値：true=成功。 false:ありえない値が設定されている。それ以外の原因で設定失敗。
		/// </summary>
		/// <param name="IDs">リソースID列</param>
		/// <param name="results">結果リスト</param>
		/// <returns>true：成功 false：以外</returns>
		public bool CheckResources(string[] IDs, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			// Out parameters must be assigned on every path; this null is replaced by the real
			// array once the loop finishes.
			results = null;

			bool ret = true;
			List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> resultList =
				new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

			// Every ID is checked even after a failure, so results lines up with IDs one to one;
			// an empty IDs array returns true with an empty results array.
			foreach (string id in IDs)
			{
				Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult blsRet = CheckResource(id);
				if (blsRet.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					ret = false;
				}
				resultList.Add(blsRet);
			}

			results = resultList.ToArray();
			return ret;
		}

		/// <summary>
		/// アクション呼び出し。
		/// </summary>
		/// <param name="resourceID">アクションID</param>
		/// <param name="inParameters">アクション起動時の引数一式</param>
		/// <param name="outParameters">アクションの結果</param>
		/// <returns>結果</returns>
		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult ExecuteResourceAction(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection inParameters, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection outParameters)
		{
			// No actions exist for this resource set, so every action ID is reported as unknown
			// and no output collection is produced.
			outParameters = null;
			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// プロパティ取得.指定されたリソースID群で共通の取得リザルトを返却
		/// </summary>
		/// <param name="IDs">リソースID群</param>
		/// <param name="values">リソースの値（IRCKeyValue）</param>
		/// <param name="results">リソースの値の取得結果</param>
		/// <returns>true=取得成功、false=取得失敗</returns>
		public bool GetResourceProperties(string[] IDs, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			values = null;
			results = null;

			bool ret = true;
			List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> valueList =
				new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();

			List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> resultList =
				new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

			// Values and results are filled side by side: index i of each belongs to IDs[i], and
			// an unknown ID adds a null value next to its UnknownID result.
			foreach (string id in IDs)
			{
				Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue outValue;
				Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult blsRet = GetResourceProperty(id, out outValue);
				if (blsRet.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					ret = false;
				}
				valueList.Add(outValue);
				resultList.Add(blsRet);
			}

			values = valueList.ToArray();
			results = resultList.ToArray();
			return ret;
		}

		/// <summary>
		/// プロパティ取得
		/// </summary>
		/// <param name="ID">リソースID</param>
		/// <param name="value">リソースの値（IRCKeyValue）</param>
		/// <returns>リソースの値の取得結果</returns>
		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetResourceProperty(string ID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			// value stays null unless a case matches, so an unknown ID returns null together with
			// UnknownID.
			value = null;
			switch (ID)
			{
				case RS_SolventA_Amount:
					{
                        // A new key-value object is made per call and filled with the amount as it
                        // stands in ProcessIF at that moment; nothing is cached, so two reads can
                        // differ if the amounts change in between.
                        value = DataFactory.CreateKeyValueDouble();
						value.ID = ID;
                        ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventA_Amount;
						return RCResourceResult.OK;
					}
				case RS_SolventB_Amount:
					{
                        value = DataFactory.CreateKeyValueDouble();
						value.ID = ID;
                        ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventB_Amount;
						return RCResourceResult.OK;
					}
				case RS_SolventC_Amount:
					{
                        value = DataFactory.CreateKeyValueDouble();
						value.ID = ID;
                        ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventC_Amount;
						return RCResourceResult.OK;
					}
				case RS_SolventD_Amount:
					{
                        value = DataFactory.CreateKeyValueDouble();
						value.ID = ID;
                        ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventD_Amount;
						return RCResourceResult.OK;
					}
			}

			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// プロパティ設定。一括。
		/// </summary>
		/// <param name="values">設定したい値配列</param>
		/// <param name="rollbackOnUnavailableProperties">item.ID に対応した値の設定関数が存在しなかった場合 item をrollback 発行</param>
		/// <param name="results">設定試行した結果</param>
		/// <returns>true:全部設定成功 false:どれか設定失敗</returns>
		public bool SetResourceProperties(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			bool ret = true;
			List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> resultList =
				new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();

			// Every value is tried even after a failure; since SetResourceProperty reports
			// UnknownID for any input, this returns false whenever values holds at least one item,
			// and true with empty results for an empty array.
			foreach (Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value in values)
			{
				Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult blsRet = SetResourceProperty(value);
				if (blsRet.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					ret = false;
				}
				resultList.Add(blsRet);
			}

			results = resultList.ToArray();
			return ret;
		}
		/// <summary>
		/// プロパティ設定
		/// </summary>
		/// <param name="value">設定したい値</param>
		/// <returns>設定した結果</returns>
		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetResourceProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
            // Nothing is stored, and every write is reported as UnknownID whatever its ID or
            // value.
            return RCResourceResult.UnknownID;
		}

        public SolventCalculatorResources(ProcessIF processIF)
        {
            // The given ProcessIF is held for the object's lifetime and read again on each
            // property read.
            this._processIF = processIF;
        }
	}
}
