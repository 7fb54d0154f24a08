using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Names and descriptions of the UVD configuration properties.
    /// </summary>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        /// <summary>Model whose descriptions are loaded: SPD20AV adds the W lamp settings.</summary>
        public EnumUvdType Model { get; set; }

        public ConfigPropertyManager()
        {
            Model = EnumUvdType.SPD20A;
        }

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(Resources.NamedStrings.ResourceManager);
            LoadDescriptions(ValDat.UvdConfig.ResourceManager);
            if (Model == EnumUvdType.SPD20AV)
            {
                LoadDescriptions(ValDat.SPD20AV_Config.ResourceManager);
            }
        }
    }
}
