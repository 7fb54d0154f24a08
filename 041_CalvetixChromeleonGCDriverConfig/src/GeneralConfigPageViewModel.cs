/*
 * Holds an editable copy of the simulation-mode flag and device name taken from an IConfiguration,
 * for binding by a view. Setting DeviceName runs ValidationTools.ValidateDeviceName and updates
 * DeviceNameError and HasError. Each of these changes is raised through PropertyChanged. The
 * simulation flag can be changed only when the model is built for the wizard. Nothing goes back to
 * the configuration until Commit calls UpdateGeneral with both values.
 */
using System.ComponentModel;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// GeneralConfigPageViewクラスのデータコンテキストクラス
    /// </summary>
    public class GeneralConfigPageViewModel : INotifyPropertyChanged
    {
        private DriverLogger _logger;
        private IConfiguration _configuration;

        private bool _isWizard;

        private bool _isSimulationMode;
        private string _deviceName = string.Empty;

        private string _deviceNameError = string.Empty;

        private bool _hasError;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="isWizard"></param>
        public GeneralConfigPageViewModel(IConfiguration configuration, bool isWizard)
        {
            _logger = DriverLogger.CreateConfigLogger();
            _isWizard = isWizard;
            _configuration = configuration;

            _isSimulationMode = configuration.IsSimulationMode;
            // The loaded name is not validated here, so HasError stays false until DeviceName is
            // first changed.
            _deviceName = configuration.DeviceName;
        }

        /// <summary>
        /// シミュレーションモードの有無で表示を変更する
        /// </summary>
        public bool IsSimulationMode
        {
            get
            {
                return _isSimulationMode;
            }
            set 
            {
                // Outside the wizard, assignments are ignored without notification, so the bound
                // control falls back to the stored value.
                if (!_isWizard)
                    return;

                _isSimulationMode = value;
                NotifyPropertyChanged("IsSimulationMode");
            }
        }

        /// <summary>
        /// シミュレーションモードの変更制御
        /// </summary>
        /// <returns></returns>
        public bool EnableIsSimulationMode()
        {
            // Lets the view enable the simulation control under the same condition the setter
            // checks.
            return _isWizard;
        }

        /// <summary>
        /// ページのキャプションを取得する
        /// </summary>
        public string GetCaption()
        {
            return Properties.Resources.Caption_GeneralPage;
        }

        /// <summary>
        /// バインディングデバイス名
        /// </summary>
        public string DeviceName
        {
            get
            {
                return _deviceName;
            }

            set
            {
                // An unchanged value returns early, with no revalidation and no notification.
                if (_deviceName == value)
                {
                    return;
                }

                _deviceName = value;

                // バリデーション
                ValidateDeviceName();
                // Validation runs first, so DeviceNameError and HasError are raised before
                // DeviceName.
                NotifyPropertyChanged("DeviceName");
            }
        }

        /// <summary>
        /// バインディング用デバイス名エラー
        /// </summary>
        public string DeviceNameError
        {
            get
            {
                return _deviceNameError;
            }
            set
            {
                _deviceNameError = value;
                NotifyPropertyChanged("DeviceNameError");

            }
        }

        /// <summary>
        /// コントロールのエラー有無
        /// </summary>
        public bool HasError
        {
            get
            {
                return _hasError;
            }
            set
            {
                _hasError = value;
                NotifyPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// プロパティDeviceNameのバリデーション実施メソッド
        /// </summary>
        private void ValidateDeviceName()
        {
            var valid  = true;
            var message = string.Empty;

            // The initial valid and message values are always replaced by this call's result.
            valid = ValidationTools.ValidateDeviceName(_deviceName, out message);

            // On success the error text is cleared to an empty string, which clears any previous
            // message.
            DeviceNameError = valid ? string.Empty : message;
            HasError = !valid;
        }

        /// <summary>
        /// コミットメソッド(ビューからの確定指示で実行される)
        /// </summary>
        public void Commit()
        {
            // Both values are written in one call, whatever pages or bindings changed them.
            _configuration.UpdateGeneral(_isSimulationMode, _deviceName);
        }

        #region INotifyPropertyChanged メンバ
        /// <summary>
        /// プロパティ変更時のハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知する
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers, the change is simply not raised.
            if (null == PropertyChanged)
                return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
