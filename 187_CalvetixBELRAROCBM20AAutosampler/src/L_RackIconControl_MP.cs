/*
 * Shows a plate rack position as one plate image drawn twice, one above the other, with a name
 * label and a settable position letter. Setting RackCode to a new value refreshes the label text
 * and both pictures through the PlateIndex and LabelText lookups. The constructor does the first
 * refresh after InitializeComponent has created the controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// Lハードシンガルートの各プレートラックを表すアイコン画像です。
	/// </summary>
	[DefaultEvent("Click")]
	public partial class L_RackIconControl_MP : UserControl
	{
		/// <summary>
		/// Starts at 84, the MTP96well code, so a new control shows image 0 and the MP MTP96 name.
		/// </summary>
		private int _rackCode = 84;

		public int RackCode
		{
			get { return this._rackCode; }
			set
			{
				if (this._rackCode != value)
				{
					this._rackCode = value;
					this.OnRackCodeChanged();
				}
			}
		}

		/// <summary>
		/// Passes straight through to the small label under the plates, which starts as "L".
		/// </summary>
		public string LMR_Text
		{
			get { return this.ultraLabelLMR.Text; }
			set { this.ultraLabelLMR.Text = value; }
		}

		public L_RackIconControl_MP()
		{
			InitializeComponent();

			this.OnRackCodeChanged();
		}

		/// <summary>
		/// RackCodeが変更された時の処理を行います。
		/// </summary>
		private void OnRackCodeChanged()
		{
			this.SuspendLayout();

			this.ultraLabelName.Text = LabelText;
			// Nothing is hidden here, so an unlisted code still shows image 0 in both boxes with
			// an empty label.
			this.ultraPictureBoxPlate1.Image = imageListPlate.Images[PlateIndex];
			this.ultraPictureBoxPlate2.Image = imageListPlate.Images[PlateIndex];

			this.ResumeLayout(false);
			this.PerformLayout();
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
					case 84: // MTP96well
						return 0;

					case 85: // MTP384well
						return 1;

					case 86: // DWP96well
						return 2;

					case 87: // DWP384well
						return 3;

					case 83: // 1.5mL
						return 4;

					case 252: // None
					case -1:
						// Both map to index 5, the L_Plate_None_MP image, but LabelText names only
						// 252, so -1 gets an empty label.
						return 5;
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
					case 84:	// MTP96well
						{
							return Properties.Resources.RackName_MP_MTP96;
						}
					case 85:	// MTP384well
						{
							return Properties.Resources.RackName_MP_MTP384;
						}
					case 86:	// DWP96well
						{
							return Properties.Resources.RackName_MP_DWP96;
						}
					case 87:	// DWP384well
						{
							return Properties.Resources.RackName_MP_DWP384;
						}
					case 83:	// 1.5mL
						{
							return Properties.Resources.RackName_MP_1P5ML;
						}
					case 252:	// None
						{
							return Properties.Resources.RackName_MP_NONE;
						}
				}
				return string.Empty;
			}
		}
	}
}
