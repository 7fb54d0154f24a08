/*
 * Shows up to four channels, each as a signal readout next to an Ex/Em wavelength box, and turns
 * clicks on those boxes into per-channel events. Every value lives in a private field, and its
 * setter stores it and then writes it into the child controls of the current layout.
 * WavelengthMode picks the layout: modes 1 and 2 use the single-row panels with the larger font,
 * while modes 3 and 4 use the two-row panels, with the fourth channel's widgets hidden in mode 3.
 * A mode change rebuilds the shown panels and writes all stored values into them again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;


namespace Calvetix.LCDriver.CBM20A.FLD
{
	[DefaultEvent("Click")]
	public partial class L_SignalControl : UserControl
	{
		/// <summary>
		/// Starts at 1, so a new control shows only the Ch1 panel.
		/// </summary>
		private int _wavelengthMode = 1;
		private bool _wavelength1_Selected;
		private bool _wavelength2_Selected;
		private bool _wavelength3_Selected;
		private bool _wavelength4_Selected;
		private string _ex1 = string.Empty;
		private string _em1 = string.Empty;
		private string _ex2 = string.Empty;
		private string _em2 = string.Empty;
		private string _ex3 = string.Empty;
		private string _em3 = string.Empty;
		private string _ex4 = string.Empty;
		private string _em4 = string.Empty;
		private string _signal1 = string.Empty;
		private string _signal2 = string.Empty;
		private string _signal3 = string.Empty;
		private string _signal4 = string.Empty;
		/// <summary>
		/// Values outside 1 to 4 are ignored and the old mode stays; for example, setting 5 while
		/// in mode 2 leaves mode 2. Setting the current mode again skips the rebuild.
		/// </summary>
		public int WavelengthMode
		{
			set
			{
				if ((1 <= value) && (value <= 4))
				{
					if (_wavelengthMode != value)
					{
						_wavelengthMode = value;
						this.OnWavelengthModeChanged();
					}
				}
			}
			get
			{
				return _wavelengthMode;
			}
		}
		/// <summary>
		/// Only a real change refreshes the boxes. A flag for a channel the current mode does not
		/// show is kept and applied when a later mode shows that channel.
		/// </summary>
		public bool Wavelength1_Selected
		{
			set
			{
				if (_wavelength1_Selected != value)
				{
					_wavelength1_Selected = value;
					this.OnSelectedChanged();
				}
			}
			get
			{
				return _wavelength1_Selected;
			}
		}
		public bool Wavelength2_Selected
		{
			set
			{
				if (_wavelength2_Selected != value)
				{
					_wavelength2_Selected = value;
					this.OnSelectedChanged();
				}
			}
			get
			{
				return _wavelength2_Selected;
			}
		}
		public bool Wavelength3_Selected
		{
			set
			{
				if (_wavelength3_Selected != value)
				{
					_wavelength3_Selected = value;
					this.OnSelectedChanged();
				}
			}
			get
			{
				return _wavelength3_Selected;
			}
		}
		public bool Wavelength4_Selected
		{
			set
			{
				if (_wavelength4_Selected != value)
				{
					_wavelength4_Selected = value;
					this.OnSelectedChanged();
				}
			}
			get
			{
				return _wavelength4_Selected;
			}
		}
		/// <summary>
		/// Unlike the selection flags, every assignment writes all visible wavelength texts again,
		/// even when the value is unchanged.
		/// </summary>
		public string Ex1
		{
			set
			{
				_ex1 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _ex1;
			}
		}
		public string Em1
		{
			set
			{
				_em1 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _em1;
			}
		}
		public string Ex2
		{
			set
			{
				_ex2 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _ex2;
			}
		}
		public string Em2
		{
			set
			{
				_em2 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _em2;
			}
		}
		public string Ex3
		{
			set
			{
				_ex3 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _ex3;
			}
		}
		public string Em3
		{
			set
			{
				_em3 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _em3;
			}
		}
		public string Ex4
		{
			set
			{
				_ex4 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _ex4;
			}
		}
		public string Em4
		{
			set
			{
				_em4 = value;
				this.OnWavelengthChanged();
			}
			get
			{
				return _em4;
			}
		}
		/// <summary>
		/// Works like Ex/Em: the value is stored, then every readout of the current layout is
		/// refreshed.
		/// </summary>
		public string Signal1
		{
			set
			{
				_signal1 = value;
				this.OnSignalChanged();
			}
			get
			{
				return _signal1;
			}
		}
		public string Signal2
		{
			set
			{
				_signal2 = value;
				this.OnSignalChanged();
			}
			get
			{
				return _signal2;
			}
		}
		public string Signal3
		{
			set
			{
				_signal3 = value;
				this.OnSignalChanged();
			}
			get
			{
				return _signal3;
			}
		}
		public string Signal4
		{
			set
			{
				_signal4 = value;
				this.OnSignalChanged();
			}
			get
			{
				return _signal4;
			}
		}
		/// <summary>
		/// Raised with the clicked child box as sender. Channels 1 and 2 fire from either layout's
		/// box, so subscribers need not know the mode.
		/// </summary>
		public event System.EventHandler Wavelength1_Click;
		public event System.EventHandler Wavelength2_Click;
		public event System.EventHandler Wavelength3_Click;
		public event System.EventHandler Wavelength4_Click;
		public L_SignalControl()
			: base()
		{
			InitializeComponent();
			// InitializeComponent adds all four panels, and this call keeps only the mode-1 panel.
			// It also replaces the "000" placeholders with the stored empty strings.
			this.OnWavelengthModeChanged();
		}
		private void OnWavelengthModeChanged()
		{
			this.SuspendLayout();
			// Clear detaches the panels without disposing them, and the fields keep them so they
			// can be added again.
			this.Controls.Clear();
			switch (_wavelengthMode)
			{
				case 1:
					this.Controls.Add(ultraPanelL1);
					break;
				case 2:
					this.Controls.Add(ultraPanelL1);
					this.Controls.Add(ultraPanelR1);
					break;
				case 3:
					// Both two-row panels are used here; the right one shows only Ch3 because the
					// Ch4 name label, readout, slash label and box are hidden.
					this.Controls.Add(ultraPanelL2);
					this.Controls.Add(ultraPanelR2);
					ultraLabelCh4.Visible = false;
					monitSignal4.Visible = false;
					ultraLabelCh4_2.Visible = false;
					wavelengthControl4.Visible = false;
					break;
				case 4:
					this.Controls.Add(ultraPanelL2);
					this.Controls.Add(ultraPanelR2);
					// Visibility set in mode 3 stays until changed, so mode 4 has to turn the Ch4
					// widgets back on.
					ultraLabelCh4.Visible = true;
					monitSignal4.Visible = true;
					ultraLabelCh4_2.Visible = true;
					wavelengthControl4.Visible = true;
					break;
				default:
					break;
			}
			// The newly shown layout may still hold values from when it was last shown, so
			// selection, wavelengths and signals are all written again.
			this.OnSelectedChanged();
			this.OnWavelengthChanged();
			this.OnSignalChanged();
			// Layout is applied once, after the panels and their values are in place.
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void OnSelectedChanged()
		{
			// Only boxes of the current layout are written; for example, in mode 2 the channel 3
			// and 4 flags are kept but shown nowhere.
			switch (_wavelengthMode)
			{
				case 1:
					wavelengthControl1.Selected = _wavelength1_Selected;
					break;
				case 2:
					wavelengthControl1.Selected = _wavelength1_Selected;
					wavelengthControl2.Selected = _wavelength2_Selected;
					break;
				case 3:
					wavelengthControl1_2.Selected = _wavelength1_Selected;
					wavelengthControl2_2.Selected = _wavelength2_Selected;
					wavelengthControl3.Selected = _wavelength3_Selected;
					break;
				case 4:
					wavelengthControl1_2.Selected = _wavelength1_Selected;
					wavelengthControl2_2.Selected = _wavelength2_Selected;
					wavelengthControl3.Selected = _wavelength3_Selected;
					wavelengthControl4.Selected = _wavelength4_Selected;
					break;
				default:
					break;
			}
		}
		private void OnWavelengthChanged()
		{
			// Modes 1 and 2 write wavelengthControl1 and wavelengthControl2. Modes 3 and 4 write
			// the _2 boxes for channels 1 and 2 and wavelengthControl3 and wavelengthControl4.
			switch (_wavelengthMode)
			{
				case 1:
					wavelengthControl1.ExText = _ex1;
					wavelengthControl1.EmText = _em1;
					break;
				case 2:
					wavelengthControl1.ExText = _ex1;
					wavelengthControl1.EmText = _em1;
					wavelengthControl2.ExText = _ex2;
					wavelengthControl2.EmText = _em2;
					break;
				case 3:
					wavelengthControl1_2.ExText = _ex1;
					wavelengthControl1_2.EmText = _em1;
					wavelengthControl2_2.ExText = _ex2;
					wavelengthControl2_2.EmText = _em2;
					wavelengthControl3.ExText = _ex3;
					wavelengthControl3.EmText = _em3;
					break;
				case 4:
					wavelengthControl1_2.ExText = _ex1;
					wavelengthControl1_2.EmText = _em1;
					wavelengthControl2_2.ExText = _ex2;
					wavelengthControl2_2.EmText = _em2;
					wavelengthControl3.ExText = _ex3;
					wavelengthControl3.EmText = _em3;
					wavelengthControl4.ExText = _ex4;
					wavelengthControl4.EmText = _em4;
					break;
				default:
					break;
			}
		}
		private void OnSignalChanged()
		{
			// Uses the same mode-to-control mapping as the selection and wavelength updates, but
			// writes the readouts' Text.
			switch (_wavelengthMode)
			{
				case 1:
					monitSignal1.Text = _signal1;
					break;
				case 2:
					monitSignal1.Text = _signal1;
					monitSignal2.Text = _signal2;
					break;
				case 3:
					monitSignal1_2.Text = _signal1;
					monitSignal2_2.Text = _signal2;
					monitSignal3.Text = _signal3;
					break;
				case 4:
					monitSignal1_2.Text = _signal1;
					monitSignal2_2.Text = _signal2;
					monitSignal3.Text = _signal3;
					monitSignal4.Text = _signal4;
					break;
				default:
					break;
			}
		}
		private void wavelengthControl1_Click(object sender, EventArgs e)
		{
			// Raised only when someone has subscribed; the sender passed on is the child box, not
			// this control.
			if (this.Wavelength1_Click != null)
			{
				this.Wavelength1_Click(sender, e);
			}
		}
		private void wavelengthControl2_Click(object sender, EventArgs e)
		{
			if (this.Wavelength2_Click != null)
			{
				this.Wavelength2_Click(sender, e);
			}
		}
		/// <summary>
		/// The two-row channel-1 box raises the same event as the single-row one.
		/// </summary>
		private void wavelengthControl1_2_Click(object sender, EventArgs e)
		{
			if (this.Wavelength1_Click != null)
			{
				this.Wavelength1_Click(sender, e);
			}
		}
		private void wavelengthControl2_2_Click(object sender, EventArgs e)
		{
			if (this.Wavelength2_Click != null)
			{
				this.Wavelength2_Click(sender, e);
			}
		}
		private void wavelengthControl3_Click(object sender, EventArgs e)
		{
			if (this.Wavelength3_Click != null)
			{
				this.Wavelength3_Click(sender, e);
			}
		}
		/// <summary>
		/// wavelengthControl4 is visible only in mode 4, so this event comes only from that layout.
		/// </summary>
		private void wavelengthControl4_Click(object sender, EventArgs e)
		{
			if (this.Wavelength4_Click != null)
			{
				this.Wavelength4_Click(sender, e);
			}
		}
	}
}
