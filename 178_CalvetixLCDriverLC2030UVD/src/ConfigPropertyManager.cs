/*
 * Loads the validation property descriptions for the UV detector configuration screen. It picks a
 * model-specific description resource from the model stored on the instance. The Model property
 * must be set before descriptions are loaded, because the override reads it only at load time.
 * ConfigUIData.Set does this: it sets Model and ComponentType on a new instance and then calls
 * LoadPropertyDescription. Loading reads the named strings first, then the shared UvdConfig
 * resource, then the resource for the model.
 */
using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.Properties;
using Calvetix.LCDriver.LC2030.UVD.Resources;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Config画面のプロパティ管理クラス
    /// </summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// 構成ID
        /// </summary>
        EnumComponentID _componentType = EnumComponentID.UV;

        /// <summary>
        /// 機種
        /// </summary>
        EnumIntegratedLCModel _model = EnumIntegratedLCModel.LC2030;

        /// <summary>
        /// 構成IDプロパティ
        /// </summary>
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        /// <summary>
        /// 機種プロパティ
        /// </summary>
        public EnumIntegratedLCModel Model
        {
            // The switch in LoadPropertyDescriptionSimpleType reads this value, so a change made
            // after loading has no effect until descriptions are loaded again. The default,
            // LC2030, selects LC2030_UvdConfig.
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManager()
        { }

        /// <summary>
        /// バリデーション設定ファイルから単純型プロパティをロード
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // NamedStrings is loaded ahead of both description resources; see the three calls at
            // the end of the method.
            ResourceManager namedStringResourceMgr = NamedStrings.ResourceManager;

            // モデルに応じた設定値差分ファイルのロード
            ResourceManager differenceResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.UvdConfig.ResourceManager;
            // The model enum maps onto only two resources. Every LC2030 variant, with or without
            // the Plus suffix, uses LC2030_UvdConfig, and every listed LC2040 variant uses
            // LC2040_UvdConfig. Example: LC2040CMTPlus falls into the last explicit group and gets
            // LC2040_UvdConfig.
            ResourceManager modelResourceMgr = null;
            switch (_model)
            {
                case EnumIntegratedLCModel.LC2030:             // 一体型240nm以下
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                    modelResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.LC2030_UvdConfig.ResourceManager; break;
                case EnumIntegratedLCModel.LC2040C:             // 一体型240nm超
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                    modelResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.LC2040_UvdConfig.ResourceManager; break;
                case EnumIntegratedLCModel.LC2030Plus:             // モジュール240nm以下
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    modelResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.LC2030_UvdConfig.ResourceManager; break;
                case EnumIntegratedLCModel.LC2040CPlus:        // モジュール240nm超
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    modelResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.LC2040_UvdConfig.ResourceManager; break;
                default:
                    // Any model not listed falls back to the LC2030 resource, so modelResourceMgr
                    // is never null when it reaches LoadDescriptions.
                    modelResourceMgr = global::Calvetix.LCDriver.LC2030.UVD.ValDat.LC2030_UvdConfig.ResourceManager; break;
            }

            // バリデーション定義ファイルから単純型の定義をロードする
            // (簡潔で、個別制約のないプロパティを定義したファイルから、定義をロード)
            LoadNamedStrings(namedStringResourceMgr);
            // The shared resource is loaded before the model resource. Keep this order when adding
            // resources, so that the model-specific set comes last.
            LoadDescriptions(differenceResourceMgr);
            LoadDescriptions(modelResourceMgr);
        }
    }
}
