/*
 * Supplies the module configuration properties for a pump. The pump model decides which
 * configuration resource describes them, and every value read is passed through a converter chosen
 * for that value. The model in effect when LoadPropertyDescriptionSimpleType runs fixes which
 * resource is loaded, and the constructor leaves that model at Unknown.
 */
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Pump.ValueConverter;
using Calvetix.BELRARO.CBM20A.Pump.ValDat;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// モジュール装置構成表示用プロパティ管理クラス
	/// </summary>
    public class ModuleConfigPropertyManager : RCPropertiyManager<ModuleConfigData>
    {
		#region Construct / Destruct

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ModuleConfigPropertyManager()
        {
            // Unknown makes the description load below fall back to the LC30AD resource.
            _model = EnumPumpType.Unknown;
        }

		#endregion Construct / Destruct

        #region Public Methods

        /// <summary>
        /// プロパティ対象単純型記述ロード
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedStrings = Resources.NamedStrings.ResourceManager;
            ResourceManager property;
            // LC20AD and LC20AT each map to their own configuration resource. LC30AD, Unknown and
            // any unlisted value all use the LC30AD resource. The Model setter only stores the
            // field, so changing Model afterwards does not alter descriptions that are already
            // loaded.
            switch (_model)
            {
                case EnumPumpType.LC30AD:
                    property = LC30AD_Config.ResourceManager;
                    break;

                case EnumPumpType.Unknown:
                    property = LC30AD_Config.ResourceManager;
                    break;

                case EnumPumpType.LC20AD:
                    property = LC20AD_Config.ResourceManager;
                    break;

                case EnumPumpType.LC20AT:
                    property = LC20AT_Config.ResourceManager;
                    break;

                default:
                    property = LC30AD_Config.ResourceManager;
                    break;
            }

            // The named strings come from the common NamedStrings resource whatever the model is.
            // Only the descriptions depend on the model.
            LoadNamedStrings(namedStrings);
            LoadDescriptions(property);
        }

        /// <summary>
        /// 値の取得
        /// Rapidoコントローラ用処理
        /// </summary>
        /// <param name="src">データソース</param>
        /// <param name="ID">資源識別キー</param>
        /// <param name="value"> キー値を受けるオブジェクト </param>
        /// <returns>IRCResourceResult</returns>
        public override IUCResourceResult GetValue(ModuleConfigData src, string ID, out IUCKeyValue value)
        {
            // The base lookup fills value, and the converter then adjusts that same object in
            // place. The base result is returned as it is, so the conversion never changes the
            // status code.
            IUCResourceResult result = base.GetValue(src, ID, out value);
            // A new factory is created on each call, and it picks the converter from the looked-up
            // value itself.
            ValueConverterFactory factory = new ValueConverterFactory();
            IValueConverter valueConverter = factory.Create(value);
            valueConverter.Convert(value);
            return result;
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// 機種
        /// </summary>
        public EnumPumpType Model { get { return _model; } set { _model = value; } }

        #endregion Public Properties

        #region Private Fields

        /// <summary> 機種 </summary>
        private EnumPumpType _model;

		#endregion Private Fields
    }
}
