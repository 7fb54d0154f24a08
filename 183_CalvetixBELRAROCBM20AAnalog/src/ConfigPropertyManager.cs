/*
 * Property manager for ConfigData. It keeps the selected analog model, which starts as AD1. When
 * the base loads simple-type descriptions, it reads named strings and descriptions from this
 * module's resource managers. ConfigIF sets Model and then calls LoadPropertyDescription.
 */
using Calvetix.BELRARO.CBM20A.Analog.ValDat;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// モジュール設定プロパティマネージャ クラスです
    /// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        /// <summary>
        /// モデル種別を保持する変数
        /// </summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType"/>
        private EnumAnalogType _model;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManager()
            : base()
        {
            // Before any caller sets a model, the manager reports AD1.
            _model = EnumAnalogType.AD1;
        }

        /// <summary>
        /// シンプルタイプのプロパティリストを取得します。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var descResourceManager = AnalogConfig.ResourceManager;
            var resources = Calvetix.BELRARO.CBM20A.Analog.Resources.NamedStrings.ResourceManager;
            // Named strings come from the NamedStrings resource and are loaded before the
            // descriptions from AnalogConfig. Neither source depends on Model in this method.
            LoadNamedStrings(resources);
            LoadDescriptions(descResourceManager);
        }

        /// <summary>
        /// モデル種別を取得かつ設定します
        /// </summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType"/>
        public EnumAnalogType Model
        {
            get
            {
                return _model;
            }
            set
            {
                // The setter only stores the value. Descriptions are reloaded only when a caller
                // then calls LoadPropertyDescription, as ConfigIF does.
                _model = value;
            }
        }
    }
}
