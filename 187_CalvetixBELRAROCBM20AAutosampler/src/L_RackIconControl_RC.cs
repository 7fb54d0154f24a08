/*
 * Shows one plate rack as a single small image beside its name. Both are picked from an integer
 * rack code with its own numbering (1 to 4, 7, 0 and -1). A change of RackCode runs
 * OnRackCodeChanged to refresh the label and picture, and the constructor runs it once after
 * InitializeComponent.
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
	public partial class L_RackIconControl_RC : UserControl
	{
		/// <summary>
		/// Starts at 1, MTP96well, which the constructor's refresh displays since the setter is
		/// bypassed.
		/// </summary>
		private int _rackCode = 1;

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

		public L_RackIconControl_RC()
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
			this.ultraPictureBoxPlate.Image = imageListPlate.Images[PlateIndex];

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
					case 1: // MTP96well
						return 0;

					case 2: // MTP384well
						return 1;

					case 4: // DWP96well
						return 2;

					// Codes 3 and 4 follow the image key order, not numeric order: 4 (DWP96well)
					// maps to index 2 and 3 (DWP384well) to index 3.
					case 3: // DWP384well
						return 3;

					case 7: // 1.5mL
						return 4;

					case 0: // None
					case -1:
						return 5;
				}
				// Any other code, such as 5 or 6, falls back to the MTP96 image, while LabelText
				// returns an empty string for it.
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
					case 1:	// MTP96well
						{
							return Properties.Resources.RackName_RC_MTP96;
						}
					case 2:	// MTP384well
						{
							return Properties.Resources.RackName_RC_MTP384;
						}
					case 4:	// DWP96well
						{
							return Properties.Resources.RackName_RC_DWP96;
						}
					case 3:	// DWP384well
						{
							return Properties.Resources.RackName_RC_DWP384;
						}
					case 7:	// 1.5mL
						{
							return Properties.Resources.RackName_RC_1P5ML;
						}
					case 0:	// None
						{
							return Properties.Resources.RackName_RC_NONE;
						}
				}
				return string.Empty;
			}
		}
	}
}
