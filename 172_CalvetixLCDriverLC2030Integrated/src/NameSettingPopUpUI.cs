/*
 * A small popup control holding a title label and one text editor, built by InitializeComponent;
 * the caller fills the label through the constructor and moves the edited name in and out through
 * NameLabel.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// 名前設定ポップアップUI
    /// </summary>
    /// <remarks>The owner shows it in an UltraPopupControlContainer, starting with the current
    /// name, and reads NameLabel back when the popup closes.</remarks>
    public partial class NameSettingPopUpUI : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title">名前の項目名</param>
        public NameSettingPopUpUI(string title)
            : base()
        {
            InitializeComponent();

            // The label only exists once InitializeComponent has run, so the title has to be set
            // after that call.
            this._ultraLabelTitle.Text = title;
        }

        /// <summary>
        /// 設定する名前
        /// </summary>
        public string NameLabel
        {
            get
            {
                // The editor's text is read live with no copy, so whatever is typed at the moment
                // of reading is returned.
                return this._ultraTextName.Text;
            }
            set
            {
                this._ultraTextName.Text = value;
            }
        }

        #region Designer Code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the two child controls go through the
            // base Dispose because they sit in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed pixel layout with auto scaling switched off: the 18 px high label is at y 4 and
        /// the 21 px editor at y 24, both 192 wide inside the 200 by 50 control.
        /// </summary>
        private void InitializeComponent()
        {
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextName)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelTitle
            // 
            this._ultraLabelTitle.Location = new System.Drawing.Point(4, 4);
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.Size = new System.Drawing.Size(192, 18);
            this._ultraLabelTitle.TabIndex = 0;
            // 
            // _ultraTextName
            // 
            this._ultraTextName.Location = new System.Drawing.Point(4, 24);
            this._ultraTextName.Name = "_ultraTextName";
            this._ultraTextName.Size = new System.Drawing.Size(192, 21);
            this._ultraTextName.TabIndex = 1;
            // 
            // NameSettingPopUpUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraTextName);
            this.Controls.Add(this._ultraLabelTitle);
            this.Name = "NameSettingPopUpUI";
            this.Size = new System.Drawing.Size(200, 50);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextName)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextName;

        #endregion
    }
}
