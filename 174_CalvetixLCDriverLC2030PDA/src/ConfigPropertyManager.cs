/*
 * Describes the PDA detector's configuration properties for the shared property-manager base. It
 * defaults to the PDA component on the LC2030 model, loads named strings and the PDA config
 * description table for simple-type properties, and loads nothing for complex-type properties.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using IntegratedResources = Calvetix.LCDriver.LC2030.PDA.Resources;
using ValDat = Calvetix.LCDriver.LC2030.PDA.ValDat;
using System.Resources;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 設定プロパティ管理のクラス
    /// </summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        private EnumComponentID _componentType;
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        private EnumIntegratedLCModel _model;

        public EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// These defaults hold only until a caller overrides them, as ConfigUIData.Set does from
        /// the loaded data before calling LoadPropertyDescription.
        /// </summary>
        public ConfigPropertyManager () {
            _componentType = EnumComponentID.PDA;
            _model = EnumIntegratedLCModel.LC2030;
        }

        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager namedStrings = IntegratedResources.NamedStrings.ResourceManager;
            ResourceManager desc = ValDat.PdaConfig.ResourceManager;
            // Named strings are loaded before the description table, and both come from the PDA
            // resource assemblies.
            base.LoadNamedStrings(namedStrings);
            base.LoadDescriptions(desc);
        }

        //複合型プロパティのユーザー入力禁止範囲のリソースは用意していないため、
        //コンストラクタ、LoadPropertyDescriptionで注意してください。
        protected override sealed void LoadPropertyDescriptionComplexType()
        {

        }
        


    }

}
