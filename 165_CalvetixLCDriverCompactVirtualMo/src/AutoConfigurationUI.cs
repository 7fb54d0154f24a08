/*
 * Hosts the virtual-mode auto-configuration screen: SetModel hands the sub-models for LC modules,
 * the system controller and the PDA detector to three stacked child views, and forwards each
 * hooked model's dirty notification as this control's own DirtyEvent. ValidateSettings,
 * SetReadOnly, IsDirty and ClearDirty then read or write those same sub-models through the stored
 * _model, so SetModel has to be called before any of them. Validation checks the system controller
 * address first, and checks the PDA address only when the PDA is supported and in use, showing an
 * error box for the first failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>仮想モード用自動設定UIクラス</summary>
    public partial class AutoConfigurationUI : UserControl, IAutoConfigurationUI
    {
        /// <summary>
        /// Set only by SetModel; null until then.
        /// </summary>
        private IVirtualAutoConfigurationModel _model;


        /// <summary>コンストラクタ</summary>
        public AutoConfigurationUI()
        {
            this.InitializeComponent();

            //スタイルを設定
            AppStyleProcedure.SetStyle(this);
        }


        /// <summary>モデルをセットする</summary>
        /// <param name="model">モデル</param>
        public void SetModel(IVirtualAutoConfigurationModel model)
        {
            this._model = model;

            this.lcModulesSettingsView.SetModel(model.LCModulesModel);
            this.systemControllerSettingsView.SetViewModel(new SystemControllerSettingsViewModel(model.SysconModel));

            // When the PDA is unsupported, its view stays hidden, gets no view model, and its
            // dirty changes are not forwarded; the LC modules and system controller models are
            // hooked in every case.
            if (model.PDAModel.Supported)
            {
                this.pdaDetectorSettingsView.Visible = true;
                this.pdaDetectorSettingsView.SetViewModel(new PDADetectorSettingsViewModel(model.PDAModel));

                this._model.PDAModel.DirtyEvent += this.OnDirty;
            }
            else
            {
                this.pdaDetectorSettingsView.Visible = false;
            }

            this._model.LCModulesModel.DirtyEvent += this.OnDirty;
            this._model.SysconModel.DirtyEvent += this.OnDirty;
        }

        /// <summary>
        /// Re-raises with this control as sender, so listeners cannot tell which sub-model changed.
        /// </summary>
        private void OnDirty(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>設定値を検証する</summary>
        /// <returns>設定が正しければtrue、それ以外はfalse</returns>
        public bool ValidateSettings()
        {
            string errorMessage;

            // シスコンの設定検証
            if (!ValidateAutoConfigInfo(this._model.SysconModel.SysconSettings.IPAddress, out errorMessage))
            {
                MessageBox.Show(errorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;   //検証NG
            }

            // すでに存在する場合だけ判定
            if (!this._model.PDAModel.Supported)
            {
                // Reaching here means the system controller address passed; an unsupported or
                // unused PDA needs no address check.
                return true;   // 接続設定全てOK
            }
            if (!this._model.PDAModel.PDASettings.Use)
            {
                return true;   // 接続設定全てOK
            }

            // PDAの設定
            if (!ValidateAutoConfigInfo(this._model.PDAModel.PDASettings.IPAddress, out errorMessage))
            {
                MessageBox.Show(errorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;   //検証NG
            }

            return true;   //検証OK
        }
        /// <summary>
        /// Wraps TCPIPConnectionData.CheckData so both addresses are checked and reported the same
        /// way; the error text is passed back unchanged for the message box.
        /// </summary>
        private bool ValidateAutoConfigInfo(string ipAddress, out string errorMessage)
        {
            string error;
            bool result = Calvetix.LCDriver.CommonData.TCPIPConnectionData.CheckData(ipAddress, out error);
            errorMessage = error;
            return result;
        }

        /// <summary>読み取り専用を設定</summary>
        /// <param name="readOnly">読み取り専用の有無</param>
        public void SetReadOnly(bool readOnly)
        {
            this._model.LCModulesModel.ReadOnly = readOnly;
            this._model.SysconModel.ReadOnly = readOnly;
            this._model.PDAModel.ReadOnly = readOnly;
        }

        /// <summary>設定値が編集されたかを返す</summary>
        /// <returns>編集されていれば true</returns>
        public bool IsDirty()
        {
            // Returns true at the first edited sub-model; the PDA model is asked even when it is
            // unsupported.
            if (this._model.LCModulesModel.IsDirty()) { return true; }
            if (this._model.PDAModel.IsDirty()) { return true; }
            if (this._model.SysconModel.IsDirty()) { return true; }

            return false;
        }
        /// <summary>編集された場合に、発生するイベント</summary>
        public event EventHandler DirtyEvent;
        private void FireDirtyEvent()
        {
            // With no subscribers the event is null and nothing is raised.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent(this, EventArgs.Empty);
            }
        }
        /// <summary>設定値が編集されたか通知する為の dirty flag をクリアする</summary>
        public void ClearDirty()
        {
            this._model.LCModulesModel.ClearDirty();
            this._model.SysconModel.ClearDirty();
            this._model.PDAModel.ClearDirty();
        }
    }
}
