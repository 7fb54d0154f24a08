using System.ComponentModel;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// Oven用データ
	/// A class to hold the current oven status.
	/// </summary>
	internal class TileData : Calvetix.BELRARO.DataHelper.TileDataBase, INotifyPropertyChanged
    {
        #region メンバ
        /// <summary>
        /// Shown as the room temperature when the reading is at or above 655.0.
        /// </summary>
        private const string NA = "N/A";

		private string _modelName					= string.Empty;		// A special string representing the oven model.
        private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType _model = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.Unknown;
		private bool _valveL_Installed				= false;			// true if the Left side valve is installed.
		private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType _valveL_Type = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None;
		private bool _valveR_Installed				= false;			// true if the Right side valve is installed.
		private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType _valveR_Type = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None;

        private bool _hasControl = false; // true for when has the control of this device.
        private bool _useColumnSettings = false;// true for when column nicknames are available
        private bool _valueAvailable = false; // true for when _statusData is posessed.
        private bool _keyLock = false; // true for when the key lock is set
        /// <summary>
        /// The temperature strings below are empty while offline and are formatted with the current
        /// culture's decimal separator.
        /// </summary>
        private string _ovenTemp = string.Empty; // the system's actual temperature in Celsius
        private string _ovenTempCtrl = string.Empty; // the current target temperature set ("Off" if no target temp).
        private string _roomTemp = string.Empty; // the room temperature in Celcius (N/A if not available)
        private string _maxTemp = string.Empty; // the maximum temperature that can be set (Celcius)
        private bool _ovenOn = false; // true if the oven is on
        /// <summary>
        /// -1 means there is no position: offline, no snapshot yet, or the valve is not installed.
        /// </summary>
        private int _valveL_Position = -1;	// The position of the valve on the left side
		private int _valveR_Position = -1;	// The position of the valve on the right side
        private string _columnNickname = string.Empty; // nickname for the current column in place
		private string _column1_Nickname = string.Empty;	// nickname for column 1
		private string _column2_Nickname = string.Empty;	// nickname for column 2
		private string _column3_Nickname = string.Empty;	// nickname for column 3
		private string _column4_Nickname = string.Empty;	// nickname for column 4
		private string _column5_Nickname = string.Empty;	// nickname for column 5
		private string _column6_Nickname = string.Empty;	// nickname for column 6

        public event PropertyChangedEventHandler PropertyChanged;

        private ConfigData _configData = null;
        private StatusData _statusData = null;
        #endregion

        #region ITileData interface 関連
        /// <summary>
        /// メタデータ取得用キー
		/// Specifies the name of the oven.
		/// e.g. CTO-20AC, CTO-10ASVP, CTO-30A, etc
        /// </summary>
		public string ModelName
		{
			get
			{
				return _modelName;
			}
		}

		public Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType Model
		{
			get
            {
                return _model;
			}
		}

		public bool ValveL_Installed
		{
			get
			{
				return _valveL_Installed;
			}
		}

		public bool ValveR_Installed
		{
			get
			{
				return _valveR_Installed;
			}
		}

		public Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType ValveL_Type
		{
			get
			{
				return _valveL_Type;
			}
		}

		public Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType ValveR_Type
		{
			get
			{
				return _valveR_Type;
			}
		}

        public bool HasControl
        {
            get
            {
                return _hasControl;
            }
            set
            {
                // Notifies only on a real change, so setting this on every status update does not
                // flood the interface.
                if (_hasControl != value)
                {
                    _hasControl = value;
                    this.OnHasControlChanged();
                }
            }
        }

        public bool ValueAvailable
        {
            get
            {
                return _valueAvailable;
            }
        }

        public bool KeyLock
        {
            get
            {
                return _keyLock;
            }
        }

        /// <summary>
        /// 制御可能かどうか
		/// returns true if in the system has control of the hardware,
		/// the status is valid and key lock is off.
        /// </summary>
        public bool CanDirectControl
        {
            get
			{
                // All three are needed: control of the device, a status snapshot, and the key lock
                // off.
                if (_hasControl && _valueAvailable && !_keyLock)
				{
					return true;
				}
				return false;
            }
        }

        public bool UseColumnSettings
        {
            get
            {
                return _useColumnSettings;
            }
        }

		/// <summary>
        /// oven temperature formatted as a string (no degree symbol or C)
		/// Actual temperature of the oven. e.g. "56.7"
        /// </summary>
		public string OvenTemp
		{
			get
			{
                return _ovenTemp;
			}
        }

		/// <summary>
        /// oven temperature control display formatted as a string (no degree symbol or C)
		/// Target temperature of the oven. e.g. "22" or "Off"
        /// </summary>
		public string OvenTempCtrl
		{
			get
			{
                return _ovenTempCtrl;
			}
        }

		/// <summary>
        /// room temperature formatted as a string (no degree symbol or C)
		/// Ambient temperature around the oven. e.g. "23.5" ("N/A" if not available)
        /// </summary>
		public string RoomTemp
		{
			get
			{
                return _roomTemp;
			}
        }

		/// <summary>
        /// maximum temperature formatted as a string (no degree symbol or C)
		/// The maximum allowed oven temperature possible for the oven. e.g. "100"
        /// </summary>
		public string MaxTemp
		{
			get
			{
                return _maxTemp;
			}
        }

        public bool OvenOn_Enabled
        {
            get
            {
                // The on/off switch also needs temperature control to be in use.
                if (this.CanDirectControl
                 && this.UseTemperatureControl)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// オーブンのON/OFF状態
		/// true/false the oven is off or on. 
        /// </summary>
        public bool OvenOn
        {
            get
            {
                return _ovenOn;
            }
        }

		public int ValveL_Position
		{
			get
			{
				return _valveL_Position;
			}
		}

		public int ValveR_Position
		{
			get
			{
				return _valveR_Position;
			}
		}

        /// <summary>
        /// The currently used column nickname
		/// (useColumnSettings = true only)
        /// format is user defined
        /// </summary>
        public string ColumnNickname
        {
            get
            {
                return _columnNickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 1
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column1_Nickname
        {
            get
            {
                return _column1_Nickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 2.
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column2_Nickname
        {
            get
            {
                return _column2_Nickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 3.
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column3_Nickname
        {
            get
            {
                return _column3_Nickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 4.
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column4_Nickname
        {
            get
            {
                return _column4_Nickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 5.
		/// Ignored on 2 pos only systems.
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column5_Nickname
        {
            get
            {
                return _column5_Nickname;
            }
        }

        /// <summary>
        /// A nickname defined for column 6.
		/// Ignored on 2 pos only systems.
		/// (useColumnSettings = true only)
        /// </summary>
        public string Column6_Nickname
        {
            get
            {
                return _column6_Nickname;
            }
        }

		/// <summary>
        /// True if temperature control is in use.
        /// </summary>
		public bool UseTemperatureControl
		{
			get
			{
                // False while offline or before the first snapshot.
                if (_statusData != null
                 && _statusData.UseTemperatureControl)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
        /// 温度設定値
		/// The target temperature.
        /// </summary>
		public double OvenTempCtrl_Value
		{
			get
			{
                // The setpoint is returned even when temperature control is off; 0 when there is
                // no snapshot.
                if (_statusData != null)
				{
					return _statusData.Temperature;
				}
				return 0;
			}
		}

		/// <summary>
		/// The data must not be null, and this should run before SetStatusData, because the first
		/// snapshot reads the valve-installed and column-settings flags set here.
		/// </summary>
		public void SetConfigData( ConfigData data )
        {
            _configData = data;
			_modelName = _configData.ModelName;
			_model = _configData.Model;
			_valveL_Installed = _configData.ValveL_Installed;
			_valveL_Type = _configData.ValveL_Model;
			_useColumnSettings = _configData.UseColumnSettings;
            // When column settings are off, the six nickname fields are left as they are.
            if (_useColumnSettings)
			{
				_column1_Nickname = _configData.Column1_Nickname;
				_column2_Nickname = _configData.Column2_Nickname;
				_column3_Nickname = _configData.Column3_Nickname;
				_column4_Nickname = _configData.Column4_Nickname;
				_column5_Nickname = _configData.Column5_Nickname;
				_column6_Nickname = _configData.Column6_Nickname;
			}
			_valveR_Installed = _configData.ValveR_Installed;
			_valveR_Type = _configData.ValveR_Model;
            // A null name tells bound controls that every property may have changed.
            this.NotifyPropertyChanged( null );
        }

        /**
         * 物理アクセスを行わない情報プロパティを更新
         */
        public void SetStatusData( StatusData data )
        {
			// Any state other than Online is handled as offline.
			if (data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                this.OfflineStatusData();
                return;
            }

			// The first snapshot fills every field and sends one notification for all of them.
			// Later snapshots are compared with the previous one, so only changed properties are
			// reported.
			if (_statusData == null)
            {
                _statusData = data;
                _valueAvailable = true;
                _keyLock = data.KeyLock;
				_ovenTemp = data.Temperature_Actual.ToString("F1");
				_ovenTempCtrl = this.FormatOvenTempCtrl(data.UseTemperatureControl, data.Temperature);
                _roomTemp = this.FormatRoomTemp(data.RoomTemp);
				_maxTemp = data.MaximumTemperatureLimit.ToString("F0");
				_ovenOn = data.OvenOn;
				if (_valveL_Installed)
				{
					_valveL_Position = data.ValveL_Position;
					if (_useColumnSettings)
					{
						// The column nickname follows the left valve only.
						_columnNickname = this.GetColumnNickname(data.ValveL_Position);
					}
				}
				if (_valveR_Installed)
				{
					_valveR_Position = data.ValveR_Position;
				}
				this.NotifyPropertyChanged( null );
			}
            else
            {
                this.UpdateStatusData(data);
            }

            return;
        }


		/**
		 * ステータス情報のオフライン処理
		 */
        private void OfflineStatusData()
        {
            // Runs only when a snapshot is held, so repeated offline reports do not send
            // notifications again. Config-derived fields and HasControl are kept.
            if (_statusData != null)
            {
                _statusData = null;
                _valueAvailable = false;
                _keyLock = false;
                _ovenTemp = string.Empty;
                _ovenTempCtrl = string.Empty;
                _roomTemp = string.Empty;
                _maxTemp = string.Empty;
                _ovenOn = false;
				_valveL_Position = -1;
                _columnNickname = string.Empty;
				_valveR_Position = -1;
                this.NotifyPropertyChanged(null);
            }
        }

		/**
		 * ステータス情報更新
		 */
        private void UpdateStatusData(StatusData data)
        {
            // Every comparison here reads the old snapshot, so _statusData must not be replaced
            // until the end.
            if (_statusData.KeyLock != data.KeyLock)
            {
                _keyLock = data.KeyLock;
                // Key lock feeds both derived flags, so both are reported.
                this.NotifyPropertyChanged("CanDirectControl");
                this.NotifyPropertyChanged("OvenOn_Enabled");
            }
			if (_statusData.Temperature_Actual != data.Temperature_Actual)
			{
				_ovenTemp = data.Temperature_Actual.ToString("F1");
				this.NotifyPropertyChanged("OvenTemp");
			}
			// Turning control on or off changes both the text ("Off" or the setpoint) and whether
			// the on/off switch is enabled.
			if (_statusData.UseTemperatureControl != data.UseTemperatureControl)
            {
				_ovenTempCtrl = this.FormatOvenTempCtrl(data.UseTemperatureControl, data.Temperature);
				this.NotifyPropertyChanged("OvenTempCtrl");
                this.NotifyPropertyChanged("OvenOn_Enabled");
            }
			else if (_statusData.UseTemperatureControl
				  && _statusData.Temperature != data.Temperature)
			{
				_ovenTempCtrl = this.FormatOvenTempCtrl(data.UseTemperatureControl, data.Temperature);
				this.NotifyPropertyChanged("OvenTempCtrl");
			}
			if (_statusData.RoomTemp != data.RoomTemp)
			{
				_roomTemp = this.FormatRoomTemp(data.RoomTemp);
				this.NotifyPropertyChanged("RoomTemp");
			}
			if (_statusData.MaximumTemperatureLimit != data.MaximumTemperatureLimit)
            {
				_maxTemp = data.MaximumTemperatureLimit.ToString("F0");
				this.NotifyPropertyChanged("MaxTemp");
            }
            if (_statusData.OvenOn != data.OvenOn)
            {
                _ovenOn = data.OvenOn;
                this.NotifyPropertyChanged("OvenOn");
            }
			// A valve that is not installed keeps position -1 and is never reported.
			if (_valveL_Installed
			 && _statusData.ValveL_Position != data.ValveL_Position)
			{
				_valveL_Position = data.ValveL_Position;
				this.NotifyPropertyChanged("ValveL_Position");
				if (_useColumnSettings)
				{
					_columnNickname = this.GetColumnNickname(data.ValveL_Position);
					this.NotifyPropertyChanged("ColumnNickname");
				}
			}
			if (_valveR_Installed
			 && _statusData.ValveR_Position != data.ValveR_Position)
			{
				_valveR_Position = data.ValveR_Position;
				this.NotifyPropertyChanged("ValveR_Position");
			}

 			// Goes through the property setter so that a change in control right notifies
 			// CanDirectControl and OvenOn_Enabled.
 			this.HasControl = base.UpdateControlRight();

            // Stored last, so the next update is compared against this data.
            _statusData = data;
			return;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // Skipped when nothing is subscribed.
            if ( this.PropertyChanged != null )
                this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName));
		}

		/// <summary>
		/// Maps a left valve position to a configured nickname, read from _configData rather than
		/// the cached fields. On a 2-position valve, positions 0 and 1 give columns 1 and 2. On a
		/// 6-position valve, positions 1 to 6 give columns 1 to 6. Any other position or valve type
		/// gives an empty string.
		/// </summary>
		private string GetColumnNickname(int position)
		{
			string result = string.Empty;
			if (_valveL_Type == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH || _valveL_Type == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV32AH)
			{
				switch (position)
				{
				case 0:
					result = _configData.Column1_Nickname;
					break;
				case 1:
					result = _configData.Column2_Nickname;
					break;
				}
			}
			else if (_valveL_Type == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH)
			{
				switch (position)
				{
				case 1:
					result = _configData.Column1_Nickname;
					break;
				case 2:
					result = _configData.Column2_Nickname;
					break;
				case 3:
					result = _configData.Column3_Nickname;
					break;
				case 4:
					result = _configData.Column4_Nickname;
					break;
				case 5:
					result = _configData.Column5_Nickname;
					break;
				case 6:
					result = _configData.Column6_Nickname;
					break;
				}
			}
			return result;
		}

		/**
         * Format the OvenTempCtrl
         */
        private string FormatOvenTempCtrl( bool useTemperatureControl, double temperature )
        {
			if ( useTemperatureControl )
            {
                // Rounded to whole degrees, for example 39.6 gives "40".
                return temperature.ToString("F0");
            }
            else
            {
                return Oven.Properties.Resources.OvenTempCtrl_Off;
            }
		}

        /**
         * Format the RoomTemp
         */
        private string FormatRoomTemp( double roomTemp )
        {
            // Readings at or above 655.0 are not shown as a temperature.
            if ( roomTemp >= 655.0 )
            {
                return NA;
            }
			// One decimal place, for example 23.46 gives "23.5".
			return roomTemp.ToString("F1");
		}

		/**
		 * property HasControlが変更された場合
		 */
        private void OnHasControlChanged()
        {
            // CanDirectControl
            this.NotifyPropertyChanged("CanDirectControl");
            // OvenOn_Enabled depends on CanDirectControl, so both are raised together.
            this.NotifyPropertyChanged("OvenOn_Enabled");
        }

		#endregion // ITileData interface 関連

		#region ITileData interface
		/// <summary>
        /// 最小化　タブラベル文字列取得
        /// </summary>
		/// <param name="tileState">表示状態</param>
		/// <param name="isMulti">マルチでのタブのタイトル取得の場合はtrue</param>
        /// <returns></returns>
        internal string GetTabLabel(Calvetix.BELRARO.CBM20A.CommonData.EnumTileState tileState, bool isMulti)
        {
            string result = "";
            string format = Oven.Properties.Resources.StatusUI_TitleFormat;
            // A single tab shows only the title. The port name appears only in the multi format.
            if ( !isMulti )
            {
                format = "{0}";
            }
			if (tileState == Calvetix.BELRARO.CBM20A.CommonData.EnumTileState.Minimize)
			{
				// Needs SetConfigData to have run, because _configData is dereferenced here.
				if (_configData.ModulePort == Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A)
				{
					result = string.Format(format, Oven.Properties.Resources.StatusUI_Title_Minimize, _configData.ModulePortName);
				}
				else
				{
					result = string.Format(format, Oven.Properties.Resources.StatusUI_Title_Minimize, _configData.ModulePortName);
				}
			}
			else
			{
				if (_configData.ModulePort == Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.A)
				{
					result = string.Format(format, Oven.Properties.Resources.StatusUI_Title, _configData.ModulePortName);
				}
				else
				{
					result = string.Format(format, Oven.Properties.Resources.StatusUI_Title, _configData.ModulePortName);
				}
			}
            return result;
        }

        /// <summary>
        /// 値の上下限取得
        /// </summary>
        /// <param name="id"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        internal void GetResourceDescription(string id, out int min, out int max)
        {
            // Both limits are 0 unless GetLimit sets them.
            min = 0;
            max = 0;
            MethodData.GetLimit( _configData, id, ref min, ref max );
        }

		#endregion // ITileData interface
    }
}
