using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// システムチェック設定UIの基底クラス(SystemCheckFrameUI がホストする)。
    /// 派生クラスは仮想メソッドをオーバーライドし、_helpID にヘルプトピックを設定する。
    /// </summary>
    public class SystemCheckBaseUI : UserControl
    {
        /// <summary>
        /// ヘルプボタンを押した時のヘルプ識別情報
        /// </summary>
        protected UIHelpProcedure.EnumHelpID _helpID;

        private IContainer components = null;

        /// <summary>
        /// 派生クラスの設定項目を載せるパネル
        /// </summary>
        protected UltraPanel _ultraPanel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckBaseUI()
        {
            this.InitializeComponent();
        }

        private void SystemCheckBaseUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = this.ShowHelp(sender as Control);
        }

        /// <summary>
        /// 入力値を検証する(既定ではすべて受け付ける)
        /// </summary>
        public virtual bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// 入力値をデータに反映する
        /// </summary>
        public virtual void UpdateValue()
        {
        }

        /// <summary>
        /// 入力値を初期値に戻す
        /// </summary>
        public virtual void InitializeData()
        {
        }

        /// <summary>
        /// 読み取り専用設定モードを切り替える
        /// </summary>
        public virtual void SetReadOnlyMode(bool isReadOnly)
        {
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        /// <returns>false : ヘルプを表示できなかった</returns>
        public bool ShowHelp(Control parent)
        {
            return UIHelpProcedure.ShowHelp(parent, this._helpID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._ultraPanel = new UltraPanel();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            appearance.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraPanel.Appearance = appearance;
            this._ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraPanel.Dock = DockStyle.Fill;
            this._ultraPanel.Name = "_ultraPanel";
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanel);
            this.Name = "SystemCheckBaseUI";
            this.HelpRequested += new HelpEventHandler(this.SystemCheckBaseUI_HelpRequested);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
