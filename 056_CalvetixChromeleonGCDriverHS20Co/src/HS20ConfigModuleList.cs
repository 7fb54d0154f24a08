/*
 * Shows the device modules from the configuration in a one-column grid and opens a module's
 * configuration dialog from the properties button or a row double-click. Each row carries the
 * module's image, with the row height fitted to it, and the fixed text "HS-20". While the grid is
 * filled, the model name of the last listed device is kept. The dialog is opened for the first
 * device with that model name, whichever row was clicked. When the dialog returns OK, its XML is
 * written back and the whole settings list is passed to
 * IConfigurationUpdatable.UpdateDeviceSettings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.HS20.Configuration.Properties;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    /// <summary>
    /// モジュールリスト取扱説明書、プロパティーボタン付きModuleConfigDetail_ConfigUI画面
    /// </summary>
    public partial class HS20ConfigModuleList : UserControl, IConfigPageUC
    {
        #region Field
        /// <summary>
        /// Written into the cell of every row and passed to ConfigUIFrame.AddControl with the
        /// module's control.
        /// </summary>
        public const string DRIVER_MODE_NAME = "HS-20";
        IConfiguration _deviceConfiguration;
        IConfigModuleImage _configModuleImage;
        private DriverLogger _logger;
        /// <summary>
        /// Padding added to each row beyond its image height; for example, a 32-pixel image gives a
        /// 36-pixel row.
        /// </summary>
        private static readonly int HeightGridPixcel = 4;
        /// <summary>
        /// Stays empty until InitializeUCConfigUI runs, then holds the model name of the last
        /// device in DeviceSettingsList.
        /// </summary>
        private string _Module_Name = string.Empty;


        #endregion


        /// <summary>
        /// Leaves the configuration and the image source unset and gives the logger an empty
        /// package key; the grid is not filled.
        /// </summary>
        public HS20ConfigModuleList()
        {
            InitializeComponent();
            this._logger = new DriverLogger(this, string.Empty);
        }

        public HS20ConfigModuleList(IConfiguration configuration, IConfigModuleImage configModuleImage)
        {
            InitializeComponent();

            _logger = new DriverLogger(this, configuration.PackageKey);

            _deviceConfiguration = configuration;
            _configModuleImage = configModuleImage;

            // Must run after both fields are assigned, because filling the grid reads them.
            InitializeUCConfigUI();
        }

        #region プロパティ
        /// <summary>
        /// 画面キャプション
        /// </summary>
        public string Caption { get { return Resources.CaptionModulesPage; } }

        /// <summary>
        /// 画面を処理対象から除外する場合trueを設定する。
        /// </summary>
        public bool Skip { get; set; }
        #endregion

        public void InitializeUCConfigUI()
        {
            // Clearing first lets the page be refilled without rows piling up.
            if (_ultraModuleDataSource != null)
            {
                _ultraModuleDataSource.Rows.Clear();
            }

            // IUCConfigの生成クラス
            UCCreator ucCreator = new UCCreator(_deviceConfiguration.PackageKey);

            // Index of the row just appended; grid row i is used as the match for data-source row
            // i.
            int i = 0;

            foreach (IDeviceSettings deviceSetting in this._deviceConfiguration.DeviceSettingsList)
            {
                // The image height decides the row height set below.
                Image device_Image = _configModuleImage.GetModuleImage(deviceSetting.ModuleID);
                // テーブルを一行追加
                this._ultraModuleDataSource.Rows.Add();
                // 行の高さを画像サイズに合わせて設定
                this._ultraModuleGrid.Rows[i].Height = device_Image.Height + HeightGridPixcel;
                // 行にモジュール画像を設定
                this._ultraModuleGrid.Rows[i].Cells[0].Appearance.Image = device_Image;
                // 行にモジュールモデル名を設定
                this._ultraModuleDataSource.Rows[i].SetCellValue(0, DRIVER_MODE_NAME);
                // Overwritten on every pass, so with three devices the third one's model name
                // remains.
                this._Module_Name = deviceSetting.ModelName;
                i++;
            }

            // 設定
            this._ultraModuleGrid.SetDataBinding(this._ultraModuleDataSource, "");
        }

        /// <summary>
        /// 設定値の変更（保存や破棄）ときに、UC設定画面が自身の入力値を期間側ドキュメント変数に反映するように通知する。
        /// 画面の中身が何もないようにしか見えないときは、サンプルをそのまま実装しておく。
        /// </summary>
        public void UpdateInternalValue()
        {

        }

        /// <summary>
        /// 設定値を書きかえる可能性がある処理の最後に呼び出される。
        /// バリデーション結果をブール値として返却する。
        /// 設定画面内に表示されるコントロールに値が正しいことを判定できるインタフェースが存在しない。
        /// trueならば処理継続、falseならばページ遷移を中断する。
        /// </summary>
        /// <returns>Validation result</returns>
        public bool ValidatePage()
        {
            // Never blocks page navigation.
            return true;
        }
        
        /// <summary>
        /// プロパティーボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraPropertyButton_Click( object sender, EventArgs e )
        {
            // Same action as a row double-click.
            this.DisplayConfigUI();
        }

        /// <summary>
        /// 行ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraModuleGrid_DoubleClickRow( object sender, DoubleClickRowEventArgs e )
        {
            // The double-clicked row is not used; the module is chosen from _Module_Name.
            this.DisplayConfigUI();
        }

        /// <summary>
        /// モジュールのプロパティ画面表示
        /// </summary>
        private void DisplayConfigUI()
        {
            // Any exception, including one from First when no device has the stored model name, is
            // logged and not rethrown.
            try
            {
                // 表示モジュールの登録(１モジュール)
                IDeviceSettings deviceSetting = this._deviceConfiguration.DeviceSettingsList.
                    First(one => one.ModelName == _Module_Name);

                if (deviceSetting != null)
                {
                    UCCreator ucCreator = new UCCreator(_deviceConfiguration.PackageKey);
                    // The as-cast gives null when the created UI does not implement
                    // IUCUIConfigModifyState, and then no dialog is shown.
                    IUCUIConfigModifyState ucConfig = ucCreator.CreateConfigUIorCombinedConfigUI(deviceSetting.ModuleID) as IUCUIConfigModifyState;
                    if (ucConfig != null)
                    {
                        // 登録されているConfigUIを表示
                        ucConfig.SetConfigSettings(deviceSetting.CBMConfiguration);

                        // Opens the control in editable mode.
                        ucConfig.SetReadOnlyMode(false);

                        Control control = ucConfig as Control;
                        var uiFrame = new ConfigUIFrame();
                        uiFrame.AddControl(control, DRIVER_MODE_NAME);

                        // Blocks until the modal dialog is closed.
                        var res = uiFrame.ShowDialog();

                        // Any result other than OK leaves the device settings unchanged.
                        if (res == DialogResult.OK)
                        {
                            // UIで変更した値を設定に反映
                            deviceSetting.CBMConfiguration = uiFrame.ConfigXml;
                            (this._deviceConfiguration as IConfigurationUpdatable).UpdateDeviceSettings(this._deviceConfiguration.DeviceSettingsList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under the package key given at construction.
                _logger.LogMessage(EAuditLevel.Error, "Failed to load ConfigUI", ex);
            }
        }
    }
}
