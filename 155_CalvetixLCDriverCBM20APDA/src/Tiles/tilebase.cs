/*
 * Base class for the tiles that owns the shared binding source, the tooltip and an optional
 * StatusUI for subclasses to bind to and call. The binding source is first set to the TileData
 * type, so its bindings have a schema before a TileData instance is assigned.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.PDA.Tiles
{
	public class TileBase : System.Windows.Forms.UserControl
	{
		protected StatusUI _statusUI;

		private IContainer components;

		protected BindingSource _tileDataBindingSource;

		protected ToolTip _toolTip;

		public BindingSource BindingSource
		{
			get
			{
				return this._tileDataBindingSource;
			}
		}

		public TileBase()
		{
			this.InitializeComponent();
		}

		internal void SetStatusUI(StatusUI statusUI)
		{
			this._statusUI = statusUI;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._tileDataBindingSource = new BindingSource(this.components);
			this._toolTip = new ToolTip(this.components);
			((ISupportInitialize)this._tileDataBindingSource).BeginInit();
			base.SuspendLayout();
			this._tileDataBindingSource.DataSource = typeof(TileData);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Name = "TileBase";
			((ISupportInitialize)this._tileDataBindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
