/*
 * Lets the user pick one of four positions, 1 to 4, with radio buttons labelled A to D. The field
 * and the checked button are kept in step in both directions.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
	public partial class SVSettingControl_10AL : UserControl
	{
		/// <summary>
		/// ロータバルブ位置
		/// 1.A
		/// 2.B
		/// 3.C
		/// 4.D
		/// </summary>
		public int ValvePosition
		{
			get
			{
				// Reads the buttons first, so the returned value always follows the checked
				// button.
				UpdateValvePosition();
				return _valvePosition;
			}
			set
			{
				if (value < 1 || 4 < value)
					return;
				if (_valvePosition != value)
				{
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}
		private int _valvePosition = 1;

		public SVSettingControl_10AL()
		{
			InitializeComponent();
			// Checks A for the initial value 1, which the setter would not apply.
			OnValvePositionChanged();
		}

		private void UpdateValvePosition()
		{
			// If no button is checked, the field keeps its previous value.
			if (radioButtonA.Checked)
				_valvePosition = 1;
			else if (radioButtonB.Checked)
				_valvePosition = 2;
			else if (radioButtonC.Checked)
				_valvePosition = 3;
			else if (radioButtonD.Checked)
				_valvePosition = 4;
		}

		private void OnValvePositionChanged()
		{
			switch (_valvePosition)
			{
				case 1://A
					radioButtonA.Checked = true;
					break;
				case 2://B
					radioButtonB.Checked = true;
					break;
				case 3://C
					radioButtonC.Checked = true;
					break;
				case 4://D
					radioButtonD.Checked = true;
					break;
			}
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateValvePosition();
		}

	}
}
