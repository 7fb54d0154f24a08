/*
 * Manages the property descriptions for ConfigData. It loads named strings and then descriptions
 * from resources, and it holds the PDA model, which starts as SPDM20A. ConfigIF changes Model and
 * calls LoadPropertyDescription again whenever the model differs.
 */
using Calvetix.BELRARO.DataHelper;
using System.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// プロパティ情報管理クラス
    /// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// プロパティの説明を読み込む
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // The named strings are loaded before the descriptions.
            ResourceManager manager = ValDat.BELRARO_Config.ResourceManager;

            ResourceManager namedValueManager = Resources.NamedStrings.ResourceManager;
            base.LoadNamedStrings(namedValueManager);

            base.LoadDescriptions(manager);
        }
        
        /// <summary>
        /// 機種設定
        /// </summary>
        public EnumPDAType Model { get { return this._model; } set { this._model = value; } }
        
        private EnumPDAType _model;
        
        public ConfigPropertyManager():base()
        {
            _model = EnumPDAType.SPDM20A;
        }
    }
}
