/*
 * Provides small valve-setting panels. A base panel shows OK and Cancel and raises Close. One
 * derived panel holds a rotary-valve position in a numeric box, and the other holds a
 * solenoid-valve position chosen from a list of names. OK runs DoSetParamHandle first and closes
 * only if it returns true or no handler is set; Cancel always closes. RVType or ValveType should
 * be set before ValvePosition, because the allowed range or the list of names depends on the type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.ParamUI
{
	/// <summary>
	/// パラメータを設定し、その可否を返します（false で設定画面は開いたまま）。
	/// </summary>
	public delegate bool DoSetParamDelegate();

	/// <summary>
	/// タイルパネルに表示する設定画面の基底: OK で DoSetParamHandle を呼び、成功すれば閉じる。Cancel は閉じるだけ。
	/// </summary>
	public class ValveSettingControlBase : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
	{
		public event CloseEventHandler Close;

		public DoSetParamDelegate DoSetParamHandle { get; set; }

		protected ValveSettingControlBase()
		{
			Button ok = new Button() { Name = "buttonOK", Text = "OK", Location = new Point(140, 40), Size = new Size(75, 23) };
			Button cancel = new Button() { Name = "buttonCancel", Text = "Cancel", Location = new Point(220, 40), Size = new Size(75, 23) };
			// A false result keeps the panel open. With no handler set, OK behaves like Cancel.
			ok.Click += (s, e) => { if (DoSetParamHandle == null || DoSetParamHandle()) OnClose(); };
			cancel.Click += (s, e) => OnClose();
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.BackColor = Color.FromArgb(222, 224, 227);
			this.Size = new Size(300, 68);
		}

		private void OnClose()
		{
			if (Close != null)
			{
				Close();
			}
		}
	}

	/// <summary>
	/// ロータリーバルブの位置設定: RV2 は 0、1、RV6 は 1～6。範囲外の位置は無視される。
	/// </summary>
	public class RVSettingControl : ValveSettingControlBase
	{
		public enum EnumRVType { RV2, RV6 }

		private EnumRVType _rvType = EnumRVType.RV2;
		/// <summary>
		/// Maximum 1, together with NumericUpDown's default Minimum of 0, matches the RV2 range, so
		/// a fresh control accepts 0 and 1 before RVType is ever set.
		/// </summary>
		private NumericUpDown _position = new NumericUpDown() { Name = "numericPosition", Location = new Point(8, 8), Size = new Size(60, 20), Maximum = 1 };

		public RVSettingControl()
		{
			this.Controls.Add(_position);
		}

		public EnumRVType RVType
		{
			get { return _rvType; }
			set
			{
				_rvType = value;
				// Minimum is set before Maximum, and NumericUpDown clamps Value into each new
				// bound. For example, switching from RV2 at 0 to RV6 moves the value to 1, and
				// switching from RV6 at 5 to RV2 moves it to 1.
				_position.Minimum = (value == EnumRVType.RV6) ? 1 : 0;
				_position.Maximum = (value == EnumRVType.RV6) ? 6 : 1;
			}
		}

		public int ValvePosition
		{
			get { return (int)_position.Value; }
			set
			{
				// A value outside the range is dropped and the previous position is kept. For
				// example, 4 on an RV2 control changes nothing, whereas assigning Value directly
				// would throw ArgumentOutOfRangeException.
				if (_position.Minimum <= value && value <= _position.Maximum)
				{
					_position.Value = value;
				}
			}
		}
	}

	/// <summary>
	/// 電磁弁の位置設定: バルブの種類の位置名から選ぶ。
	/// </summary>
	public class SVSettingControl : ValveSettingControlBase
	{
		private EnumSubControllerSolenoidValveType _valveType = EnumSubControllerSolenoidValveType.None;
		private ComboBox _position = new ComboBox() { Name = "comboPosition", Location = new Point(8, 8), Size = new Size(120, 20), DropDownStyle = ComboBoxStyle.DropDownList };

		public SVSettingControl()
		{
			this.Controls.Add(_position);
			OnValveTypeChanged();
		}

		public EnumSubControllerSolenoidValveType ValveType
		{
			get { return _valveType; }
			set
			{
				if (_valveType != value)
				{
					_valveType = value;
					OnValveTypeChanged();
				}
			}
		}

		public int ValvePosition
		{
			get { return ValveValue.Parse(_valveType, (string)_position.SelectedItem); }
			set { _position.SelectedItem = ValveValue.ToString(_valveType, value); }
		}

		private void OnValveTypeChanged()
		{
			// ValveValue gives the first name for a code it does not know, so the codes 0-123 (123 is the largest, "B-B-B")
			// yield each name of the type once.
			List<string> names = new List<string>();
			for (int code = 0; code <= 123; code++)
			{
				string name = ValveValue.ToString(_valveType, code);
				if (!names.Contains(name))
				{
					names.Add(name);
				}
			}
			_position.Items.Clear();
			_position.Items.AddRange(names.ToArray());
			// Code 0 always adds a name, so index 0 exists. A type change therefore always resets
			// the selection to the first name, and the constructor does the same for the None
			// type.
			_position.SelectedIndex = 0;
		}
	}
}
