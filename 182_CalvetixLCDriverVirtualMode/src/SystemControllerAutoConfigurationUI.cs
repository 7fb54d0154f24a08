using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.VirtualMode {
    /// <summary>
    /// システムコントローラーの情報画面
    /// </summary>
    public partial class SystemControllerAutoConfigurationUI : ModuleAutoConfigurationUI {

        /// <summary>
        /// A separate container from the base class's private one; each class disposes its own.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// SystemControllerAutoConfigurationUIのコンストラクタ
        /// </summary>
        public SystemControllerAutoConfigurationUI() {
            // The base constructor has already built the combo and buttons and turned
            // ShowChangedMessage off.
            InitializeComponent();
        }

        #region External Code

        /// <summary>
        /// 使われているリソースを削除する
        /// </summary>
        /// <param name="disposing">Managedなリソースを削除する場合はtrue</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}
