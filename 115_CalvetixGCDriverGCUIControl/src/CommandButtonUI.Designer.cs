using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
	/// <summary>
	/// CommandButtonUI の概要の説明です。
	/// </summary>
	public class CommandButtonUI : UserControl, IRootDataUIDirectControl, IGCUICustomizableButton
	{
        private readonly float _pxTopt = 0.75f;
        float _pointToPixel = 1.0f;
		#region 必要なフィールド

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton _btCommand;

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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._btCommand = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // _btCommand
            // 
            this._btCommand.AcceptsFocus = false;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._btCommand.Appearance = appearance4;
            this._btCommand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._btCommand.HotTrackAppearance = appearance5;
            this._btCommand.ImageSize = new System.Drawing.Size(24, 24);
            this._btCommand.Location = new System.Drawing.Point(0, 0);
            this._btCommand.Margin = new System.Windows.Forms.Padding(0);
            this._btCommand.Name = "_btCommand";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(82)))), ((int)(((byte)(179)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
            this._btCommand.PressedAppearance = appearance6;
            this._btCommand.Size = new System.Drawing.Size(120, 20);
            this._btCommand.TabIndex = 5;
            this._btCommand.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btCommand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btCommand.Click += new System.EventHandler(this._btCommand_Click);
            // 
            // CommandButtonUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btCommand);
            this.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CommandButtonUI";
            this.Size = new System.Drawing.Size(120, 20);
            this.ResumeLayout(false);

		}
		#endregion

        private string _custonButtonCaption;
		public string ID_Command
		{
			get;
			set;
		}
		public string CustomButtonCaption
		{
			get { return _custonButtonCaption; }
			set
			{
				_custonButtonCaption = value;
				this.UpdateButtonCaptopn();
			}
		}
        private IDirectControlViewModel _commandViewModel;
        readonly private Size _originalSize;
        readonly private Size _originalButtonSize;
        readonly private float _originalButtonFontSize; 
		public CommandButtonUI() : base()
		{
			InitializeComponent();
            _originalSize = this.Size;
            _originalButtonSize = this._btCommand.Size;
            _originalButtonFontSize = _btCommand.Font.Size * _pxTopt;
            _btCommand.Text = string.Empty;

            using (var g = this.CreateGraphics())
            {
                _pointToPixel = (0.0f < g.DpiX) ? (96.0f / g.DpiX) : 1.0f;
            }
        }

		private void _btCommand_Click(object sender, EventArgs e)
		{
            if (this._commandViewModel == null)
            {
                return;
            }

            this._commandViewModel.SendXML();
		}

		#region IRootDataUIDirectControl のメンバ
		/// <summary>
		/// ViewModel を更新し表示状態にします
		/// ID を 検索し、対象がなければ disable
		/// </summary>
		/// <param name="viewModel"></param>
		public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
		{
            if (string.IsNullOrEmpty(this.ID_Command))
            {
                this._btCommand.Enabled = false;
                return;
            }
            this._commandViewModel = commandViewModel.FirstOrDefault(one => one.ID == this.ID_Command);
            if (this._commandViewModel == null)
            {
                this._btCommand.Enabled = false;
                return;
            }
            this.UpdateButtonCaptopn();
            if (this._btCommand.DataBindings["Enabled"] != null)
            {
                this._btCommand.DataBindings.Remove(this._btCommand.DataBindings["Enabled"]);
            }
            this._btCommand.DataBindings.Add("Enabled", this._commandViewModel, "Enabled");
        }

        private void UpdateButtonCaptopn()
        {
            if (!string.IsNullOrEmpty(this._custonButtonCaption))
            {
                this._btCommand.Text = this._custonButtonCaption;
                return;
            }
            if (this._commandViewModel != null)
            {
                this._btCommand.Text = this._commandViewModel.DisplayName;
            }
        }
		#endregion
	}
}
