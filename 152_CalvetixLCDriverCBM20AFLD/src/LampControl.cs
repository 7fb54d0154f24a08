/*
 * Image buttons for detector tiles. The base class wraps a flat, non-focusable UltraButton that
 * fills the control and reports its clicks as this control's own Click. Subclasses only choose the
 * image size and map a mode number to an image. Setting Mode asks GetImage for an image, and a
 * null answer leaves the previous image in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	/// <summary>
	/// タイル上の画像ボタン。Mode に応じた画像を表示し、ボタンのクリックをこのコントロールの Click として通知する。
	/// </summary>
	[DefaultEvent("Click")]
	public abstract class ModeButtonControl : UserControl
	{
		private readonly UltraButton _ultraButton = new UltraButton();
		/// <summary>
		/// -1 holds only until the constructor sets Mode to 0.
		/// </summary>
		private int _mode = -1;

		protected ModeButtonControl(Size imageSize)
		{
			this._ultraButton.AcceptsFocus = false;
			this._ultraButton.Appearance.BackColor = Color.FromArgb(236, 237, 239);
			this._ultraButton.Appearance.BorderColor = Color.FromArgb(137, 140, 143);
			this._ultraButton.ButtonStyle = UIElementButtonStyle.Flat;
			this._ultraButton.HotTrackAppearance.BackColor = Color.FromArgb(217, 234, 255);
			this._ultraButton.PressedAppearance.BackColor = Color.FromArgb(195, 222, 255);
			this._ultraButton.ImageSize = imageSize;
			this._ultraButton.Dock = DockStyle.Fill;
			this._ultraButton.ShowFocusRect = false;
			this._ultraButton.ShowOutline = false;
			this._ultraButton.UseHotTracking = DefaultableBoolean.True;
			this._ultraButton.UseOsThemes = DefaultableBoolean.False;
			// Routing through OnClick raises this control's Click with this control as sender, so
			// handlers attached to the control rather than to the inner button run.
			this._ultraButton.Click += (sender, e) => this.OnClick(e);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this._ultraButton);
			// This calls the abstract GetImage during base construction, before a subclass
			// constructor body runs, so an override must not depend on anything that constructor
			// sets up. For L_ChannelControl, mode 0 has no image, so that button starts with none.
			this.Mode = 0;
		}

		/// <summary>表示モード。画像のないモードでは前の画像のまま。</summary>
		public int Mode
		{
			get { return _mode; }
			set
			{
				// The mode is stored even when it has no image, so Mode can read back 7 while the
				// image of the last valid mode is still shown.
				_mode = value;
				Image image = GetImage(value);
				if (image != null)
				{
					this._ultraButton.Appearance.Image = image;
				}
			}
		}

		protected abstract Image GetImage(int mode);
	}

	/// <summary>ランプ (0: 消灯, 1: 点灯) ボタン</summary>
	public class LampControl : ModeButtonControl
	{
		public LampControl() : base(new Size(28, 25)) { }

		protected override Image GetImage(int mode)
		{
			// 1 gives the lit image and 0 the unlit one; any other value gives null, which keeps
			// the current image.
			return (mode == 1) ? Properties.Resources.Det_Lamp_ON_N : (mode == 0) ? Properties.Resources.Det_Lamp_OFF_N : null;
		}
	}

	/// <summary>大きいタイルのランプボタン</summary>
	public class L_LampControl : ModeButtonControl
	{
		public L_LampControl() : base(new Size(38, 34)) { }

		protected override Image GetImage(int mode)
		{
			return (mode == 1) ? Properties.Resources.L_Det_Lamp_ON_N : (mode == 0) ? Properties.Resources.L_Det_Lamp_OFF_N : null;
		}
	}

	/// <summary>大きいタイルの波長モード (1 - 4ch) ボタン</summary>
	public class L_ChannelControl : ModeButtonControl
	{
		public L_ChannelControl() : base(new Size(38, 34)) { }

		protected override Image GetImage(int mode)
		{
			// Modes 1 to 4 each have an image; 0 and every other value give null.
			switch (mode)
			{
				case 1: return Properties.Resources.L_Det_Mode1_N;
				case 2: return Properties.Resources.L_Det_Mode2_N;
				case 3: return Properties.Resources.L_Det_Mode3_N;
				case 4: return Properties.Resources.L_Det_Mode4_N;
				default: return null;
			}
		}
	}
}
