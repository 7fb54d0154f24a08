/*
 * Supplies the ConfigData property manager base with its resource text: the override loads named
 * strings from NamedStrings and then descriptions from FldConfig. The class also holds a model
 * value that starts as RF20AXS and is read and set through Model.
 */
using Calvetix.BELRARO.CBM20A.FLD.Resources;
using Calvetix.BELRARO.CBM20A.FLD.ValDat;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>Configプロパティマネージャー</summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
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
            // This default stays until a caller assigns Model.
            _model = EnumFldType.RF20AXS;
        }

        /// <summary>機種</summary>
        public EnumFldType Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
