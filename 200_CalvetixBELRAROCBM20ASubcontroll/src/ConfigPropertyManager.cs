/*
 * Two property-list managers, one for ConfigData and one for ConfigDataB, both built on
 * RCPropertiyManager. When the base asks for descriptions, each loads the named strings first and
 * then the parameter descriptions from resources. The ConfigData manager reads both Subcon_Config
 * and SubconA_Config, while the B manager reads only Subcon_Config. Every value fetched through
 * GetValue is passed to a converter from ValueConverterFactory before the caller gets it. Each
 * manager also holds a model ID, which its constructor sets and the Model property exposes.
 */
using Calvetix.BELRARO.DataHelper;
using System;
using System.Resources;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// コンフィグ側プロパティリストマネージャークラス(subcon)
	/// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
	{
        #region フィールド

        /// <summary>
        /// Model ID for this manager. The constructor sets it to OptionBoxVp, and it is read and
        /// written only through Model.
        /// </summary>
        private EnumSubControllerType _model;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManager()
        {
            // This default lasts until a caller assigns Model.
            _model = EnumSubControllerType.OptionBoxVp;
        }

        #region オーバーライド

        /// <summary>
        /// The named strings are loaded before any description resource. Subcon_Config is loaded
        /// first and SubconA_Config second, so the ConfigData manager gets descriptions from both
        /// resources.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nm = Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            LoadNamedStrings(nm);

            ResourceManager rm =
                Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.Subcon_Config.ResourceManager;
            LoadDescriptions(rm);

            ResourceManager rmA =
                Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconA_Config.ResourceManager;
            LoadDescriptions(rmA);
        }

        /// <summary>
        /// The base builds the key/value and the result. The factory then picks a converter for
        /// that value, and the converter runs on the same value object before it is returned.
        /// Convert's own return is discarded, so the call matters only through what it does to
        /// value.
        /// </summary>
        public override IUCResourceResult GetValue(ConfigData src,
                                                   string ID,
                                                   out IUCKeyValue value)
        {
            // The result from the base is returned unchanged, even though the converter runs
            // afterwards.
            IUCResourceResult result = base.GetValue(src, ID, out value);

            ValueConverterFactory convFactory = new ValueConverterFactory();
            DataHelper.IValueConverter converter = convFactory.Create(value);
            converter.Convert(value);

            return result;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// モデルID
        /// </summary>
        public EnumSubControllerType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// コンフィグ側プロパティリストマネージャークラス(subcon-b)
    /// </summary>
    public class ConfigPropertyManagerB : RCPropertiyManager<ConfigDataB>
    {
        #region フィールド

        /// <summary>
        /// Model ID for the B manager. The constructor sets it to OptionBoxVpB.
        /// </summary>
        private EnumSubControllerType _model;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManagerB()
        {
            _model = EnumSubControllerType.OptionBoxVpB;
        }

        #region オーバーライド

        /// <summary>
        /// Unlike the ConfigData manager, this one loads only Subcon_Config after the named
        /// strings.
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nm = Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            LoadNamedStrings(nm);

            ResourceManager rm =
                Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.Subcon_Config.ResourceManager;
            LoadDescriptions(rm);
        }

        /// <summary>
        /// Works the same way as the ConfigData override: the base value goes through a
        /// factory-chosen converter, and the base result is returned as is.
        /// </summary>
        public override IUCResourceResult GetValue(ConfigDataB src,
                                                   string ID,
                                                   out IUCKeyValue value)
        {
            IUCResourceResult result = base.GetValue(src, ID, out value);

            ValueConverterFactory convFactory = new ValueConverterFactory();
            DataHelper.IValueConverter converter = convFactory.Create(value);
            converter.Convert(value);

            return result;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// モデルID
        /// </summary>
        public EnumSubControllerType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        #endregion

        #endregion
    }
}
