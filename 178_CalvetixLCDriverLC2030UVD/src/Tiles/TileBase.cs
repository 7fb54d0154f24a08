/*
 * Provides the parts shared by the UV detector tiles: a BindingSource, a tool tip and a link to
 * the StatusUI. The BindingSource starts typed to StatusUIData for design-time binding, and
 * StatusUI later sets the real data object. The wavelength click handlers forward to StatusUI once
 * SetStatusUI has been called and are ignored before that.
 */
using System;

namespace Calvetix.LCDriver.LC2030.UVD.Tiles
{
	/// <summary>
	/// UV検出器のタイルの基底クラス。ステータスデータを BindingSource で受け、操作を StatusUI に渡す。
	/// </summary>
	public class TileBase : System.Windows.Forms.UserControl, Calvetix.LCDriver.LCBaseUI.ITileBase
    {
        private System.ComponentModel.IContainer components;
        protected global::System.Windows.Forms.BindingSource bindingSource;
        protected global::System.Windows.Forms.ToolTip toolTip;
        protected StatusUI _statusUI;

        public TileBase()
        {
            // The container owns the binding source and the tool tip, so Dispose releases them
            // together.
            this.components = new System.ComponentModel.Container();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource.DataSource = typeof(StatusUIData);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Name = "TileBase";
        }

        public System.Windows.Forms.BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

		protected void Wave1_Click(object sender, EventArgs e)
		{
		    if (_statusUI != null)
			{
				_statusUI.paramWave1_Click();
			}
		}

		protected void Wave2_Click(object sender, EventArgs e)
		{
		    if (_statusUI != null)
			{
				_statusUI.paramWave2_Click();
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
