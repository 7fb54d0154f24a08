/*
 * Exposes the AutoPurge feature of the control's CbmConnection as named resources: the commands
 * DoAutoPurge and CancelAutoPurge, and the properties RunState, Status, Method and Debug. The
 * description methods build metadata for each ID, and CheckResource only confirms that an ID is
 * known. The get, set and execute methods act on _control.CbmConnection.AutoPurge. The purge
 * method is held locally in _methodData, is set from XML through the Method property, and is
 * handed to the connection only when DoAutoPurge runs, so Method (or Debug=1) must be set first.
 * Each batch method loops over its single-ID version and returns false if any item is not OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
	/// <summary>
	/// AutoPurge のRapidControlリソース一覧
	/// </summary>
	class AutoPurgeResources : IUCResourceDescriptions, IUCResources
	{
		// コントロール
		private ControlIF _control;

		// メソッド情報
		AutoPurgeMethodData _methodData;

		// デバッグ用
		private int _debug;

		#region IUCResourceDescriptions メンバ

		/// <summary>
		/// リソース記述の取得
		/// </summary>
		/// <param name="ID">識別ID</param>
		/// <returns>リソース記述</returns>
		public IUCKeyIdentification GetResourceDescription(string ID)
		{
			// IDs not listed fall through to null rather than an error result, so this set of IDs
			// has to be kept in step with CheckResource, the category overload and the get, set
			// and execute branches.
			switch( ID )
			{
				case "DoAutoPurge":
					// Takes no parameters, because the run uses the method already stored in this
					// object.
					return RCPropertyDescription.CreateCommand(ID, "DoAutoPurge");
				case "CancelAutoPurge":
					{
						// The -3 and 7 given here match the range check on the Line argument in
						// ExecuteResourceAction, so a change to either must be made in both
						// places.
						List<IUCKeyIdentification> inParameters = new List<IUCKeyIdentification>();
						inParameters.Add(RCPropertyDescription.CreateIntMinmax("Line", "Line", "", 1, -3, 7, 0,
							eKeyIdentificationAccessModeTypes.ReadWrite));

						return RCPropertyDescription.CreateExecutable(ID, "CancelAutoPurge",
							DataFactory.CreateKeyIdentificationCollection("InParameters", "InParameters", inParameters),
							null);
					}
				case "RunState":
					// Read-only; the value is the text of AutoPurge.State.
					return RCPropertyDescription.CreateString(ID, "RunState", eKeyIdentificationAccessModeTypes.ReadOnly);
				case "Status":
					return RCPropertyDescription.CreateString(ID, "Status", eKeyIdentificationAccessModeTypes.ReadOnly);
				case "Method":
					// Read-write; the value is AutoPurgeMethodData serialized as XML text.
					return RCPropertyDescription.CreateString(ID, "Method", eKeyIdentificationAccessModeTypes.ReadWrite);
				case "Debug":
					// Writing 1 to 4 to Debug also triggers a test action in SetResourceProperty.
					return RCPropertyDescription.CreateIntMinmax(ID, "Debug", "", 1, 0, 65535, 0,
						eKeyIdentificationAccessModeTypes.ReadWrite);

			}
			return null;
		}

		/// <summary>
		/// リソース記述の取得
		/// </summary>
		/// <param name="strCategory">カテゴリー文字列</param>
		/// <returns>リソース記述配列</returns>
		public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// strCategory is not consulted, so all six descriptions are returned for any category.
			List<IUCKeyIdentification> descriptions = new List<IUCKeyIdentification>();

			descriptions.Add(RCPropertyDescription.CreateCommand("DoAutoPurge", "DoAutoPurge"));

			{
				// Built the same way as the CancelAutoPurge case in GetResourceDescription, so the
				// two must be changed together.
				List<IUCKeyIdentification> inParameters = new List<IUCKeyIdentification>();
				inParameters.Add(RCPropertyDescription.CreateIntMinmax("Line", "Line", "", 1, -3, 7, 0,
					eKeyIdentificationAccessModeTypes.ReadWrite));

				descriptions.Add(RCPropertyDescription.CreateExecutable("CancelAutoPurge", "CancelAutoPurge",
					DataFactory.CreateKeyIdentificationCollection("InParameters", "InParameters", inParameters),
					null));
			}

			descriptions.Add(RCPropertyDescription.CreateString("RunState", "RunState", eKeyIdentificationAccessModeTypes.ReadOnly));
			descriptions.Add(RCPropertyDescription.CreateString("Status", "Status", eKeyIdentificationAccessModeTypes.ReadOnly));
			descriptions.Add(RCPropertyDescription.CreateString("Method", "Method", eKeyIdentificationAccessModeTypes.ReadWrite));
			descriptions.Add(RCPropertyDescription.CreateIntMinmax("Debug", "Debug", "", 1, 0, 65535, 0,
				 eKeyIdentificationAccessModeTypes.ReadWrite));

			return descriptions.ToArray();
		}

		/// <summary>
		/// 複数のリソース記述の取得
		/// </summary>
		/// <param name="IDs">識別IDの配列</param>
		/// <returns>リソース記述配列</returns>
		public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<IUCKeyIdentification> descriptions = new List<IUCKeyIdentification>();

			// An unknown ID adds a null entry, so the array keeps the same length and order as
			// IDs.
			foreach( string ID in IDs )
			{
				descriptions.Add(GetResourceDescription(ID));
			}

			return descriptions.ToArray();
		}

		#endregion

		#region IUCResources メンバ
		/// <summary>
		/// リソースID のリソースの存在確認を行なう
		/// リソースの属性情報を照会して利用可能かどうかを確かめるだけで、実際にリソースを操作するわけではない
		/// </summary>
		public IUCResourceResult CheckResource(string ID)
		{
			// Only the ID is checked, not the connection, so an ID that is OK here can still
			// return Unavailable when it is used.
			switch( ID )
			{
				case "DoAutoPurge":
				case "CancelAutoPurge":
				case "RunState":
				case "Status":
				case "Method":
				case "Debug":
					return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// リソースID のリソースの存在確認を行なう
		/// リソースの属性情報を照会して利用可能かどうかを確かめるだけで、実際にリソースを操作するわけではない
		/// </summary>
		/// <param name="IDs">リソースIDの配列</param>
		/// <param name="results">結果の配列</param>
		/// <returns>成功かどうかを返す</returns>
		public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
		{
			results = null;
			bool bResult = true;

			List<IUCResourceResult> enumResults = new List<IUCResourceResult>();

			// Gives one result per ID in the same order, and keeps checking the rest after a
			// failure.
			foreach( string ID in IDs )
			{
				IUCResourceResult result =	CheckResource(ID);
				if( result.ResourceResult != EResourceResult.OK )
					bResult = false;

				enumResults.Add(result);
			}

			results = enumResults.ToArray();

			return bResult;
		}

		/// <summary>
		/// リソースを指定のIDのアクションを実行する
		/// </summary>
		/// <param name="resourceID">識別ID</param>
		/// <param name="inParameters">InParameters(Collection,Commandにのみ)</param>
		/// <param name="outParameters">OutParameters(Collectionのみ)</param>
		/// <returns>Parametersが不要な場合でnullを渡しても構わない</returns>
		public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
		{
			outParameters = null;

			// The connection and the stored method must both exist. The method is pushed to
			// AutoPurge.Method just before DoAutoPurge(true), so each run uses the latest Method
			// write, and a false return becomes AccessDenied.
			if( resourceID == "DoAutoPurge" )
			{
				if( _control.CbmConnection == null )
					return RCResourceResult.Unavailable;
				
				if( _methodData == null )
					return RCResourceResult.Unavailable;

				_control.CbmConnection.AutoPurge.Method = _methodData;
				if( false == _control.CbmConnection.AutoPurge.DoAutoPurge(true) )
					return RCResourceResult.AccessDenied;

				return RCResourceResult.OK;
			}

			if( resourceID == "CancelAutoPurge" )
			{
				if( _control.CbmConnection == null )
					return RCResourceResult.Unavailable;

				// パラメータチェック
				if( inParameters == null || inParameters.Entries == null || inParameters.Entries.Length < 1 )
					return RCResourceResult.InvalidArgument;

				// Only the first entry is read, by position rather than by ID, and it must be an
				// int value; any later entries are ignored.
				IUCKeyValueInt arg = inParameters.Entries[0] as IUCKeyValueInt;

				// 範囲外はエラー
				if( arg == null || arg.Value < -3 || arg.Value > 7 )
					return RCResourceResult.InvalidArgument;

				// The result is OK once the argument passes its checks, because nothing returned
				// by CancelAutoPurge is inspected.
				_control.CbmConnection.AutoPurge.CancelAutoPurge(arg.Value);

				return RCResourceResult.OK;
			}

			// Property IDs such as RunState are not actions, so they end here with UnknownID.
			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// 複数のリソースID のリソースのプロパティを取得する
		/// </summary>
		/// <param name="IDs">リソース識別ID配列</param>
		/// <param name="values">グループ化されたIRCKeyValueオブジェクト群</param>
		/// <param name="results">IDsの各リソースをGetResourceProperty()した結果の配列</param>
		/// <returns>成功した場合にtrue,失敗した場合にfalseを返す。</returns>
		public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
		{
			values = null;
			results = null;

			bool b = true;

			List<IUCKeyValue> items = new List<IUCKeyValue>();
			List<IUCResourceResult> rss = new List<IUCResourceResult>();

			// The values and results arrays stay aligned, and a failed ID contributes a null
			// value.
			foreach( string ID in IDs )
			{
				IUCKeyValue value;
				IUCResourceResult result = GetResourceProperty(ID, out value);

				if( result.ResourceResult != EResourceResult.OK )
					b = false;

				items.Add(value);
				rss.Add(result);
			}

			values = items.ToArray();
			results = rss.ToArray();

			return b;
		}

		/// <summary>
		/// リソースID のリソースのプロパティを取得する
		/// </summary>
		public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
		{
			// value stays null unless the result is OK.
			value = null;

			if( ID == "RunState" )
			{
				if( _control.CbmConnection == null )
					return RCResourceResult.Unavailable;

				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IUCKeyValueString)value).Value = _control.CbmConnection.AutoPurge.State.ToString();

				return RCResourceResult.OK;
			}

			if( ID == "Status" )
			{
				if( _control.CbmConnection == null )
					return RCResourceResult.Unavailable;

				// A connection that has no status yet is reported as Unavailable instead of as
				// empty text.
				AutoPurgeStatusData statusData = _control.CbmConnection.AutoPurge.Status;
				if( statusData == null )
					return RCResourceResult.Unavailable;

				value = DataFactory.CreateKeyValueString();
				value.ID = ID;

				// Uses the type's shared serializer; any serialization exception clears value and
				// becomes Unavailable.
				XmlSerializer serializer = AutoPurgeStatusData.Serializer;
				using( StringWriter w = new StringWriter() )
				{
					try
					{
						serializer.Serialize(w, statusData);
						((IUCKeyValueString)value).Value = w.ToString();
					}
					catch( Exception )
					{
						value = null;
						return RCResourceResult.Unavailable;
					}
				}

				return RCResourceResult.OK;
			}

			if( ID == "Method" )
			{
				if( _control.CbmConnection == null )
					return RCResourceResult.Unavailable;

				// Returns the locally stored method, not the connection's AutoPurge.Method, but
				// still requires the connection to exist.
				if( _methodData == null )
					return RCResourceResult.Unavailable;

				value = DataFactory.CreateKeyValueString();
				value.ID = ID;

				XmlSerializer serializer = AutoPurgeMethodData.Serializer;
				using( StringWriter w = new StringWriter() )
				{
					try
					{
						serializer.Serialize(w, _methodData);
						((IUCKeyValueString)value).Value = w.ToString();
					}
					catch( Exception )
					{
						value = null;
						return RCResourceResult.Unavailable;
					}
				}

				return RCResourceResult.OK;
			}

			if( ID == "Debug" )
			{
				// Needs no connection and returns the last value written to Debug.
				value = DataFactory.CreateKeyValueInt();
				value.ID = ID;
				((IUCKeyValueInt)value).Value = _debug;

				return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// 複数のリソースID のリソースのプロパティを設定する
		/// </summary>
		/// <param name="values">グループ化されたIRCKeyValueオブジェクト群</param>
		/// <param name="rollbackOnUnavailableProperties">一つでも失敗したときは、前の状態に復帰させるかどうか</param>
		/// <param name="results">valuesの各リソースをSetResourceProperty()した結果の配列</param>
		/// <returns>成功した場合にtrue,失敗した場合にfalseを返す</returns>
		public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
		{
			// rollbackOnUnavailableProperties is not used, so items applied before a failing one
			// stay applied.
			bool b =true;

			List<IUCResourceResult> rss = new List<IUCResourceResult>();

			foreach( IUCKeyValue value in values )
			{
				IUCResourceResult result =	SetResourceProperty(value);
				if( result.ResourceResult != EResourceResult.OK )
					b = false;

				rss.Add(result);
			}

			results = rss.ToArray();

			return b;
		}

		/// <summary>
		/// リソースID のリソースのプロパティを設定する
		/// </summary>
		/// <param name="value">設定項目</param>
		/// <returns>設定結果</returns>
		public IUCResourceResult SetResourceProperty(IUCKeyValue value)
		{
			if( value.ID == "Method" )
			{
				IUCKeyValueString valueString = value as IUCKeyValueString;

				// A non-string value or empty text is rejected as InvalidType before any parsing.
				if( valueString == null || string.IsNullOrEmpty(valueString.Value) )
					return RCResourceResult.InvalidType;

				// Method情報の取り出し
				AutoPurgeMethodData method = null;
				using( StringReader reader = new StringReader(valueString.Value) )
				{
					XmlSerializer serializer = AutoPurgeMethodData.Serializer;
					try
					{
						// DTD processing is prohibited and no resolver is set, so XML that
						// contains a DOCTYPE throws and is returned as InvalidValue.
						XmlReaderSettings settings = new XmlReaderSettings();
						settings.DtdProcessing = DtdProcessing.Prohibit;
						settings.XmlResolver = null;
						using( XmlReader xmlReader = XmlReader.Create(reader, settings) )
						{
							method = (AutoPurgeMethodData)serializer.Deserialize(xmlReader);
						}
					}
					catch( Exception )
					{
						return RCResourceResult.InvalidValue;
					}
				}

				// A null result is rejected too, so this branch never clears _methodData.
				if( method == null )
					return RCResourceResult.InvalidValue;

				// Replaces the stored method only; the connection receives it at the next
				// DoAutoPurge.
				_methodData = method;
				return RCResourceResult.OK;
			}

			if( value.ID == "Debug" )
			{
				IUCKeyValueInt valueInt = value as IUCKeyValueInt;
				if( valueInt == null )
					return RCResourceResult.InvalidType;

				// The value is stored before the switch, so any integer is kept and read back, and
				// only 1 to 4 trigger an action.
				_debug = valueInt.Value;

				switch( _debug )
				{
					case 1:
						{
							AutoPurgeMethodData data = new AutoPurgeMethodData();
							data.PurgeLine[0] = 1;
							data.PurgeLine[1] = 2;
							data.PurgeTime[0] = 1;
							data.PurgeTime[1] = 1;
							_methodData = data;
						}
						break;
					case 2:
						// Cases 2 to 4 call the connection directly and skip the checks and result
						// mapping done in ExecuteResourceAction; the setter still returns OK.
						_control.CbmConnection.AutoPurge.Method = _methodData;
						_control.CbmConnection.AutoPurge.DoAutoPurge(true);
						break;
					case 3:
						// Cases 3 and 4 cancel with the fixed line values 0 and 1.
						_control.CbmConnection.AutoPurge.CancelAutoPurge(0);
						break;
					case 4:
						_control.CbmConnection.AutoPurge.CancelAutoPurge(1);
						break;
				}

				return RCResourceResult.OK;
			}

			// Read-only properties and commands such as RunState or DoAutoPurge are not settable,
			// so they return UnknownID.
			return RCResourceResult.UnknownID;
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AutoPurgeResources(ControlIF control)
		{
			_control = control;

			// Starts with no method, so DoAutoPurge and reading Method return Unavailable until
			// Method or Debug=1 is written.
			_methodData = null;
		}
	}
}
