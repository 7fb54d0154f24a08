/*
 * Keeps the system controller's configuration for the virtual auto configuration: module
 * information and supported modules from a factory, plus a SysconSettings object with the AD flags
 * and IP address. Initialize creates these and raises the data-changed notification. Changing the
 * module type clears both AD flags, raises ControllerTypeChanged and then the data-changed
 * notification. Replacing the settings through CommitSysconSettings raises only the data-changed
 * notification.
 */
using System;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// システムコントローラ本体の型番などの構成情報を保持するためのクラス
    /// </summary>
    /// <remarks>
    /// 親クラスである<see cref="VirtualAutoConfigurationSingleModuleBase"/>で
    /// ModelTypeの情報を保持しているが、AutoConfigurationResultのフォーマットに合わせて
    /// SysconSettings構造体でデータを持つ仕様が決められているので、
    /// VirtualAutoConfigurationModule間の互換性に注意
    /// </remarks>
    class VirtualSysconConfigurationModel : VirtualAutoConfigurationSingleModuleBase, IVirtualSysconConfigurationModel
    {
        /// <summary>
        /// Used only by Initialize as the IP address of the first settings object it creates.
        /// </summary>
        private static readonly string _defaultIPaddress = "192.168.200.99";

        public event EventHandler ControllerTypeChanged;

        private IVirtualAutoConfigModelInfoFactory _factory;

        private SysconSettings _sysconSettings;

        public VirtualSysconConfigurationModel(IVirtualAutoConfigModelInfoFactory factory)
        {
            _factory = factory;
        }

        public SysconSettings SysconSettings
        {
            get
            {
                return _sysconSettings;
            }
            set
            {
                // Assigning the object already held, or one that == reports equal, raises no
                // change notification.
                if (_sysconSettings == value)
                    return;

                _sysconSettings = value;
                NotifyDataChanged();
            }
        }

        /// <summary>
        /// ユーザインターフェースによるModuleType(ModelBase.TypeID)の設定が変更された場合に呼ばれるメソッド
        /// </summary>
        protected override void OnModuleTypeChanged()
        {
            // The AD flags are cleared before both notifications, so listeners already see the
            // reset values. The flags are changed on the held object itself, which may be the one
            // a caller passed to CommitSysconSettings.
            InitializeADSettings();
            NotifyControllerTypeChanged();
            NotifyDataChanged();
        }

        /// <summary>
        /// コントローラー変更時に、ADの情報を初期化する
        /// </summary>
        private void InitializeADSettings()
        {
            SysconSettings.UseAD1 = false;
            SysconSettings.UseAD2 = false;
        }

        private void NotifyControllerTypeChanged()
        {
            if (ControllerTypeChanged != null)
            {
                ControllerTypeChanged(this, EventArgs.Empty);
            }
        }

        public override ModuleUIData GetModuleUIData()
        {
            ModuleUIData uiData = base.GetModuleUIData();
            // Replaces whatever module name the base set.
            uiData.ModuleName = "Syscon";

            return uiData;
        }

        /// <summary>
        /// モデルクラスを初期化する
        /// </summary>
        public override void Initialize()
        {
            _moduleInformation = _factory.CreateModuleInformation(1);
            _sysconSettings = new SysconSettings()
            {
                UseAD1 = false,
                UseAD2 = false,
                IPAddress = _defaultIPaddress
            };

            _modelTypes = _factory.CreateSupportedModules(1);
            NotifyDataChanged();
        }

        /// <summary>
        /// システムコントローラの構成設定を変更する
        /// </summary>
        public void CommitSysconSettings(SysconSettings settings)
        {
            SysconSettings = settings;
        }

        /// <summary>
        /// 引数に指定したデバイスの型番を構成設定から削除するとき、データの全初期化が必要であるかどうかを返す
        /// </summary>
        /// <returns>現在のモジュールの型番と一致する場合はfalse</returns>
        public bool DataResetConfirmationRequired(int modelID)
        {
            // Example: if the current TypeID is 4, passing 4 returns false and any other ID
            // returns true.
            if (modelID == _moduleInformation.TypeID)
                return false;
            else
                return true;
        }
    }
}
