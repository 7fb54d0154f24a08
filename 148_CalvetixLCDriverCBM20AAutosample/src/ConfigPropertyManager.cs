/*
 * Builds the property descriptions for an autosampler configuration and serves them to callers.
 * Model and UseRackChanger choose which resource sets the two load overrides feed to the base
 * class, and whether a rack needle stroke table is built. When the rack changer is on, four stack
 * tables are built as well. These built descriptions are cached in _descDictEx and two fields, and
 * the lookup overrides check that cache before falling back to the base. SetDefaultPropertyValue
 * writes the default tables into ConfigData. GetValue reads them back by reflection, laying the
 * stored strokes over a freshly built default table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CBM20A.CommonData;
using CData = Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	#region プロパティ一覧定義クラス
	public class ConfigPropertyManager: UCPropertiyManager<ConfigData>
	{
		/// <summary>
		/// Defaults to SIL30AC. It is read only by the load methods and SetDefaultPropertyValue, so
		/// a change takes effect on the next load.
		/// </summary>
		private CData.EnumSamplerType _model;
		private bool _rackChangerInstalled;
		/// <summary>
		/// Extension descriptions keyed by their ID. Only the two Create methods fill it, and it is
		/// cleared at the start of each complex-type load.
		/// </summary>
		private Dictionary<string, IUCKeyIdentification> _descDictEx;
		private IUCKeyIdentification _needleStrokeTableDesc;
		/// <summary>
		/// Four entries, where index 0 to 3 stands for stacks A to D. It stays null unless the rack
		/// changer is on and the model is one of the five handled models.
		/// </summary>
		private IUCKeyIdentification[] _stackNeedleStrokeTableDesc;
		
		public ConfigPropertyManager()
		{
			this._model = CData.EnumSamplerType.SIL30AC;
			this._rackChangerInstalled = false;
			this._descDictEx = new Dictionary<string,IUCKeyIdentification>();
		}
		/// <summary>
		/// Drops both table descriptions, but _descDictEx keeps its entries until the next
		/// complex-type load clears it.
		/// </summary>
		protected override void OnInitializeConfigData()
		{
			_needleStrokeTableDesc = null;
			_stackNeedleStrokeTableDesc = null;
		}
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager nameStrings = Resources.NamedStrings.ResourceManager;
			ResourceManager config = ValDat.SamplerConfig.ResourceManager;

			ResourceManager model = null;
			// Any model not listed, SIL30AC included, falls through to the SIL30AC resource set.
			switch (this._model)
			{
				case CData.EnumSamplerType.SIL30ACMP:
					model = ValDat.SIL30ACMP_Config.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL20A :
					model = ValDat.SIL20A_Config.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL20AC :
					model = ValDat.SIL20AC_Config.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL20AXR :
					model = ValDat.SIL20AXR_Config.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL20ACXR :
					model = ValDat.SIL20ACXR_Config.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL30AC:
				default:
					model = ValDat.SIL30AC_Config.ResourceManager;
					break;
			}
			// Named strings are loaded first, then the shared sampler config, then the
			// model-specific descriptions.
			base.LoadNamedStrings(nameStrings);
			base.LoadDescriptions(config);
			base.LoadDescriptions(model);
		}

		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			// ベース
			_descDictEx.Clear();

			_needleStrokeTableDesc = null;
			_stackNeedleStrokeTableDesc = null;
			ResourceManager model = null;
			// Only SIL30ACMP has its own complex-type set. Every other model, SIL20AC included via
			// default, uses the SIL30AC set.
			switch (this._model)
			{
				case CData.EnumSamplerType.SIL30ACMP:
					model = ValDat.SIL30ACMP_Config_Complex.ResourceManager;
					break;
				case CData.EnumSamplerType.SIL30AC:
				case CData.EnumSamplerType.SIL20A:
				case CData.EnumSamplerType.SIL20AXR:
				case CData.EnumSamplerType.SIL20ACXR:
				default:
					model = ValDat.SIL30AC_Config_Complex.ResourceManager;
					break;
			}
			// This fills _complexTypeDict, which both Create methods index, so it must run before
			// them.
			base.LoadComplexTypeDescriptions(model);

			// 拡張
			if (this._model == CData.EnumSamplerType.SIL30AC ||
				this._model == CData.EnumSamplerType.SIL20A ||
				this._model == CData.EnumSamplerType.SIL20AC ||
				this._model == CData.EnumSamplerType.SIL20AXR ||
				this._model == CData.EnumSamplerType.SIL20ACXR)
			{
				// SIL30ACMP and any unlisted model skip this, so the table fields stay null and
				// _descDictEx stays empty.
				CreateNeedleStrokeTable();
				if (_rackChangerInstalled)
				{
					CreateStackNeedleStrokeTable();
				}
			}
		}
		/// <summary>
		/// Precondition: the complex-type load must have run with the same model and rack changer
		/// setting. Otherwise the table fields are null and the CreateDefaultValue calls throw.
		/// </summary>
		public override void SetDefaultPropertyValue(ConfigData dst)
		{
			// ベース
			base.SetDefaultPropertyValue(dst);

			// 拡張
			if (this._model == CData.EnumSamplerType.SIL30AC ||
				this._model == CData.EnumSamplerType.SIL20A ||
				this._model == CData.EnumSamplerType.SIL20AC ||
				this._model == CData.EnumSamplerType.SIL20AXR ||
				this._model == CData.EnumSamplerType.SIL20ACXR)
			{
				// ニードルストローク
				this.SetNeedleStrokeTable(dst, (_needleStrokeTableDesc as IUCKeyIdentificationDefault).CreateDefaultValue());
				if (_rackChangerInstalled)
				{
					for (int i = 0; i < _stackNeedleStrokeTableDesc.Length; i++)
					{
						// Index i goes to stack A, B, C or D in the same order the array was
						// built.
						this.SetStackNeedleStrokeTable(dst, i, (_stackNeedleStrokeTableDesc[i] as IUCKeyIdentificationDefault).CreateDefaultValue());
					}
				}
			}
		}
		/// <summary>
		/// Empty or null IDs give null. The exact table ID gives the cached field, which may itself
		/// be null. The four stack IDs give the matching array entry. Anything else goes to the
		/// base.
		/// </summary>
		public override IUCKeyIdentification GetDescription(string id)
		{
			if (string.IsNullOrEmpty(id) == true)
			{
				return null;
			}

			if (id.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
			{
				return this._needleStrokeTableDesc;
			}

			string ntId = Properties.Resources.PropertyID_NeedleStrokeTable;
			// Same prefix order as in CreateStackNeedleStrokeTable, so position i here matches
			// _stackNeedleStrokeTableDesc[i].
			string[] id4Stack = new string[] {
				Properties.Resources.PropertyID_StackA_Prefix + ntId,
				Properties.Resources.PropertyID_StackB_Prefix + ntId,
				Properties.Resources.PropertyID_StackC_Prefix + ntId,
				Properties.Resources.PropertyID_StackD_Prefix + ntId
			};
			for (int i = 0; i < id4Stack.Length; i++)
			{
				if (id.Equals(id4Stack[i]) == true)
				{
					if (_stackNeedleStrokeTableDesc != null)
					{
						return this._stackNeedleStrokeTableDesc[i];
					}
					return null;
				}
			}

			return base.GetDescription(id);
		}
		/// <summary>
		/// Every cached extension description is appended after the base results whatever the
		/// category is. The extensions come out in dictionary enumeration order.
		/// </summary>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// ベースで非拡張プロパティを取得
			IUCKeyIdentification[] bases = base.GetDescriptions(category);

			// 拡張プロパティを取得
			IUCKeyIdentification[] exts = new IUCKeyIdentification[_descDictEx.Count];
			int extIndex = 0;
			foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
			{
				exts[extIndex] = pair.Value;
				extIndex++;
			}

			// データを結合して返す
			IUCKeyIdentification[] descs = new IUCKeyIdentification[bases.Length + exts.Length];
			bases.CopyTo(descs, 0);
			exts.CopyTo(descs, bases.Length);
			return descs;
		}

		/// <summary>
		/// The exact table ID goes to the rack-table reader. Any other cached ID that contains the
		/// table ID, which here means the prefixed stack IDs, goes to the stack reader. A null
		/// result is reported as Unavailable rather than passed on.
		/// </summary>
		public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
		{
			// 拡張プロパティにあるか
			if (_descDictEx.ContainsKey(ID) == true)
			{
				if (ID.Equals(Properties.Resources.PropertyID_NeedleStrokeTable))
				{
					value = GetNeedleStrokeTableValue(src, ID);
					return (value != null) ? UCResourceResult.OK : UCResourceResult.Unavailable;
				}
				else if (ID.Contains(Properties.Resources.PropertyID_NeedleStrokeTable))
				{
					value = GetStackNeedleStrokeTableValue(src, ID);
					return (value != null) ? UCResourceResult.OK : UCResourceResult.Unavailable;
				}
			}

			// ベースで取得
			return base.GetValue(src, ID, out value);
		}
		/// <summary>
		/// Cached extension IDs count as available even though the base never loaded them.
		/// </summary>
		public override IUCResourceResult CheckResource(string id)
		{
			if (_descDictEx.ContainsKey(id) == true)
			{
				return UCResourceResult.OK;
			}
			else
			{
				return base.CheckResource(id);
			}
		}

		/// <summary>
		/// Builds one row per possible rack code value, using the "_0" complex-type entries. For
		/// example, possible values {1, 2, 26} give three rows, each pairing its rack code with the
		/// default stroke looked up by suffix "_1", "_2" or "_1A".
		/// </summary>
		private void CreateNeedleStrokeTable()
		{
			// ラックニードルストロークテーブルは、参照している複合型を追加で参照する
			string refRackCode = Properties.Resources.PropertyID_RackCode + "_0";
			string refNeedleStroke = Properties.Resources.PropertyID_NeedleStroke + "_0";
			// The dictionary indexer throws KeyNotFoundException if the complex-type resource
			// lacks these keys.
			IUCKeyIdentification rackCodeDesc = _complexTypeDict[refRackCode];
			IUCKeyIdentification needleStrokeDesc = _complexTypeDict[refNeedleStroke];

			// ニードルストローク
			IUCKeyIdentification nsDesc = UCPropertyDescription.CreateCollection(
				Properties.Resources.PropertyID_NeedleStrokeData,
				Properties.Resources.PropertyID_NeedleStrokeData,
				new IUCKeyIdentification[] { rackCodeDesc, needleStrokeDesc },
				null, eKeyIdentificationAccessModeTypes.ReadWrite);

			// ニードルストロークテーブル
			IUCKeyIdentification[] rows = new IUCKeyIdentification[] { nsDesc };
			IUCKeyValueCollection defTable = UCProperties.CreateCollection();
			defTable.ID = Properties.Resources.PropertyID_NeedleStrokeTable;

			// デフォルト値
			IUCKeyIdentificationPossibleValuesInt vInt = rackCodeDesc as IUCKeyIdentificationPossibleValuesInt;
			IUCKeyIdentificationDefault defValInt = rackCodeDesc as IUCKeyIdentificationDefault;
			// The row count set here is the count GetNeedleStrokeTableValue later requires the
			// stored data to match.
			for (int i = 0; i < vInt.PossibleValues.Length; i++)
			{
				int pval = vInt.PossibleValues[i];
				// A fresh value is made each pass because rackCode is overwritten with pval and
				// then cloned into the row.
				IUCKeyValueInt rackCode = defValInt.CreateDefaultValue() as IUCKeyValueInt;
				rackCode.Value = pval;
				IUCKeyValue nsRow = CreateNeedleStrokeData(refNeedleStroke, rackCode);
				defTable.Add(nsRow);
			}

			IUCKeyIdentification ntDesc = UCPropertyDescription.CreateCollection(
				Properties.Resources.PropertyID_NeedleStrokeTable,
				Properties.Resources.PropertyName_NeedleStrokeTable,
				rows,
				defTable, eKeyIdentificationAccessModeTypes.ReadWrite);

			_needleStrokeTableDesc = ntDesc;

			// キャッシュ
			this._descDictEx[this._needleStrokeTableDesc.ID] = this._needleStrokeTableDesc;
		}
		/// <summary>
		/// Same construction as the rack table but from the "_1" complex-type entries. It produces
		/// four independent descriptions, each with its own default table.
		/// </summary>
		private void CreateStackNeedleStrokeTable()
		{
			// ラックニードルストロークテーブルは、参照している複合型を追加で参照する
			string refRackCode = Properties.Resources.PropertyID_RackCode + "_1";
			string refNeedleStroke = Properties.Resources.PropertyID_NeedleStroke + "_1";
			IUCKeyIdentification rackCodeDesc = _complexTypeDict[refRackCode];
			IUCKeyIdentification needleStrokeDesc = _complexTypeDict[refNeedleStroke];

			string ntId = Properties.Resources.PropertyID_NeedleStrokeTable;
			string[] id4Stack = new string[] {
				Properties.Resources.PropertyID_StackA_Prefix + ntId,
				Properties.Resources.PropertyID_StackB_Prefix + ntId,
				Properties.Resources.PropertyID_StackC_Prefix + ntId,
				Properties.Resources.PropertyID_StackD_Prefix + ntId
			};
			string ntName = Properties.Resources.PropertyName_NeedleStrokeTable;
			string[] name4Stack = new string[] {
				Properties.Resources.PropertyName_StackA_Prefix + ntName,
				Properties.Resources.PropertyName_StackB_Prefix + ntName,
				Properties.Resources.PropertyName_StackC_Prefix + ntName,
				Properties.Resources.PropertyName_StackD_Prefix + ntName
			};

			_stackNeedleStrokeTableDesc = new IUCKeyIdentification[id4Stack.Length];
			for (int i = 0; i < id4Stack.Length; i++)
			{
				// ニードルストローク
				IUCKeyIdentification nsDesc2 = UCPropertyDescription.CreateCollection(
					Properties.Resources.PropertyID_NeedleStrokeData,
					Properties.Resources.PropertyName_NeedleStrokeData,
					new IUCKeyIdentification[] { rackCodeDesc, needleStrokeDesc },
					null, eKeyIdentificationAccessModeTypes.ReadWrite);
				IUCKeyIdentification[] rows2 = new IUCKeyIdentification[] { nsDesc2 };

				// ニードルストロークテーブル
				IUCKeyValueCollection defTable2 = UCProperties.CreateCollection();
				// Every stack's default collection carries the plain table ID; only the
				// description gets the stack-prefixed ID.
				defTable2.ID = Properties.Resources.PropertyID_NeedleStrokeTable;
				// デフォルト値
				IUCKeyIdentificationPossibleValuesInt vInt2 = rackCodeDesc as IUCKeyIdentificationPossibleValuesInt;
				IUCKeyIdentificationDefault defValInt2 = rackCodeDesc as IUCKeyIdentificationDefault;
				for (int j = 0; j < vInt2.PossibleValues.Length; j++)
				{
					int pval = vInt2.PossibleValues[j];
					IUCKeyValueInt rackCode = defValInt2.CreateDefaultValue() as IUCKeyValueInt;
					rackCode.Value = pval;
					IUCKeyValue nsRow = CreateNeedleStrokeData(refNeedleStroke, rackCode);
					defTable2.Add(nsRow);
				}
				IUCKeyIdentification ntDesc2 = UCPropertyDescription.CreateCollection(
					id4Stack[i],
					name4Stack[i],
					rows2,
					defTable2, eKeyIdentificationAccessModeTypes.ReadWrite);

				_stackNeedleStrokeTableDesc[i] = ntDesc2;

				// キャッシュ
				this._descDictEx[this._stackNeedleStrokeTableDesc[i].ID] = this._stackNeedleStrokeTableDesc[i];
			}
		}

		/// <summary>
		/// Builds one row as a collection of the rack code and its default needle stroke. The rack
		/// code is cloned so that each row holds its own copy of the value the caller keeps
		/// changing.
		/// </summary>
		private IUCKeyValue CreateNeedleStrokeData(string key, IUCKeyValueInt rackCode)
		{
			IUCKeyValueCollection entry = UCProperties.CreateCollection();
			entry.ID = Properties.Resources.PropertyID_NeedleStrokeData;
			IUCKeyValue deepCopyRackCode = ((System.ICloneable)rackCode).Clone() as IUCKeyValue;
			// ラックコード（文字列）とペアになるニードルストローク項目を取得
			string refKey = key + "_" + rackCode.Value.ToString("X");
			IUCKeyValue needleStroke = (_complexTypeDict[refKey] as IUCKeyIdentificationDefault).CreateDefaultValue();
			entry.Add(deepCopyRackCode);
			entry.Add(needleStroke);
			return entry;
		}
		/// <summary>
		/// Expects each row to hold the rack code at entry 0 and the stroke at entry 1, as
		/// CreateNeedleStrokeData builds them. The whole list is replaced rather than merged.
		/// </summary>
		private void SetNeedleStrokeTable(ConfigData dst, IUCKeyValue kvTable)
		{
			// ニードルストロークテーブル
			IUCKeyValueCollection table = kvTable as IUCKeyValueCollection;
			List<CommonData.NeedleStrokeRackData.RackNeedleStroke> lstData = new List<CommonData.NeedleStrokeRackData.RackNeedleStroke>();

			foreach (IUCKeyValue pack in table.Entries)
			{
				IUCKeyValueCollection data = pack as IUCKeyValueCollection;
				int rackCode = (data.Entries[0] as IUCKeyValueInt).Value;
				int needleStroke = (data.Entries[1] as IUCKeyValueInt).Value;

				CommonData.NeedleStrokeRackData.RackNeedleStroke set = new CommonData.NeedleStrokeRackData.RackNeedleStroke();
				set.RackCode = rackCode;
				set.NeedleStroke = needleStroke;
				lstData.Add(set);
			}

			dst.NeedleStrokeTable.NeedleStrokeData = lstData;
		}
		private void SetStackNeedleStrokeTable(ConfigData dst, int index, IUCKeyValue kvTable)
		{
			// ニードルストロークテーブル
			IUCKeyValueCollection table = kvTable as IUCKeyValueCollection;
			List<CommonData.NeedleStrokeStackData.StackNeedleStroke> lstData = new List<CommonData.NeedleStrokeStackData.StackNeedleStroke>();

			foreach (IUCKeyValue pack in table.Entries)
			{
				IUCKeyValueCollection data = pack as IUCKeyValueCollection;
				int rackCode = (data.Entries[0] as IUCKeyValueInt).Value;
				int needleStroke = (data.Entries[1] as IUCKeyValueInt).Value;

				CommonData.NeedleStrokeStackData.StackNeedleStroke set = new CommonData.NeedleStrokeStackData.StackNeedleStroke();
				set.RackCode = rackCode;
				set.NeedleStroke = needleStroke;
				lstData.Add(set);
			}

			// An index outside 0 to 3 builds the list but stores it nowhere.
			switch (index)
			{
				case 0:
					dst.StackA_NeedleStrokeTable.NeedleStrokeData = lstData;
					break;
				case 1:
					dst.StackB_NeedleStrokeTable.NeedleStrokeData = lstData;
					break;
				case 2:
					dst.StackC_NeedleStrokeTable.NeedleStrokeData = lstData;
					break;
				case 3:
					dst.StackD_NeedleStrokeTable.NeedleStrokeData = lstData;
					break;
			}
		}
		
		/// <summary>
		/// Starts from a fresh default table and finds the ConfigData property whose name equals
		/// id. Stored strokes are copied in only when the stored count equals the row count,
		/// position by position, and only where the rack codes agree. For example, stored
		/// [(1,50),(3,70)] over default rows with codes [1,2] gives row 0 a stroke of 50, while row
		/// 1 keeps its default because 3 is not 2.
		/// </summary>
		private IUCKeyValue GetNeedleStrokeTableValue(ConfigData src, string id)
		{
			IUCKeyIdentificationDefault iDesc = _descDictEx[id] as IUCKeyIdentificationDefault;
			if (iDesc == null)
			{
				return null;
			}
			IUCKeyValueCollection kvDefault = iDesc.CreateDefaultValue() as IUCKeyValueCollection;

			CommonData.NeedleStrokeRackData srcNeedleTable = null;

			// If no property has this exact name, or it holds another type, the unchanged default
			// table is returned.
			PropertyInfo srcPi = src.GetType().GetProperty(id);
			if (srcPi != null)
			{
				srcNeedleTable = srcPi.GetValue(src, null) as CommonData.NeedleStrokeRackData;
			}

			if (srcNeedleTable != null && srcNeedleTable.NeedleStrokeData != null && srcNeedleTable.NeedleStrokeData.Count == kvDefault.Entries.Length)
			{
				int cnt = srcNeedleTable.NeedleStrokeData.Count;
				for (int i = 0; i < cnt; i++)
				{
					IUCKeyValueCollection pack = kvDefault.Entries[i] as IUCKeyValueCollection;
					CommonData.NeedleStrokeRackData.RackNeedleStroke srcNeedle = srcNeedleTable.NeedleStrokeData[i];
					if (srcNeedle.RackCode == (pack.Entries[0] as IUCKeyValueInt).Value)
					{
						(pack.Entries[1] as IUCKeyValueInt).Value = srcNeedle.NeedleStroke;
					}
				}
			}

			return kvDefault;
		}
		/// <summary>
		/// Same overlay rule as GetNeedleStrokeTableValue, but the property looked up is named by
		/// the stack-prefixed ID.
		/// </summary>
		private IUCKeyValue GetStackNeedleStrokeTableValue(ConfigData src, string id)
		{
			IUCKeyIdentificationDefault iDesc = _descDictEx[id] as IUCKeyIdentificationDefault;
			if (iDesc == null)
			{
				return null;
			}
			IUCKeyValueCollection kvDefault = iDesc.CreateDefaultValue() as IUCKeyValueCollection;

			CommonData.NeedleStrokeStackData srcNeedleTable = null;

			PropertyInfo srcPi = src.GetType().GetProperty(id);
			if (srcPi != null)
			{
				srcNeedleTable = srcPi.GetValue(src, null) as CommonData.NeedleStrokeStackData;
			}

			if (srcNeedleTable != null && srcNeedleTable.NeedleStrokeData != null && srcNeedleTable.NeedleStrokeData.Count == kvDefault.Entries.Length)
			{
				int cnt = srcNeedleTable.NeedleStrokeData.Count;
				for (int i = 0; i < cnt; i++)
				{
					IUCKeyValueCollection pack = kvDefault.Entries[i] as IUCKeyValueCollection;
					CommonData.NeedleStrokeStackData.StackNeedleStroke srcNeedle = srcNeedleTable.NeedleStrokeData[i];
					if (srcNeedle.RackCode == (pack.Entries[0] as IUCKeyValueInt).Value)
					{
						(pack.Entries[1] as IUCKeyValueInt).Value = srcNeedle.NeedleStroke;
					}
				}
			}

			return kvDefault;
		}

		#region ConfigPropertyManager Properties
		/// <summary>
		/// Setting this does not reload anything; the descriptions change only when the load
		/// methods next run.
		/// </summary>
		public CData.EnumSamplerType Model
		{
			get { return this._model; }
			set { this._model = value; }
		}
		/// <summary>
		/// Like Model, this is read only at load time and in SetDefaultPropertyValue, so it should
		/// match the setting used for the last load.
		/// </summary>
		public bool UseRackChanger
		{
			get { return this._rackChangerInstalled; }
			set { this._rackChangerInstalled = value; }
		}
		#endregion
	}
	#endregion
}
