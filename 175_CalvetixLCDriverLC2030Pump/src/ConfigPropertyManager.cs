/*
 * Supplies the pump configuration's property control with its display strings, choosing which
 * resource sets to read from the selected LC model. The constructor sets the component type to the
 * pump and the model to LC2030C3D as defaults, and both can be changed through the public
 * properties. When the base class asks for simple-type property descriptions, the override reads
 * the current model and picks one or two model-specific resource managers. It then loads named
 * strings first, then the common pump descriptions, then the model sets.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>モジュール構成プロパティのリソースを管理します。
    /// </summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        #region Constructor

        /// <summary>クラスのインスタンスを初期化します。
        /// </summary>
        public ConfigPropertyManager():base()
        {
            // These values are starting defaults that callers can overwrite through ComponentType
            // and Model.
            _componentType = CommonData.EnumComponentID.PUMP;

            _model = CommonData.EnumIntegratedLCModel.LC2030C3D;
        }

        #endregion

        #region Private member

        private CommonData.EnumComponentID _componentType;

        private CommonData.EnumIntegratedLCModel _model;

        #endregion

        #region Public property

        /// <summary>コンポーネントタイプを取得または設定します。</summary>
        public CommonData.EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        /// <summary>該当モデルを取得または設定します。</summary>
        public CommonData.EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        #endregion
        /// <summary>プロパティコントロールの単純項目プロパティに設定する文字列をリソースから取得し設定します。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager namedStringsRm = NamedStrings.ResourceManager;
            System.Resources.ResourceManager configRm = ValDat.PumpConfig.ResourceManager;
            System.Resources.ResourceManager modelConfigRm1 = null;
            System.Resources.ResourceManager modelConfigRm2 = null;
            // The switch reads _model at the moment it runs, so the sets chosen follow whatever
            // Model holds then; for example, LC2040CLT gets only LC2040_Config, while LC2040CMT
            // also gets MTS_Config as a second set.
            switch (_model)
            {
                case CommonData.EnumIntegratedLCModel.LC2030:
                case CommonData.EnumIntegratedLCModel.LC2030C:
                case CommonData.EnumIntegratedLCModel.LC2030C3D:
                case CommonData.EnumIntegratedLCModel.LC2030CS:
                case CommonData.EnumIntegratedLCModel.LC2030CLT:
                    modelConfigRm1 = ValDat.LC2030_Config.ResourceManager;
                    break;
                case CommonData.EnumIntegratedLCModel.LC2040C3D:
                case CommonData.EnumIntegratedLCModel.LC2040CLT:
                    modelConfigRm1 = ValDat.LC2040_Config.ResourceManager;
                    break;
                case CommonData.EnumIntegratedLCModel.LC2040CMT:
                case CommonData.EnumIntegratedLCModel.LC2040C3DMT:
                    modelConfigRm1 = ValDat.LC2040_Config.ResourceManager;
                    modelConfigRm2 = ValDat.MTS_Config.ResourceManager;
                    break;
                // These four models share the LC2030 description set with the first group.
                case CommonData.EnumIntegratedLCModel.LC2040C:
                case CommonData.EnumIntegratedLCModel.LC2030Plus:
                case CommonData.EnumIntegratedLCModel.LC2030CPlus:
                case CommonData.EnumIntegratedLCModel.LC2030C3DPlus:
                    modelConfigRm1 = ValDat.LC2030_Config.ResourceManager;
                    break;
                case CommonData.EnumIntegratedLCModel.LC2040CPlus:
                case CommonData.EnumIntegratedLCModel.LC2040C3DPlus:
                case CommonData.EnumIntegratedLCModel.LC2040CLTPlus:
                    modelConfigRm1 = ValDat.LC2040Plus_Config.ResourceManager;
                    break;
                case CommonData.EnumIntegratedLCModel.LC2040CMTPlus:
                case CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus:
                    modelConfigRm1 = ValDat.LC2040Plus_Config.ResourceManager;
                    modelConfigRm2 = ValDat.MTS_Config.ResourceManager;
                    break;

                // A model not listed falls back to the LC2030 set, so modelConfigRm1 is never null
                // by the time it is loaded below.
                default:
                    modelConfigRm1 = ValDat.LC2030_Config.ResourceManager;
                    break;
            }
            // The loads run in a fixed order: named strings, then common descriptions from
            // PumpConfig, then the model set, and last the MT set when present.
            this.LoadNamedStrings(namedStringsRm);
            this.LoadDescriptions(configRm);
            this.LoadDescriptions(modelConfigRm1);
            // Only the CMT and C3DMT variants, with or without Plus, set a second manager; for
            // every other model it stays null and this load is skipped.
            if (modelConfigRm2 != null)
            {
                this.LoadDescriptions(modelConfigRm2);
            }
        }
    }
}
