/*
 * Holds the state that decides which oven configuration properties are described: the component
 * type, the LC model and whether a switching valve is installed. Defaults are OVEN, LC2030 and no
 * valve. ConfigIF sets Model and Valve_Installed before calling LoadPropertyDescription. The
 * description load reads the shared named-string resources first, then the oven-specific
 * descriptions from OvenConfig.
 */
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.Resources;
using Calvetix.LCDriver.LC2030.Oven.ValDat;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// 設定クラスに対応するPropertiyManagerです。
    /// </summary>
    public class ConfigPropertyManager : UCPropertiyManager<ConfigData>
    {
        #region メンバ

        // 設定クラスの型
        private EnumComponentID _componentType = EnumComponentID.OVEN;

        // 機種種別
        private EnumIntegratedLCModel _model = EnumIntegratedLCModel.LC2030;

        /// <summary>
        /// Defaults to false. ConfigIF copies it from the config data or from the valve type found
        /// in the auto-configuration data.
        /// </summary>
        private bool _valve_Installed = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 設定クラスの型（コンポーネントID）を取得、設定する。
        /// </summary>
        public EnumComponentID ComponentType
        {
            set { _componentType = value; }
            get { return _componentType; }
        }

        /// <summary>
        /// 機種種別を取得、設定する。
        /// </summary>
        public EnumIntegratedLCModel Model
        {
            set { _model = value; }
            get { return _model; }
        }
        
        /// <summary>
        /// 切替弁の有無を取得、設定する。
        /// </summary>
        public bool Valve_Installed
        {
            set { _valve_Installed = value; }
            get { return _valve_Installed; }
        }

        #endregion

        /// <summary>
        /// 新しいインスタンスを、初期化して生成します。
        /// </summary>
        public ConfigPropertyManager()
            : base()
        {
        }

        #region プロパティの説明リソースの読み込みルーチン

        /// <summary>
        /// プロパティの説明リソースを生成・読み込む。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager rm_NamedStrings = NamedStrings.ResourceManager;
            ResourceManager rm_ValDatOvenConfig = OvenConfig.ResourceManager;

            // 共通設定クラスに対して文字列リソースを読み込む。
            LoadNamedStrings(rm_NamedStrings);

            // OvenConfigで持ってるプロパティを識別しName毎から文字列区分に置き換え格納するため
            LoadDescriptions(rm_ValDatOvenConfig);
        }

        #endregion
    }
}
