/*
 * Supplies names, descriptions, defaults and values for the controller's configuration properties,
 * choosing resources by the selected model and pressure unit. Simple-type descriptions come from a
 * model-specific resource and complex-type ones from a shared resource. After each complex load,
 * the two Pmax descriptions for the current unit are taken from the base complex dictionary and
 * kept in _descDictEx. Lookups, value reads, resource checks, listings and default fills consult
 * _descDictEx as well as the base tables. Model and PressureUnitType must be set before
 * LoadPropertyDescription; changing the unit after a load rebuilds only the Pmax entries.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System.Collections.Generic;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
	/// <summary>
	/// Configデータ入出力を管理するクラス
	/// </summary>
	public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
	{
		/// <summary>
		/// 機種種別
		/// </summary>
		EnumSysconType _model = EnumSysconType.CBM20A;

		/// <summary>
		/// Selects which unit-specific Pmax descriptions CreatePressureDesc picks.
		/// </summary>
		private EnumPressureUnitType _pressureUnitType = EnumPressureUnitType.Unit_MPa;

		/// <summary>
		/// "_complexTypeDict" of "RCPropertyManager_Base" is not suit, if the units are dynamically changed
		/// </summary>
		private Dictionary<string, IUCKeyIdentification> _descDictEx =
			new Dictionary<string, IUCKeyIdentification>();

		/// <summary>
		/// The Pmax and Pmax-auto descriptions chosen for the current unit; they are null between
		/// the clear in LoadPropertyDescriptionComplexType and the CreatePressureDesc call that
		/// follows it.
		/// </summary>
		private IUCKeyIdentification _systemPMaxValueDesc;
		private IUCKeyIdentification _systemPMaxAultValueDesc;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigPropertyManager()
		{
		}

		/// <summary>
		/// 対象機種の名称と説明の単純型情報を読み込む。
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager commonStringsMgr
				= Calvetix.BELRARO.CBM20A.SystemController.Resources.NamedStrings.ResourceManager;

			ResourceManager materialManager;
			// The model selects the description resource, and any unlisted model falls back to the
			// CBM20A resource; the name strings are common to all models.
			switch (_model)
			{
				case EnumSysconType.CBM20A:
					materialManager = ValDat.CBM20A_Config.ResourceManager;
					break;

				case EnumSysconType.CBM20Alite:
					materialManager = ValDat.CBM20Alite_Config.ResourceManager;
					break;

				default:
					materialManager = ValDat.CBM20A_Config.ResourceManager;
					break;

			}

			// 名称リソース読み込み
			LoadNamedStrings(commonStringsMgr);

			// 説明リソース読み込み
			this.LoadDescriptions(materialManager);
		}

		/// <summary>
		/// 対象機種の名称と説明の複合型情報を読み込む。
		/// </summary>
		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			// Cleared on every full reload, so afterwards the dictionary holds only the entries
			// CreatePressureDesc adds for the current unit.
			_descDictEx.Clear();
			_systemPMaxValueDesc = null;
			_systemPMaxAultValueDesc = null;

			ResourceManager cmpxMaterial;
			cmpxMaterial = ValDat.SysconConfig_Complex.ResourceManager;
		
			LoadComplexTypeDescriptions(cmpxMaterial);

			CreatePressureDesc();
		}
	
		/// <summary>
		/// コンフィグコンポーネントの既定値を設定する。
		/// </summary>
		/// <param name="dst">既定値セット先</param>
		public override void SetDefaultPropertyValue(ConfigData dst)
		{
			base.SetDefaultPropertyValue(dst);

			// After the base defaults, each entry in _descDictEx applies its own default, so the
			// Pmax values get defaults for the current unit.
			foreach (var ie in _descDictEx.Values)
			{
				SetDefaultPropertySimpleType(ie, dst);
			}
		}

		/// <summary>
		/// 指定された名称が示すプロパティの説明を取得する。
		/// </summary>
		/// <param name="id">プロパティ名称</param>
		/// <returns>プロパティ情報</returns>
		public override IUCKeyIdentification GetDescription(string id)
		{
			// A null or empty id gives null; otherwise _descDictEx takes precedence over the base
			// lookup for the same id.
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}

			IUCKeyIdentification info;
			if (_descDictEx.TryGetValue(id, out info))
			{
				return info;
			}

			return base.GetDescription(id);
		}

		/// <summary>
		/// 指定された属性に合致するプロパティ情報の一覧を取得する。
		/// </summary>
		/// <param name="category">カテゴリー名称</param>
		/// <returns>プロパティ情報の一覧</returns>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// The extra Pmax descriptions are appended after the base ones whatever category is
			// asked for; for example, two base entries plus two extras give an array of four.
			IUCKeyIdentification[] baseInfos = base.GetDescriptions(category);
			IUCKeyIdentification[] newInfos = new IUCKeyIdentification[_descDictEx.Count];

			int index = 0;
			foreach (var pair in _descDictEx)
			{
				newInfos[index] = pair.Value;
				++index;
			}

			// merge
			IUCKeyIdentification[] materieal = new IUCKeyIdentification[baseInfos.Length + newInfos.Length];
			baseInfos.CopyTo(materieal, 0);
			newInfos.CopyTo(materieal, baseInfos.Length);

			return materieal;
		}

		public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
		{
			// For Pmax ids, the value is read through the stored description passed to the base
			// overload; other ids go to the base lookup by id.
			if (_descDictEx.ContainsKey(ID))
			{
				return base.GetValue(_descDictEx[ID], src, out value);
			}

			return base.GetValue(src, ID, out value);
		}

		public override IUCResourceResult CheckResource(string id)
		{
			// Pmax ids are reported OK without asking the base.
			if (_descDictEx.ContainsKey(id))
			{
				return RCResourceResult.OK;
			}

			return base.CheckResource(id);
		}

		#region properties...

		public EnumSysconType Model
		{
			get { return _model; }

			// Setting the model does not reload descriptions; the caller must call
			// LoadPropertyDescription afterwards, as ConfigIF does.
			set { _model = value; }
		}

		public EnumPressureUnitType PressureUnitType
		{
			get { return _pressureUnitType; }
			set
			{
				// Only a real change acts; before descriptions are loaded, the new unit is just
				// stored and takes effect at the next complex load.
				if (_pressureUnitType != value)
				{
					_pressureUnitType = value;

					if (this.DescriptionLoaded)
					{
						CreatePressureDesc();
					}
				}
			}
		}


		#endregion

		private void CreatePressureDesc()
		{
			// Keys are the resource id, an underscore and the unit's enum integer; a unit whose
			// value is 2 looks up the SPMax id followed by "_2", and that key must exist in
			// _complexTypeDict.
			string newPmaxID = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.PropertyID_SPMax  + "_" + ((int)_pressureUnitType).ToString();
			string newPmaxAutoID = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.PropertyID_SPMaxAuto  + "_" + ((int)_pressureUnitType).ToString();

			_systemPMaxValueDesc = this._complexTypeDict[newPmaxID];
			_systemPMaxAultValueDesc = this._complexTypeDict[newPmaxAutoID];

			// add desc
			_descDictEx[_systemPMaxValueDesc.ID] = _systemPMaxValueDesc;
			// Entries are stored under each description's own ID, which the lookup methods above
			// search by.
			_descDictEx[_systemPMaxAultValueDesc.ID] = _systemPMaxAultValueDesc;

		}
	}
}
