using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
	public class ExternalModuleTileView : UserControl, IModuleTileView
	{
		#region 必要なフィールド

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ExternalModuleTileView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ExternalModuleTileView";
            this.Size = new System.Drawing.Size(220, 150);
            this.ResumeLayout(false);

		}
		#endregion
        string _id = string.Empty;
        private IStatusUIElement _externalUI;
        public ExternalModuleTileView() : base()
		{
			InitializeComponent();
		}

        public ExternalModuleTileView(string id, IStatusUIElement externalUI) : this()
        {
            _id = id;
            _externalUI = externalUI;
            var userControl = _externalUI as UserControl;
            if (userControl == null)
            {
                return;
            }
            userControl.Dock = DockStyle.Fill;
            this.Controls.Add(userControl);
        }

        #region IModuleTileView のメンバ

        public string GetID()
        {
            return _id;
        }

        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        public void SelectUI(EUIContentsMode contents, EUISizeMode size)
        {
            if (_externalUI == null)
            {
                return;
            }
            _externalUI.SetUIMode(contents, size);
        }

        #endregion
    }
}
