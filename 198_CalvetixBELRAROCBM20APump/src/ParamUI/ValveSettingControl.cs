using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
	/// <summary>
	/// Solenoid valve position setting panel; the choices are the position names of the valve type.
	/// </summary>
	public class ValveSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
	{
		private readonly ComboBox _comboPosition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(16, 16), Size = new Size(120, 22) };
		private readonly Button _buttonOK = new Button { Text = "OK", Location = new Point(16, 52), Size = new Size(75, 26) };
		private readonly Button _buttonCancel = new Button { Text = "Cancel", Location = new Point(100, 52), Size = new Size(75, 26) };
		private EnumSolenoidValveType _valveType = EnumSolenoidValveType.None;

		public ValveSettingControl()
		{
			this.Size = new Size(200, 90);
			this.Controls.Add(_comboPosition);
			this.Controls.Add(_buttonOK);
			this.Controls.Add(_buttonCancel);
			_buttonOK.Click += (sender, e) =>
			{
				// A handler that returns false keeps the panel open.
				if ((DoSetParamHandle != null) && (!DoSetParamHandle()))
				{
					return;
				}
				if (Close != null)
				{
					Close();
				}
			};
			_buttonCancel.Click += (sender, e) => { if (Close != null) { Close(); } };
			this.ValveType = EnumSolenoidValveType.FCV10AL;
		}

		/// <summary>Valve type; the choices are its position names.</summary>
		public EnumSolenoidValveType ValveType
		{
			get { return _valveType; }
			set
			{
				_valveType = value;
				List<string> names = new List<string>();
				for (int position = 0; position < 16; position++)
				{
					string name = ValveValue.ToString(value, position);
					if (!string.IsNullOrEmpty(name) && !names.Contains(name) && ValveValue.Parse(value, name) == position)
					{
						names.Add(name);
					}
				}
				_comboPosition.Items.Clear();
				_comboPosition.Items.AddRange(names.ToArray());
			}
		}

		/// <summary>Valve position (device value).</summary>
		public int ValvePosition
		{
			get { return (_comboPosition.SelectedItem == null) ? 0 : ValveValue.Parse(_valveType, (string)_comboPosition.SelectedItem); }
			set { _comboPosition.SelectedItem = ValveValue.ToString(_valveType, value); }
		}

		/// <summary>Called when OK is clicked; the panel closes only when it returns true.</summary>
		public DoSetParamDelegate DoSetParamHandle { get; set; }

		/// <summary>Raised after OK or Cancel.</summary>
		public event CloseEventHandler Close;
	}
}
