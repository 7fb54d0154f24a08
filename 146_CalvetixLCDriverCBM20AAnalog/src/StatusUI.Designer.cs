namespace Calvetix.LCDriver.CBM20A.Analog
{
    partial class StatusUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StatusUI ) );
            this.SuspendLayout( );
            // 
            // StatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources( this , "$this" );
            this.BackColor = System.Drawing.Color.FromArgb( 222 , 224 , 227 );
            this.MaximumSize = new System.Drawing.Size( 445 , 105 );
            this.MinimumSize = new System.Drawing.Size( 105 , 75 );
            this.Name = "StatusUI";
            this.ResumeLayout( false );
        }

        #endregion
    }
}
