/*
 * Supplies property descriptions for the UV body configuration and varies them by model. The model
 * starts as SPD20A and can be changed through Model. When the description-loading override runs,
 * it loads the named strings and the common UVD configuration descriptions, and adds the
 * SPD20AV-specific descriptions only when the model is SPD20AV.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVボディ用プロパティマネージャクラス
    /// </summary>
    public class ConfigPropertyManager : Calvetix.LCDriver.DataHelper.UCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// Read by LoadPropertyDescriptionSimpleType to decide whether a model-specific description
        /// resource is added.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumUvdType _model;

        /// <summary>
        /// コンストラクタ
        /// モデルタイプの初期値はSPD20A
        /// </summary>
        public ConfigPropertyManager()
        {
            _model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A;
        }

        /// <summary>
        /// プロパティ値説明解決文字列をロードする
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager namedStrings = Calvetix.LCDriver.CBM20A.UVD.Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager optionResource = Calvetix.LCDriver.CBM20A.UVD.ValDat.UvdConfig.ResourceManager;

            System.Resources.ResourceManager spd20avResource;
            // Every model other than SPD20AV leaves spd20avResource null, including values that
            // are not named members of the enum, so only the common descriptions load.
            switch (_model)
            {
                case Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A:
                    // SPD20Aは追加なし
                    spd20avResource = null;
                    break;
                case Calvetix.LCDriver.CommonData.EnumUvdType.SPD20AV:
                    spd20avResource = Calvetix.LCDriver.CBM20A.UVD.ValDat.SPD20AV_Config.ResourceManager;
                    break;
                default:
                    spd20avResource = null;
                    break;
            }

            LoadNamedStrings(namedStrings);
            LoadDescriptions(optionResource);
            if (spd20avResource != null)
            {
                LoadDescriptions(spd20avResource);
            }
        }

        /// <summary>
        /// モデルタイプ
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumUvdType Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Only stores the value; descriptions already loaded stay as they are until the
                // loading override runs again.
                _model = value;
            }
        }
    }
}
