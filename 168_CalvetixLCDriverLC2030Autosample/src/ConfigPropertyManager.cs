/*
 * Holds the component type and model that decide which property descriptions the sampler settings
 * use, defaulting to SAMPLER and LC2030. Loading reads the named strings, then the common sampler
 * table, then a second table chosen by model family.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Autosamplerの設定ページで扱っているプロパティを管理するクラスです
	/// </summary>
	public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
	{
		#region プロパティ

		/// <summary>
		/// コンポネントタイプ
		/// </summary>
		private EnumComponentID _componentType;
		public EnumComponentID ComponentType
		{
			get { return _componentType; }
			set { _componentType = value; }
		}

		/// <summary>
		/// モデル(機種)
		/// </summary>
		private EnumIntegratedLCModel _model;
		public EnumIntegratedLCModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// These defaults let a manager created without further setup load the LC2030 descriptions.
		/// </summary>
		public ConfigPropertyManager() :
			base()
		{
			_componentType = EnumComponentID.SAMPLER;
			_model = EnumIntegratedLCModel.LC2030;
		}

		#endregion
		
		#region 抽象メソッドの定義

		//プロパティの名称や単位などを読みます。

		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			System.Resources.ResourceManager namedString = Resources.NamedStrings.ResourceManager;
			System.Resources.ResourceManager valDat = ValDat.SamplerConfig.ResourceManager;
			System.Resources.ResourceManager valDat2 = null;
			// LC2040 variants, including the 3D and MT ones, take the LC2040 table. LC2030
			// variants, the OEM model and any model not listed take the LC2030 table. For example,
			// LC2040CMTPlus selects LC2040_SamplerConfig and LC2030C3D selects
			// LC2030_SamplerConfig.
			switch(_model) {
				case EnumIntegratedLCModel.LC2030:
				case EnumIntegratedLCModel.LC2030Plus:
				case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030CPlus:
				case EnumIntegratedLCModel.LC2030CS:
				case EnumIntegratedLCModel.LC2030CLT:
				case EnumIntegratedLCModel.LC2030CLTPlus:
				case EnumIntegratedLCModel.OEM_AB100:
					{
						valDat2 = ValDat.LC2030_SamplerConfig.ResourceManager;
						break;
					}
				case EnumIntegratedLCModel.LC2040C:
				case EnumIntegratedLCModel.LC2040CPlus:
				case EnumIntegratedLCModel.LC2040CLT:
				case EnumIntegratedLCModel.LC2040CLTPlus:
				case EnumIntegratedLCModel.LC2040CMT:
				case EnumIntegratedLCModel.LC2040CMTPlus:
					{
						valDat2 = ValDat.LC2040_SamplerConfig.ResourceManager;
						break;
					}
				case EnumIntegratedLCModel.LC2030C3D:
				case EnumIntegratedLCModel.LC2030C3DPlus:
					{
						valDat2 = ValDat.LC2030_SamplerConfig.ResourceManager;
						break;
					}
				case EnumIntegratedLCModel.LC2040C3D:
				case EnumIntegratedLCModel.LC2040C3DPlus:
				case EnumIntegratedLCModel.LC2040C3DMT:
				case EnumIntegratedLCModel.LC2040C3DMTPlus:
					{
						valDat2 = ValDat.LC2040_SamplerConfig.ResourceManager;
						break;
					}
				default:
					{
						valDat2 = ValDat.LC2030_SamplerConfig.ResourceManager;
						break;
					}
			}
			// Named strings come first, and the model table is loaded after the common sampler
			// table, into the same manager.
			this.LoadNamedStrings(namedString);
			this.LoadDescriptions(valDat);
			this.LoadDescriptions(valDat2);
		}
		#endregion
	}
}
