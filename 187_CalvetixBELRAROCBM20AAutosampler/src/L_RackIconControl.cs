/*
 * Shows one rack position as an icon plus a name label, both chosen from an integer rack code.
 * Setting RackCode to a new value calls OnRackCodeChanged, which uses the LabelText, RackIndex and
 * PlateIndex lookups to pick a resource string and images from the two image lists built in
 * InitializeComponent. Vial rack codes show a single rack picture. Plate codes show the same plate
 * picture twice, side by side. Any other code leaves every picture hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// Lハードシンガルートの各ラックを表すアイコン画像です。
	/// </summary>
	[DefaultEvent("Click")]
	public partial class L_RackIconControl : UserControl
	{
		/// <summary>
		/// Starts at 49, so a new control shows the 1.5mL*105 rack. The constructor applies this
		/// value, since a field initializer never passes through the setter.
		/// </summary>
		private int _rackCode = 49;

		public int RackCode
		{
			get { return this._rackCode; }
			set
			{
				// Assigning the current value again does nothing, so the display is rebuilt only
				// on a real change.
				if (this._rackCode != value)
				{
					this._rackCode = value;
					this.OnRackCodeChanged();
				}
			}
		}

		public L_RackIconControl()
		{
			InitializeComponent();

			// Must come after InitializeComponent, because the refresh writes to the label and
			// picture boxes created there.
			this.OnRackCodeChanged();
		}

		/// <summary>
		/// RackCodeが変更された時の処理を行います。
		/// </summary>
		private void OnRackCodeChanged()
		{
			this.SuspendLayout();

			// The rack picture and the first plate picture both sit at (0,0), so all three are
			// hidden before one set is shown again. A code matching no case leaves only the label.
			this.ultraPictureBoxRack.Visible = false;
			this.ultraPictureBoxPlate1.Visible = false;
			this.ultraPictureBoxPlate2.Visible = false;

			this.ultraLabelName.Text = LabelText;

			// Example: code 68 sets the MTP 96 name and shows image 0 of imageListPlate in both
			// plate boxes, at x 0 and x 42.
			switch (this._rackCode)
			{
				case 49: // 1.5mL*105
				case 65: // 1.5mL*70 cooled
				case 66: // 1mL cooled
				case 67: // 4mL cooled
				case -1: // None
				case 252: // None
				{
					// RackIndex follows the key order set in InitializeComponent. For example, 65
					// gives index 1, the L_Rack_70_M image.
					this.ultraPictureBoxRack.Image = imageListRack.Images[RackIndex];
					this.ultraPictureBoxRack.Visible = true;
				}
				break;

				case 68: // MTP96well
				case 69: // MTP384well
				case 70: // DWP96well
				case 71: // DWP384well
				{
					this.ultraPictureBoxPlate1.Image = imageListPlate.Images[PlateIndex];
					this.ultraPictureBoxPlate2.Image = imageListPlate.Images[PlateIndex];
					this.ultraPictureBoxPlate1.Visible = true;
					this.ultraPictureBoxPlate2.Visible = true;
				}
				break;
			}

			this.ResumeLayout(false);
			// ResumeLayout(false) skips the pending layout, so this single PerformLayout lays out
			// all the changes at once.
			this.PerformLayout();
		}

		/// <summary>
		/// イメージリストのインデックスを取得する
		/// </summary>
		private int RackIndex
		{
			get
			{
				switch (this._rackCode)
				{
					case 49: // 1.5mL*105
						return 0;

					case 65: // 1.5mL*70 cooled
						return 1;

					case 66: // 1mL cooled
						return 2;

					case 67: // 4mL cooled
						return 3;

					case -1: // None
					case 252: // None
						return 4;
				}
				return 0;
			}
		}

		/// <summary>
		/// イメージリストのインデックスを取得する
		/// </summary>
		private int PlateIndex
		{
			get
			{
				switch (this._rackCode)
				{
					case 68: // MTP96well
						return 0;

					case 69: // MTP384well
						return 1;

					case 70: // DWP96well
						return 2;

					case 71: // DWP384well
						return 3;
				}
				return 0;
			}
		}

		/// <summary>
		/// ラック名称のラベルの文字列を取得します。
		/// </summary>
		private string LabelText
		{
			get
			{
				switch (this._rackCode)
				{
					case 49:	// 1.5mL*105
						{
							return Properties.Resources.RackName_1P5ML;
						}
					case 65:	// 1.5mL*70 cooled
						{
							return Properties.Resources.RackName_1P5ML_COOL;
						}
					case 66:	// 1mL cooled
						{
							return Properties.Resources.RackName_1ML_COOL;
						}
					case 67:	// 4mL cooled
						{
							return Properties.Resources.RackName_4ML_COOL;
						}
					case 68:	// MTP96well
						{
							return Properties.Resources.RackName_MTP_96_COOL;
						}
					case 69:	// MTP384well
						{
							return Properties.Resources.RackName_MTP_384_COOL;
						}
					case 70:	// DWP96well
						{
							return Properties.Resources.RackName_DWP_96_COOL;
						}
					case 71:	// DWP384well
						{
							return Properties.Resources.RackName_DWP_384_COOL;
						}
					case 252:	// None
						{
							return Properties.Resources.RackName_NONE;
						}
				}
				// Unlisted codes, including -1, give an empty label, while 252 gets the None name.
				return string.Empty;
			}
		}
	}
}
