namespace Calvetix.GCDriver.HS20
{
    using System.Windows.Forms;

    /// <summary>
    /// HS20ユニット固有で、IFに対応する実装（Standalone用）
    /// </summary>
    public class StandaloneHS20SoftConfigUI : HS20SoftConfigUI
    {
        #region Constructor, Destructor
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standalone用HS20設定マネージャを初期化します
        /// </summary>
        public StandaloneHS20SoftConfigUI()
            : base(false)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is normally set; the null check
            // still covers the case where it never was.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Called whether or not disposing is true, so the base class can always release its
            // own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        } 
        #endregion
        #endregion
    }
}
