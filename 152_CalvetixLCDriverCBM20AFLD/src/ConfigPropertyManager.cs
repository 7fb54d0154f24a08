using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.LCDriver.CBM20A.FLD.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>Configプロパティマネージャー</summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        private EnumFldType _model;

        /// <summary>リソースから配列情報をロードする</summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager rmDesc = FldConfig.ResourceManager;
            ResourceManager rm = NamedStrings.ResourceManager;
            base.LoadNamedStrings(rm);
            base.LoadDescriptions(rmDesc);
        }

        public ConfigPropertyManager()
        {
            // The default model differs from ConfigData's default, RF20A. OnSetConfigData
            // and OnSetAutoConfigData set the real model before loading descriptions.
            _model = EnumFldType.RF20AXS;
        }


        /// <summary>
        /// 機種
        /// </summary>
        public EnumFldType Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
