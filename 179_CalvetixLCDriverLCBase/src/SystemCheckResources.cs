/*
 * Publishes a power-on and self-diagnostic resource as five named properties (check mode, report
 * type, result, software name, software version) through the resource-description and resource
 * interfaces. The description methods build a property descriptor for each ID, and CheckResource
 * accepts exactly those five IDs. The bulk Get, Set and Check methods loop over their single-ID
 * counterparts, and any non-OK entry turns their returned flag false. Four values live in fields
 * seeded by the constructor. Result is instead fetched from the injected result service and
 * serialized to XML on every read, and no resource actions are supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase.Resources;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.LCBase {
	/// <summary>
	/// 電源投入と自己診断リソース
	/// </summary>
	public class SystemCheckResources : IUCResourceDescriptions, IUCResources {
		// このリソースで使用するプロパティID
		private const string PROPERTYID_CHECKMODE = "CheckMode";
		/// <summary>
		/// Each ID string is also passed as the descriptor name, so changing one changes both what
		/// clients see and what every comparison in this class matches.
		/// </summary>
		private const string PROPERTYID_REPORTTYPE = "ReportType";
		private const string PROPERTYID_RESULT = "Result";
		private const string PROPERTYID_SOFTWARENAME = "SoftwareName";
		private const string PROPERTYID_SOFTWAREVERSION = "SoftwareVersion";


		// 電源投入と自己診断結果管理
		ISystemCheckResultService _systemCheckResultService = null;


		// 電源投入と自己診断動作モード
		EnumSystemCheckMode _mode;

		// IUCResourceDescriptionsのメソッド実装
		/// <summary>
		/// リソースIDで指定したプロパティのリソース情報を取得する。
		/// </summary>
		/// <param name="ID">プロパティのリソースID</param>
		/// <returns>リソース情報</returns>
		public IUCKeyIdentification GetResourceDescription(string ID) {
			// Unknown IDs fall through to null rather than an error result, so callers must
			// null-check the descriptor.
			switch (ID) {
				case PROPERTYID_CHECKMODE:
					return UCPropertyDescription.CreateString(ID, PROPERTYID_CHECKMODE,
						eKeyIdentificationAccessModeTypes.ReadWrite);
				case PROPERTYID_REPORTTYPE:
					// This descriptor is built again in GetResourceDescriptions with the same
					// arguments (1, 0, 15, default 3), so an edit here must be repeated there to
					// keep both paths consistent.
					return UCPropertyDescription.CreateIntMinmax(ID, PROPERTYID_REPORTTYPE, ""/*単位*/,
						1/*範囲*/, 0, 15,
						3 /*デフォルト値*/,
						eKeyIdentificationAccessModeTypes.ReadWrite);
				// Result is the only read-only property, and SetResourceProperty has no branch for
				// it, so an attempt to write it returns UnknownID.
				case PROPERTYID_RESULT:
					return UCPropertyDescription.CreateString(ID, PROPERTYID_RESULT,
						eKeyIdentificationAccessModeTypes.ReadOnly);
				case PROPERTYID_SOFTWARENAME:
					return UCPropertyDescription.CreateString(ID, PROPERTYID_SOFTWARENAME,
						eKeyIdentificationAccessModeTypes.ReadWrite);
				case PROPERTYID_SOFTWAREVERSION:
					return UCPropertyDescription.CreateString(ID, PROPERTYID_SOFTWAREVERSION,
						eKeyIdentificationAccessModeTypes.ReadWrite);
				default:
					return null;
			}
		}
		/// <summary>
		/// リソースのリソース情報を取得する。
		/// </summary>
		/// <param name="strCategory">リソースのカテゴリID</param>
		/// <returns>リソース情報の配列</returns>
		public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) {
			// strCategory is not consulted; every call returns the same five descriptors in this
			// order.
			return new List<IUCKeyIdentification>() {
				UCPropertyDescription.CreateString(PROPERTYID_CHECKMODE, PROPERTYID_CHECKMODE,
					eKeyIdentificationAccessModeTypes.ReadWrite),
				UCPropertyDescription.CreateIntMinmax(PROPERTYID_REPORTTYPE, PROPERTYID_REPORTTYPE, ""/*単位*/,
					1/*範囲*/, 0, 15,
					3 /*デフォルト値*/,
					eKeyIdentificationAccessModeTypes.ReadWrite),
				UCPropertyDescription.CreateString(PROPERTYID_RESULT, PROPERTYID_RESULT,
					eKeyIdentificationAccessModeTypes.ReadOnly),
				UCPropertyDescription.CreateString(PROPERTYID_SOFTWARENAME, PROPERTYID_SOFTWARENAME,
					eKeyIdentificationAccessModeTypes.ReadWrite),
				UCPropertyDescription.CreateString(PROPERTYID_SOFTWAREVERSION, PROPERTYID_SOFTWAREVERSION,
					eKeyIdentificationAccessModeTypes.ReadWrite)
			}.ToArray();
		}
		/// <summary>
		/// リソースID配列で指定した複数のリソースのリソース情報を取得する。
		/// </summary>
		/// <param name="IDs">リソース情報を取得するリソースIDの配列</param>
		/// <returns>リソース情報の配列</returns>
		public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs) {
			// Unknown IDs add a null entry instead of being skipped, so the output stays aligned
			// with IDs by index.
			List<IUCKeyIdentification> lstDescriptions = new List<IUCKeyIdentification>();
			foreach (string id in IDs) {
				lstDescriptions.Add(GetResourceDescription(id));
			}
			return lstDescriptions.ToArray();
		}
		/// <summary>
		/// リソースの可用性を調査する。
		/// </summary>
		/// <param name="ID">リソースID</param>
		/// <returns>結果</returns>
		public IUCResourceResult CheckResource(string ID) {
			// Comparison is exact and case-sensitive, so "checkmode" is reported as UnknownID.
			if (ID == PROPERTYID_CHECKMODE ||
				ID == PROPERTYID_REPORTTYPE ||
				ID == PROPERTYID_RESULT ||
				ID == PROPERTYID_SOFTWARENAME ||
				ID == PROPERTYID_SOFTWAREVERSION)
				return UCResourceResult.OK;
			else
				return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// リソースの可用性を調査する。
		/// </summary>
		/// <param name="IDs">IDの配列</param>
		/// <param name="results">IDの数だけ含む結果の配列</param>
		/// <returns>すべてのリソースが可用であればtrue、1つでも不可用であればfalse</returns>
		public bool CheckResources(string[] IDs, out IUCResourceResult[] results) {
			// Every ID is checked even after a failure, so results always has one entry per ID; an
			// empty IDs array yields an empty array and true.
			results = null;
			bool all_ok = true;
			List<IUCResourceResult> results_one =
				new List<IUCResourceResult>();
			foreach (string one_id in IDs) {
				IUCResourceResult one_result =
					this.CheckResource(one_id);
				if (one_result.ResourceResult != EResourceResult.OK) {
					all_ok = false;
				}
				results_one.Add(one_result);
			}
			results = results_one.ToArray();
			return all_ok;
		}
		/// <summary>
		/// リソースのアクションを実行する。
		/// </summary>
		/// <param name="resourceID">リソースID</param>
		/// <param name="inParameters">アクションのパラメータ</param>
		/// <param name="outParameters">アクションの出力</param>
		/// <returns>結果</returns>
		public IUCResourceResult ExecuteResourceAction(string resourceID,
			IUCKeyValueCollection inParameters,
			out IUCKeyValueCollection outParameters) {
			// No resource of this class defines an action, so every call reports UnknownID with no
			// output.
			outParameters = null;
			return UCResourceResult.UnknownID;
		}
		/// <summary>
		/// プロパティの値を取得する。
		/// </summary>
		/// <param name="IDs">イベントのリソースIDの配列</param>
		/// <param name="values">IDに対応する値の配列</param>
		/// <param name="results">IDに対応する結果の配列</param>
		/// <returns>すべての値が取得できたならばtrue。
		///	1つでも取得できないならばfalse。</returns>
		public bool GetResourceProperties(string[] IDs,
			out IUCKeyValue[] values,
			out IUCResourceResult[] results) {
			// values and results are filled index by index with IDs; an entry whose read failed
			// holds a null value next to its non-OK result.
			values = null;
			results = null;
			bool all_ok = true;
			List<IUCKeyValue> values_one = new List<IUCKeyValue>();
			List<IUCResourceResult> results_one =
				new List<IUCResourceResult>();
			foreach (string one_id in IDs) {
				IUCKeyValue one_value;
				IUCResourceResult one_result =
					this.GetResourceProperty(one_id, out one_value);
				if (one_result.ResourceResult != EResourceResult.OK) {
					all_ok = false;
				}
				values_one.Add(one_value);
				results_one.Add(one_result);
			}
			values = values_one.ToArray();
			results = results_one.ToArray();
			return all_ok;
		}
		/// <summary>
		/// プロパティの値を取得する。
		/// </summary>
		/// <param name="ID">プロパティのリソースID</param>
		/// <param name="value">リソースに対応するキーと値のコレクション</param>
		/// <returns>リソースの結果</returns>
		public IUCResourceResult GetResourceProperty(string ID,
			out IUCKeyValue value) {
			value = null;
			// The mode is sent as the enum member name, which is the form Enum.Parse in
			// SetResourceProperty reads back.
			if (ID == PROPERTYID_CHECKMODE) {
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IUCKeyValueString)value).Value = _mode.ToString();
				return UCResourceResult.OK;
			} else if (ID == PROPERTYID_REPORTTYPE) {
				value = DataFactory.CreateKeyValueInt();
				value.ID = ID;
				((IUCKeyValueInt)value).Value = (int)ReportType;
				return UCResourceResult.OK;
			} else if (ID == PROPERTYID_RESULT) {
				// 初期化中はアクセスできない
				if (!_systemCheckResultService.Initialized())
					return UCResourceResult.Unavailable;

				// 結果テーブルを取得
				SystemCheckReportData data = _systemCheckResultService.GetSystemCheckResult();
				if (data == null)
					return UCResourceResult.Unavailable;

				// データオブジェクトをXMLに変換してstringに格納
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;

				// シリアライザを取得して使用する
				System.Xml.Serialization.XmlSerializer serializer = SystemCheckReportData.Serializer;
				using (System.IO.StringWriter writer = new System.IO.StringWriter()) {
					try {
						// Xmlデータをstreamに格納
						serializer.Serialize(writer, data);
						((IUCKeyValueString)value).Value = writer.ToString();
					} catch (Exception) {
						// On a serialization failure the partly built key value is dropped, so the
						// caller receives null with Unavailable.
						value = null;
						return UCResourceResult.Unavailable;
					}
				}
				return UCResourceResult.OK;
			} else if (ID == PROPERTYID_SOFTWARENAME) {
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IUCKeyValueString)value).Value = _softwareName;
				return UCResourceResult.OK;
			} else if (ID == PROPERTYID_SOFTWAREVERSION) {
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IUCKeyValueString)value).Value = _softwareVersion;
				return UCResourceResult.OK;
			}
			// Any other ID, including an empty string, returns UnknownID with value left null.
			return UCResourceResult.UnknownID;
		}
		/// <summary>
		/// キー値コレクションで指定した複数のプロパティの値を設定する。
		/// </summary>
		/// <param name="values">値の配列</param>
		/// <param name="rollbackOnUnavailableProperties">
		/// 1つでも設定できない値があった場合、すでに設定した値をすべてロールバックするのであればtrue、
		/// ロールバックしないのであればfalse</param>
		/// <param name="results">Valuesの数だけ含む結果の配列。</param>
		/// <returns>すべての値が設定できたならばtrue。
		/// 1つでも設定できないならばfalse。</returns>
		public bool SetResourceProperties(IUCKeyValue[] values,
			bool rollbackOnUnavailableProperties,
			out IUCResourceResult[] results) {
			// Each value is applied independently as SetResourceProperty handles it, without
			// reading rollbackOnUnavailableProperties, so values set before a failing one stay
			// set.
			bool all_ok = true;
			List<IUCResourceResult> results_one =
				new List<IUCResourceResult>();
			foreach (IUCKeyValue one_value in values) {
				IUCResourceResult one_result =
					this.SetResourceProperty(one_value);
				if (one_result.ResourceResult != EResourceResult.OK) {
					all_ok = false;
				}
				results_one.Add(one_result);
			}
			results = results_one.ToArray();
			return all_ok;
		}
		/// <summary>
		/// プロパティの値を設定する。
		/// </summary>
		/// <param name="value">プロパティの値</param>
		/// <returns>プロパティの状態</returns>
		public IUCResourceResult SetResourceProperty(IUCKeyValue value) {
			// A value whose runtime type does not match the property returns InvalidType before
			// any field is changed.
			if (value.ID == PROPERTYID_CHECKMODE) {
				IUCKeyValueString itemValue =
					value as IUCKeyValueString;
				if (itemValue == null) {
					return UCResourceResult.InvalidType;
				}
				EnumSystemCheckMode settingValue =
					EnumSystemCheckMode.NoCheck;
				try {
					// Enum.Parse is case-sensitive and also accepts a numeric string; for example
					// "Check" yields EnumSystemCheckMode.Check, while an unrecognised name throws
					// and returns InvalidValue, leaving _mode unchanged.
					settingValue = (EnumSystemCheckMode)Enum.Parse(
						typeof(EnumSystemCheckMode), itemValue.Value);
				} catch (Exception) {
					return UCResourceResult.InvalidValue;
				}
				_mode = settingValue;
				return UCResourceResult.OK;
			} else if (value.ID == PROPERTYID_REPORTTYPE) {
				IUCKeyValueInt itemValue =
					value as IUCKeyValueInt;
				if (itemValue == null) {
					return UCResourceResult.InvalidType;
				}
				FlagSystemCheckReportType settingValue = 0;
				try {
					// The cast from int to the flags type does not check range, so an integer
					// outside the described 0 to 15 is stored as it is.
					settingValue = (FlagSystemCheckReportType)itemValue.Value;
				} catch (Exception) {
					return UCResourceResult.InvalidValue;
				}
				ReportType = settingValue;
				return UCResourceResult.OK;
			} else if (value.ID == PROPERTYID_SOFTWARENAME) {
				IUCKeyValueString itemValue =
					value as IUCKeyValueString;
				if (itemValue == null) {
					return UCResourceResult.InvalidType;
				}
				// The string is stored as given, and GetResourceProperty returns it unchanged.
				_softwareName = itemValue.Value;
				return UCResourceResult.OK;
			} else if (value.ID == PROPERTYID_SOFTWAREVERSION) {
				IUCKeyValueString itemValue =
					value as IUCKeyValueString;
				if (itemValue == null) {
					return UCResourceResult.InvalidType;
				}
				_softwareVersion = itemValue.Value;
				return UCResourceResult.OK;
			}
			return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// Read as an int under the ReportType ID and set from an int there; the constructor gives
		/// it an initial flag combination.
		/// </summary>
		public FlagSystemCheckReportType ReportType {
			get; set;
		}

		/// <summary>
		/// Shares _mode with the CheckMode property ID, so a change through either path shows in
		/// the other.
		/// </summary>
		public EnumSystemCheckMode CheckMode {
			get { return _mode; }
			set { _mode = value; }
		}

		string _softwareName;
		public string SoftwareName {
			get { return _softwareName; }
			set { _softwareName = value; }
		}

		string _softwareVersion;
		public string SoftwareVersion {
			get { return _softwareVersion; }
			set { _softwareVersion = value; }
		}

		/// <summary>
		/// The service is stored here and only consulted when Result is read; all other defaults
		/// are set so that every property can be read right after construction.
		/// </summary>
		public SystemCheckResources(ISystemCheckResultService service) {
			_systemCheckResultService = service;
			_mode = EnumSystemCheckMode.Check;
			ReportType = (FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck);
			_softwareName = string.Empty;
			_softwareVersion = string.Empty;
		}
	}
}
