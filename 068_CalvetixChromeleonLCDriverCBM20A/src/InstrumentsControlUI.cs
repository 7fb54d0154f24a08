/*
 * Hosts an offline auto-configuration UI and turns what it holds into device data for the
 * configuration. Initialize must run first: it stores the configuration and fills this control
 * with the UI built from the package key. UpdateConfiguration then validates that UI and hands its
 * info string to a new auto-configuration interface. It reads device names and details back and
 * writes them into the configuration.
 */
using System.Windows.Forms;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// デバイス設定コントロールクラス
    /// </summary>
    public partial class InstrumentsControlUI : UserControl, IInstrumentsControlUI
    {

        private IConfiguration _configuration;
        /// <summary>
        /// Set only in Initialize; UpdateConfiguration uses it without a null check, so calling
        /// that method before Initialize throws.
        /// </summary>
        private IUCUIAutoConfig _offlineUI;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InstrumentsControlUI()
        {
            InitializeComponent();
        }

        #region IInstrumentsControlUI メンバ

        /// <summary>
        /// ターゲット コントローラの構成が定義された、ターゲット コントローラ インスタンスへの参照を取得します。
        /// </summary>
        public void Initialize(IConfiguration configuration)
        {
            _configuration = configuration;

            // オフライン自動設定ファイル生成UIを作成し追加
            UCCreator parts = new UCCreator(configuration.PackageKey);

            _offlineUI = parts.CreateOfflineAutoConfigUI() as IUCUIAutoConfig;
            // The created UI must be both an IUCUIAutoConfig and a Control; otherwise
            // offlineControl is null and setting Dock throws.
            Control offlineControl = _offlineUI as Control;
            offlineControl.Dock = DockStyle.Fill;
            this.Controls.Add(offlineControl);
        }

        /// <summary>
        /// 対象機器の構成情報を取得します。
        /// </summary>
        public void UpdateConfiguration()
        {
            // 対象機器へオフライン設定情報取得依頼
            if (false == _offlineUI.ValidateAutoConfigInfo())
            {
                //// オフライン設定情報が不正な場合は処理終了
                return;
            }
            string offlineInfo;
            // This is reached only after validation passed, so the info string read here is one
            // the offline UI accepted.
            _offlineUI.GetAutoConfigInfo(out offlineInfo);

            // 対象機器へのオフライン生成依頼
            UCCreator parts = new UCCreator(_configuration.PackageKey);
            IUCAutoConfigControlIF offlineIF = parts.CreateAutoConfigIF() as IUCAutoConfigControlIF;
            offlineIF.SetAutoConfigInfo(offlineInfo);

            string[] devName;
            string[] devInfo;
            // The interface fills both arrays from the info string set just before, and
            // AutoConfiguration receives them together.
            offlineIF.GetDeviceInformation(out devName, out devInfo);

            AutoConfiguration autoConfiguration = new AutoConfiguration(devName, devInfo);
            // If the configuration does not implement IConfigurationUpdatable, this cast yields
            // null, and null is what UpdateConfigData receives.
            IConfigurationUpdatable configurationUpdatable = _configuration as IConfigurationUpdatable;
            autoConfiguration.UpdateConfigData(configurationUpdatable as IConfiguration);
        }
        #endregion

    }

}
