/*
 * Lets the user set a rotary valve position through one of four child setting controls, of which
 * only the one matching the valve type and the column-settings flag is shown. Setting ValveType or
 * UseColumnSettings reruns OnConfigChanged, which hides all four, shows the chosen one and pushes
 * the stored _valvePosition into it. The ValvePosition getter first reads back from the visible
 * child, and the setter stores the value and pushes it out. The column nickname setters copy their
 * text into the column-style children. OK calls DoSetParamHandle and raises Close unless that
 * handler returns false, while Cancel raises Close directly.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
	public partial class ValveSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
	{
		public event CloseEventHandler Close = null;
        public DoSetParamDelegate DoSetParamHandle { get; set; }

		/// <summary>
		/// _useColumnSettings and _valveType together choose which of the four child controls is
		/// visible and carries the position.
		/// </summary>
		private bool _useColumnSettings = false;
		private EnumOvenValveType _valveType = EnumOvenValveType.FCV12AH;
		private string _column1_Nickname = string.Empty;
		private string _column2_Nickname = string.Empty;
		private string _column3_Nickname = string.Empty;
		private string _column4_Nickname = string.Empty;
		private string _column5_Nickname = string.Empty;
		private string _column6_Nickname = string.Empty;
		/// <summary>
		/// Cached position. It matches the visible child only right after UpdateValvePosition or
		/// OnValvePositionChanged has run.
		/// </summary>
		private int _valvePosition = 0;

		public ValveSettingControl()
        {
            InitializeComponent();
			// Runs once so the visible child matches the defaults, FCV12AH without column
			// settings, which shows the two-position control.
			OnConfigChanged();
		}
		private void OnConfigChanged()
		{
			this.SuspendLayout();
			// All four children are hidden first, so a valve type outside the cases below leaves
			// none of them visible.
			this.rvSettingControl_2pos.Visible = false;
			this.rvSettingControl_6pos.Visible = false;
			this.rvSettingControl_Column2.Visible = false;
			this.rvSettingControl_Column6.Visible = false;
			switch (_valveType)
			{
				// FCV12AH and FCV32AH share the two-position children.
				case EnumOvenValveType.FCV12AH:
				case EnumOvenValveType.FCV32AH:
					if (_useColumnSettings)
					{
						this.rvSettingControl_Column2.Visible = true;
					}
					else
					{
						this.rvSettingControl_2pos.Visible = true;
					}
					break;
				// FCV14AH uses the six-position children.
				case EnumOvenValveType.FCV14AH:
					if (_useColumnSettings)
					{
						this.rvSettingControl_Column6.Visible = true;
					}
					else
					{
						this.rvSettingControl_6pos.Visible = true;
					}
					break;
			}

			// The newly shown child receives the cached position, so its own earlier value is
			// overwritten.
			OnValvePositionChanged();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Reads the position back from the child chosen by the same type and flag rules as
		/// OnConfigChanged. For a valve type not listed, _valvePosition keeps its last value.
		/// </summary>
		private void UpdateValvePosition()
		{
			switch (_valveType)
			{
				case EnumOvenValveType.FCV12AH:
				case EnumOvenValveType.FCV32AH:
					if (_useColumnSettings)
					{
						_valvePosition = this.rvSettingControl_Column2.ValvePosition;
					}
					else
					{
						_valvePosition = this.rvSettingControl_2pos.ValvePosition;
					}
					break;
				case EnumOvenValveType.FCV14AH:
					if (_useColumnSettings)
					{
						_valvePosition = this.rvSettingControl_Column6.ValvePosition;
					}
					else
					{
						_valvePosition = this.rvSettingControl_6pos.ValvePosition;
					}
					break;
			}
		}
		/// <summary>
		/// Counterpart of UpdateValvePosition: it writes _valvePosition to the child chosen by the
		/// same rules. For a valve type not listed, nothing is written.
		/// </summary>
		private void OnValvePositionChanged()
		{
			switch (_valveType)
			{
				case EnumOvenValveType.FCV12AH:
				case EnumOvenValveType.FCV32AH:
					if (_useColumnSettings)
					{
						this.rvSettingControl_Column2.ValvePosition = _valvePosition;
					}
					else
					{
						this.rvSettingControl_2pos.ValvePosition = _valvePosition;
					}
					break;
				case EnumOvenValveType.FCV14AH:
					if (_useColumnSettings)
					{
						this.rvSettingControl_Column6.ValvePosition = _valvePosition;
					}
					else
					{
						this.rvSettingControl_6pos.ValvePosition = _valvePosition;
					}
					break;
			}
		}

		/// <summary>
		/// [OK]ボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonOK_Click(object sender, EventArgs e)
		{

			// A null handler counts as success. A handler that returns false keeps the control
			// open, and Close is not raised.
			if( DoSetParamHandle != null && ! DoSetParamHandle() ) return;

			// RapidControl部品終了イベント
			if (Close != null) Close();
		}

		/// <summary>
		/// [Cancel]ボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonCancel_Click(object sender, EventArgs e)
		{
			// RapidControl部品終了イベント
			if (Close != null) Close();
		}

		/// <summary>
		/// Model
        /// </summary>
		public EnumOvenValveType ValveType
		{
			get{return _valveType;}
			set
			{
				// Only a real change rebuilds the layout, so assigning the current value again
				// does nothing.
				if(_valveType != value)
				{
					_valveType = value;
					OnConfigChanged();
				}
			}
		}
		/// <summary>
		/// Use Column Nickname
		/// </summary>
		public bool UseColumnSettings
		{
			get { return _useColumnSettings; }
			set
			{
				if (_useColumnSettings != value)
				{
					_useColumnSettings = value;
					OnConfigChanged();
				}
			}
		}
		/// <summary>
		/// Column1 Nickname
		/// </summary>
		public string Column1_Nickname
		{
			get{return _column1_Nickname;}
			set
			{
				_column1_Nickname = value;
				// Nicknames 1 and 2 go to both column-style children, since the two-column and
				// six-column controls both have them.
				this.rvSettingControl_Column2.Nickname1 = _column1_Nickname;
				this.rvSettingControl_Column6.Nickname1 = _column1_Nickname;
			}
		}
		/// <summary>
		/// Column2 Nickname
		/// </summary>
		public string Column2_Nickname
		{
			get{return _column2_Nickname;}
			set
			{
				_column2_Nickname = value;
				this.rvSettingControl_Column2.Nickname2 = _column2_Nickname;
				this.rvSettingControl_Column6.Nickname2 = _column2_Nickname;
			}
		}
		/// <summary>
		/// Column3 Nickname
		/// </summary>
		public string Column3_Nickname
		{
			get{return _column3_Nickname;}
			set
			{
				_column3_Nickname = value;
				// Nicknames 3 to 6 exist only on the six-column control.
				this.rvSettingControl_Column6.Nickname3 = _column3_Nickname;
			}
		}
		/// <summary>
		/// Column4 Nickname
		/// </summary>
		public string Column4_Nickname
		{
			get { return _column4_Nickname; }
			set
			{
				_column4_Nickname = value;
				this.rvSettingControl_Column6.Nickname4 = _column4_Nickname;
			}
		}
		/// <summary>
		/// Column5 Nickname
		/// </summary>
		public string Column5_Nickname
		{
			get { return _column5_Nickname; }
			set
			{
				_column5_Nickname = value;
				this.rvSettingControl_Column6.Nickname5 = _column5_Nickname;
			}
		}
		/// <summary>
		/// Column6 Nickname
		/// </summary>
		public string Column6_Nickname
		{
			get { return _column6_Nickname; }
			set
			{
				_column6_Nickname = value;
				this.rvSettingControl_Column6.Nickname6 = _column6_Nickname;
			}
		}
		/// <summary>
		/// ValvePosition
		/// </summary>
		public int ValvePosition
		{
			get
			{
				// Refreshes from the visible child first, because the user may have moved the
				// position there since it was last set.
				UpdateValvePosition();
				return _valvePosition;
			}
			set
			{
				_valvePosition = value;
				OnValvePositionChanged();
			}
		}
	}
}
