/*
 * A button-shaped control whose image shows the wavelength mode. Clicks on its button surface as
 * this control's own Click event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	[DefaultEvent("Click")]
    public partial class ChannelControl : UserControl
	{
		/// <summary>
		/// 波長(モード)
		/// </summary>
		public int Mode
		{
			get
			{
				return _mode;
			}
			set
			{
				// The image is only reloaded when the mode actually changes.
				if (_mode != value)
				{
					_mode = value;
					OnWavelengthModeChanged();
				}
			}
		}
		private int _mode = 1;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ChannelControl()
		{
			InitializeComponent();
			// This call is needed because the field starts at 1 without passing through the Mode
			// setter, so the image for mode 1 would otherwise not be set.
			OnWavelengthModeChanged();
		}

		/// <summary>
		/// 波長(モード) による表示を処理。
		/// </summary>
		private void OnWavelengthModeChanged()
		{
			switch (_mode)
			{
				case 1:
					{
						ultraButton.Appearance.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_Mode1_N;
						break;
					}
				case 2:
					{
						ultraButton.Appearance.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_Mode2_N;
						break;
					}
				case 3:
					{
						ultraButton.Appearance.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_Mode3_N;
						break;
					}
				case 4:
					{
						ultraButton.Appearance.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.Det_Mode4_N;
						break;
					}
				// Modes other than 1 to 4 leave the previous image in place.
				default:
					{
						break;
					}
			}
		}

		private void ultraButton_Click(object sender, EventArgs e)
		{
			// Re-raises the inner button's click as this control's own Click, the default event,
			// so owners can handle clicks on the control itself.
			this.OnClick(e);
		}
	}
}
