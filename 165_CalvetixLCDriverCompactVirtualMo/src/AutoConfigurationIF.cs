/*
 * Connects an auto-configuration UI with a virtual auto-configuration model. SetModel stores the
 * model and gives the same instance to the UI, and the data and connection accessors then forward
 * to that model. SetModel has to run before any other member, because the model field is assigned
 * nowhere else.
 */
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Auto Configuration画面作成用Interface
    /// </summary>
    public class AutoConfigurationIF : IAutoConfigurationIF
    {
        /// <summary>
        /// Set only in SetModel; every accessor below dereferences it.
        /// </summary>
        private IVirtualAutoConfigurationModel _model;
        private IAutoConfigurationUI _ui;

        /// <summary>
        /// constructor
        /// </summary>
        public AutoConfigurationIF(IAutoConfigurationUI ui)
        {
            _ui = ui;
        }

        /// <summary>
        /// 参照Modelを指定する
        /// </summary>
        public void SetModel(IVirtualAutoConfigurationModel model)
        {
            _model = model;
            // The UI is handed the very instance stored here, so both sides read and write the
            // same model.
            _ui.SetModel(model);
        }

        /// <summary>
        /// 設定情報を取得する
        /// </summary>
        public VirtualAutoConfigurationData GetVirtualAutoConfigurationData()
        {
            return _model.GetAutoConfigurationData();
        }

        /// <summary>
        /// 設定情報を設定する
        /// </summary>
        public void SetVirtualAutoConfigurationData(VirtualAutoConfigurationData data)
        {
            _model.SetAutoConfigurationData(data);
        }

        /// <summary>
        ///  Connection情報(PDAについては属性含む)を取得します
        /// </summary>
        /// <param name="ipAddress">ポンプのIPアドレス</param>
        /// <param name="ipAddressPDA">PDAのIPアドレス(未使用時は空文字)</param>
        public void GetConnectionInfo(out string ipAddress, out string ipAddressPDA)
        {
            ipAddress = _model.SysconModel.SysconSettings.IPAddress;
            ipAddressPDA = "";

            // The PDA address is reported only when the PDA model is supported and its settings
            // are in use. A supported PDA with Use false still yields an empty string.
            if (_model.PDAModel.Supported && _model.PDAModel.PDASettings.Use)
            {
                ipAddressPDA = _model.PDAModel.PDASettings.IPAddress;
            }
        }

        /// <summary>
        /// Connection情報をモデルにセットします
        /// </summary>
        /// <param name="ipAddress">ポンプのIPアドレス</param>
        /// <param name="pdaIpAddress">PDAのIPアドレス</param>
        public void SetConnectionInfo(string ipAddress, string pdaIpAddress)
        {
            // The PDA address is passed to the model as given; no Supported or Use check happens
            // at this point.
            _model.SetConnectionInfo(ipAddress, pdaIpAddress);
        }
    }
}
