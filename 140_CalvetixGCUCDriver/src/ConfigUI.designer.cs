namespace Calvetix.GCUCDriver
{
   partial class ConfigUI<T>
   {
      /// <summary> 
      /// 必要なデザイナ変数です。
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// 使用中のリソースをすべてクリーンアップします。
      /// </summary>
      /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // ConfigUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "ConfigUI";
         this.Size = new System.Drawing.Size(480, 480);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
