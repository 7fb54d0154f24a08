/*
 * Keeps the display state of one autosampler tile as ready-formatted strings and flags, and
 * announces changes through INotifyPropertyChanged for data binding. SetConfigData must run before
 * the first online SetStatusData, because status handling switches on _configData.Model. The first
 * online snapshot fills every field and raises a null-name change, which stands for all
 * properties. Each later snapshot is compared with the stored _statusData, so only properties that
 * changed are announced, and then the new snapshot replaces the old one. A non-online snapshot
 * clears everything once, back to empty strings, false and -1, and the next online snapshot starts
 * over from scratch.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	class TileData : Calvetix.BELRARO.DataHelper.TileDataBase, INotifyPropertyChanged
	{
		private String _modelName = string.Empty;
		/// <summary>
		/// Stays SIL30AC until SetConfigData copies the configured model; the visibility properties
		/// and FormatCoolerTempCtrl read it.
		/// </summary>
		private EnumSamplerType _model = EnumSamplerType.SIL30AC;
		private String _injectionType = string.Empty;
		private String _vial = string.Empty;
		private String _volume = string.Empty;
		private String _maxVolume = string.Empty;
		private bool _rackChangerInstalled = false;
		private bool _hasControl = false;
		private bool _valueAvailable = false;
		private bool _keyLock = false;
		private bool _canRinse = false;
		private bool _canPurge = false;
		private String _coolerTempCtrl = string.Empty;
		private String _coolerTemp = string.Empty;
		private String _changerTemp = string.Empty;
        private String _rackL_CoolerTemp = string.Empty;
        private String _rackM_CoolerTemp = string.Empty;
        private String _rackR_CoolerTemp = string.Empty;
		private bool _coolerOn = false;
        private bool _rackL_CoolerOn = false;
        private bool _rackM_CoolerOn = false;
        private bool _rackR_CoolerOn = false;
        /// <summary>
        /// -1 means no code is known. This is the value before the first online snapshot and after
        /// going offline; the same holds for the rack and stack codes below.
        /// </summary>
        private int _rackCode = -1;
        private int _rackL_Code = -1;
        private int _rackM_Code = -1;
        private int _rackR_Code = -1;
        private int _stackA_Code = -1;
        private int _stackB_Code = -1;
        private int _stackC_Code = -1;
        private int _stackD_Code = -1;
		/// <summary>
		/// Null until SetConfigData; SetStatusData, UpdateStatusData and GetTabLabel dereference it
		/// without a check.
		/// </summary>
		private ConfigData _configData = null;
		/// <summary>
		/// Last online snapshot, or null while offline. Null makes the next online snapshot fully
		/// reinitialize; otherwise it is the baseline UpdateStatusData compares against.
		/// </summary>
		private StatusData _statusData = null;

		#region TileData Property

		public String ModelName
		{
			get { return _modelName; }
		}
		public String InjectionType
		{
			get { return _injectionType; }
		}
		public bool RackChangerInstalled
		{
			get { return _rackChangerInstalled; }
		}
		public bool HasControl
		{
			get { return _hasControl; }
			// Raises notifications only on a real change, and only for the three derived enabled
			// properties, not for HasControl itself.
			set
			{
				if (_hasControl != value)
				{
					this._hasControl = value;
					OnHasControlChanged();
				}
			}
		}
		public bool ValueAvailable
		{
			get { return _valueAvailable; }
		}
		public bool KeyLock
		{
			get { return _keyLock; }
		}
		/// <summary>
		/// Computed on every read, so a change to any of its three inputs has to be announced by
		/// hand, as UpdateStatusData and OnHasControlChanged do.
		/// </summary>
		public bool CanDirectControl
		{
			get
			{
				if (_hasControl && _valueAvailable && (!_keyLock))
				{
					return true;
				}
				return false;
			}
		}
		public bool RinseButton_Enabled
		{
			get
			{
				if ((CanDirectControl) && (_canRinse))
				{
					return true;
				}
				return false;
			}
		}
		public bool PurgeButton_Enabled
		{
			get
			{
				if ((CanDirectControl) && (_canPurge))
				{
					return true;
				}
				return false;
			}
		}
		public String Vial
		{
			get { return _vial; }
		}
		public String Volume
		{
			get { return _volume; }
		}
		public String MaxVolume
		{
			get { return _maxVolume; }
		}
		public String CoolerTempCtrl
		{
			get { return _coolerTempCtrl; }
		}
		public String CoolerTemp
		{
			get { return _coolerTemp; }
		}
		public String ChangerTemp
		{
			get { return _changerTemp; }
		}
        public String RackL_CoolerTemp
        {
            get { return _rackL_CoolerTemp; }
        }
        public String RackM_CoolerTemp
        {
            get { return _rackM_CoolerTemp; }
        }
        public String RackR_CoolerTemp
        {
            get { return _rackR_CoolerTemp; }
        }
		public bool CoolerOn
		{
			get { return _coolerOn; }
		}
        public bool RackL_CoolerOn
        {
            get { return _rackL_CoolerOn; }
        }
        public bool RackM_CoolerOn
        {
            get { return _rackM_CoolerOn; }
        }
        public bool RackR_CoolerOn
        {
            get { return _rackR_CoolerOn; }
        }
		public int RackCode
		{
			get { return _rackCode; }
		}
        public int RackL_Code
        {
            get { return _rackL_Code; }
        }
        public int RackM_Code
        {
            get { return _rackM_Code; }
        }
        public int RackR_Code
        {
            get { return _rackR_Code; }
        }
		public int StackA_Code
		{
			get { return _stackA_Code; }
		}
		public int StackB_Code
		{
			get { return _stackB_Code; }
		}
		public int StackC_Code
		{
			get { return _stackC_Code; }
		}
		public int StackD_Code
		{
			get { return _stackD_Code; }
		}
		/// <summary>
		/// Example: a changer installed with rack code 0x48 gives true; the substitute 0xFC from
		/// GetRackCode, or the offline -1, gives false.
		/// </summary>
		public bool UseChangerRack
		{
			get
			{
				if ((_rackChangerInstalled) && (_rackCode == 0x48))
				{
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Depends only on _model, which only SetConfigData changes, so its all-properties
		/// notification is what refreshes this and the other visibility properties.
		/// </summary>
		public bool InjectionType_Visible
		{
			get
			{
				switch(_model) 
				{
					case EnumSamplerType.SIL30AC:
					case EnumSamplerType.SIL30ACMP:
						return true;
				}
				return false;
			}
		}
		public bool CoolerTemp_Visible
		{
			get
			{
				switch(_model) 
				{
					case EnumSamplerType.SIL30AC:
					case EnumSamplerType.SIL30ACMP:
					case EnumSamplerType.SIL20AC:
						return true;
				}
				return false;
			}
		}
		/// <summary>
		/// SIL30ACMP and SIL20A always get false here, even with a changer installed.
		/// </summary>
		public bool ChangerTemp_Visible
		{
			get
			{
				switch (_model)
				{
					case EnumSamplerType.SIL30AC:
					case EnumSamplerType.SIL20AC:
						return _rackChangerInstalled;
				}
				return false;
			}
		}
		/// <summary>
		/// Reads the stored snapshot directly, so it is false while offline. No named change event
		/// is raised for it or for CoolerTempCtrl_Value, only the all-properties ones.
		/// </summary>
		public bool UseTemperatureControl
		{
			get
			{
				if (_statusData != null)
				{
					return _statusData.CoolerTemperature_IsUsed;
				}
				return false;
			}
		}
		public double CoolerTempCtrl_Value
		{
			get
			{
				if (_statusData != null)
				{
					return _statusData.CoolerTemperature;
				}
				return 0.0;
			}
		}
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;
		public TileData()
		{

		}

		/// <summary>
		/// Expects a non-null data. It does not touch the status fields, so a model change while
		/// online keeps values that were filled under the old model.
		/// </summary>
		public void SetConfigData(ConfigData data)
		{
			_configData = data;
			_modelName = _configData.ModelName;
			_model = _configData.Model;
			_injectionType = FormatInjectionType(_configData.InjectionType);
			_rackChangerInstalled = _configData.UseRackChanger;
			NotifyPropertyChanged(null);
		}
		/// <summary>
		/// Expects a non-null data. The first online snapshot, or the first one after going
		/// offline, takes the full-initialization branch; every later online snapshot takes the
		/// diff branch.
		/// </summary>
		public void SetStatusData(StatusData data)
		{
			if (data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
			{
				OfflineStatusData();
				return;
			}
			if (_statusData == null)
			{
				// データ初期化
				_statusData = data;
				_valueAvailable = true;
				_keyLock = data.KeyLock;
				_canRinse = GetCanRinse(data.CbmStatus1, data.Status);
				_canPurge = GetCanPurge(data.CbmStatus1, data.Status);
				_vial = data.Vial;
				_volume = FormatVolume(data.Volume);
				// Whole-number text, for example 50.0 gives "50".
				_maxVolume = data.MaximumInjectionVolume.ToString("F0");
				_coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
				// Single-cooler models fill the one cooler and rack code; SIL30ACMP fills the
				// left, middle and right racks instead. Any other model leaves all of these at
				// their defaults.
				switch (_configData.Model)
				{
					case EnumSamplerType.SIL30AC:
					case EnumSamplerType.SIL20A:
					case EnumSamplerType.SIL20AC:
						_coolerOn = data.CoolerTemperature_IsUsed;
						_coolerTemp = data.CoolerTemperature_Actual.ToString("F1");
						_rackCode = GetRackCode(data.RackCode, data.RackInf);
						// Without a changer, the changer temperature stays empty and the stack
						// codes stay -1.
						if (_rackChangerInstalled)
						{
							_changerTemp = data.ChangerTemperature.ToString("F1");
							_stackA_Code = data.StackA_Code;
							_stackB_Code = data.StackB_Code;
							_stackC_Code = data.StackC_Code;
							_stackD_Code = data.StackD_Code;
						}
						break;
					case EnumSamplerType.SIL30ACMP:
						_rackL_CoolerOn = data.RackL_UseTemperatureControl;
						_rackM_CoolerOn = data.RackM_UseTemperatureControl;
						_rackR_CoolerOn = data.RackR_UseTemperatureControl;
						_rackL_CoolerTemp = data.RackL_Temperature.ToString("F1");
						_rackM_CoolerTemp = data.RackM_Temperature.ToString("F1");
						_rackR_CoolerTemp = data.RackR_Temperature.ToString("F1");
						_rackL_Code = data.RackL_Code;
						_rackM_Code = data.RackM_Code;
						_rackR_Code = data.RackR_Code;
						break;
				}
				NotifyPropertyChanged(null);
			}
			else
			{
				// データ更新
				UpdateStatusData(data);
			}
		}
		/// <summary>
		/// The null check makes repeated offline snapshots silent. HasControl is left unchanged,
		/// but CanDirectControl still reads false because _valueAvailable is cleared.
		/// </summary>
		private void OfflineStatusData()
		{
			if (_statusData != null)
			{
				_statusData = null;
				_valueAvailable = false;
				_keyLock = false;
				_canPurge = false;
				_canRinse = false;
				_vial = string.Empty;
				_volume = string.Empty;
				_maxVolume = string.Empty;
				_coolerTempCtrl = string.Empty;
				_coolerTemp = string.Empty;
				_changerTemp = string.Empty;
				_rackL_CoolerTemp = string.Empty;
				_rackM_CoolerTemp = string.Empty;
				_rackR_CoolerTemp = string.Empty;
				_coolerOn = false;
				_rackL_CoolerOn = false;
				_rackM_CoolerOn = false;
				_rackR_CoolerOn = false;
				_rackCode = -1;
				_rackL_Code = -1;
				_rackM_Code = -1;
				_rackR_Code = -1;
				_stackA_Code = -1;
				_stackB_Code = -1;
				_stackC_Code = -1;
				_stackD_Code = -1;
				NotifyPropertyChanged(null);
			}
		}
		/// <summary>
		/// Compares raw values of the old and new snapshots, not the formatted text. The old
		/// snapshot is replaced only at the very end, so every comparison must come before that
		/// assignment.
		/// </summary>
		private void UpdateStatusData(StatusData data)
		{
			// The three derived properties are computed, so they are announced here rather than
			// KeyLock alone.
			if (_statusData.KeyLock != data.KeyLock)
			{
				_keyLock = data.KeyLock;
				NotifyPropertyChanged("CanDirectControl");
				NotifyPropertyChanged("RinseButton_Enabled");
				NotifyPropertyChanged("PurgeButton_Enabled");
			}
			// Rinse and purge permissions are recomputed from the status bits and compared with
			// the cached flags, not with the old snapshot.
			bool canRinse = GetCanRinse(data.CbmStatus1, data.Status);
			if (_canRinse != canRinse)
			{
				_canRinse = canRinse;
				NotifyPropertyChanged("RinseButton_Enabled");
			}
			bool canPurge = GetCanPurge(data.CbmStatus1, data.Status);
			if (_canPurge != canPurge)
			{
				_canPurge = canPurge;
				NotifyPropertyChanged("PurgeButton_Enabled");
			}
			if (_statusData.Vial != data.Vial)
			{
				_vial = data.Vial;
				NotifyPropertyChanged("Vial");
			}
			// Raw doubles are compared, so 10.04 followed by 10.01 raises "Volume" although both
			// format as "10.0".
			if (_statusData.Volume != data.Volume)
			{
				_volume = FormatVolume(data.Volume);
				NotifyPropertyChanged("Volume");
			}
			if (_statusData.MaximumInjectionVolume != data.MaximumInjectionVolume)
			{
				_maxVolume = data.MaximumInjectionVolume.ToString("F0");
				NotifyPropertyChanged("MaxVolume");
			}
			switch (_configData.Model)
			{
				case EnumSamplerType.SIL30AC:
				case EnumSamplerType.SIL20A:
				case EnumSamplerType.SIL20AC:
					// The text is rebuilt when the on/off flag flips, or, while on, when the
					// setpoint moves. While off, setpoint changes are ignored because the text is
					// the off string whatever the setpoint is.
					if (_statusData.CoolerTemperature_IsUsed != data.CoolerTemperature_IsUsed)
					{
						_coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
						NotifyPropertyChanged("CoolerTempCtrl");
					}
					else if (_statusData.CoolerTemperature_IsUsed == true)
					{
						if (_statusData.CoolerTemperature != data.CoolerTemperature)
						{
							_coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
							NotifyPropertyChanged("CoolerTempCtrl");
						}
					}
					if (_statusData.CoolerTemperature_IsUsed != data.CoolerTemperature_IsUsed)
					{
						_coolerOn = data.CoolerTemperature_IsUsed;
						NotifyPropertyChanged("CoolerOn");
					}
					if (_statusData.CoolerTemperature_Actual != data.CoolerTemperature_Actual)
					{
						_coolerTemp = data.CoolerTemperature_Actual.ToString("F1");
						NotifyPropertyChanged("CoolerTemp");
					}
					// Compared after substitution, so a communication fault changes the code to
					// 0xFC. UseChangerRack is announced too, because it depends on the code.
					int rackCode = GetRackCode(data.RackCode, data.RackInf);
					if (_rackCode != rackCode)
					{
						_rackCode = rackCode;
						NotifyPropertyChanged("RackCode");
						NotifyPropertyChanged("UseChangerRack");
					}
					if (_rackChangerInstalled)
					{
						if (_statusData.ChangerTemperature != data.ChangerTemperature)
						{
							_changerTemp = data.ChangerTemperature.ToString("F1");
							NotifyPropertyChanged("ChangerTemp");
						}
						if (_statusData.StackA_Code != data.StackA_Code)
						{
							_stackA_Code = data.StackA_Code;
							NotifyPropertyChanged("StackA_Code");
						}
						if (_statusData.StackB_Code != data.StackB_Code)
						{
							_stackB_Code = data.StackB_Code;
							NotifyPropertyChanged("StackB_Code");
						}
						if (_statusData.StackC_Code != data.StackC_Code)
						{
							_stackC_Code = data.StackC_Code;
							NotifyPropertyChanged("StackC_Code");
						}
						if (_statusData.StackD_Code != data.StackD_Code)
						{
							_stackD_Code = data.StackD_Code;
							NotifyPropertyChanged("StackD_Code");
						}
					}
					break;
				case EnumSamplerType.SIL30ACMP:
					// The setpoint is compared whatever the flag says, because
					// FormatCoolerTempCtrl ignores the flag for this model.
					if (_statusData.CoolerTemperature != data.CoolerTemperature)
					{
						_coolerTempCtrl = FormatCoolerTempCtrl(data.CoolerTemperature_IsUsed, data.CoolerTemperature);
						NotifyPropertyChanged("CoolerTempCtrl");
					}
					if (_statusData.RackL_UseTemperatureControl != data.RackL_UseTemperatureControl)
					{
						_rackL_CoolerOn = data.RackL_UseTemperatureControl;
						NotifyPropertyChanged("RackL_CoolerOn");
					}
					if (_statusData.RackM_UseTemperatureControl != data.RackM_UseTemperatureControl)
					{
						_rackM_CoolerOn = data.RackM_UseTemperatureControl;
						NotifyPropertyChanged("RackM_CoolerOn");
					}
					if (_statusData.RackR_UseTemperatureControl != data.RackR_UseTemperatureControl)
					{
						_rackR_CoolerOn = data.RackR_UseTemperatureControl;
						NotifyPropertyChanged("RackR_CoolerOn");
					}
					if (_statusData.RackL_Temperature != data.RackL_Temperature)
					{
						_rackL_CoolerTemp = data.RackL_Temperature.ToString("F1");
						NotifyPropertyChanged("RackL_CoolerTemp");
					}
					if (_statusData.RackM_Temperature != data.RackM_Temperature)
					{
						_rackM_CoolerTemp = data.RackM_Temperature.ToString("F1");
						NotifyPropertyChanged("RackM_CoolerTemp");
					}
					if (_statusData.RackR_Temperature != data.RackR_Temperature)
					{
						_rackR_CoolerTemp = data.RackR_Temperature.ToString("F1");
						NotifyPropertyChanged("RackR_CoolerTemp");
					}
					if (_statusData.RackL_Code != data.RackL_Code)
					{
						_rackL_Code = data.RackL_Code;
						NotifyPropertyChanged("RackL_Code");
					}
					if (_statusData.RackM_Code != data.RackM_Code)
					{
						_rackM_Code = data.RackM_Code;
						NotifyPropertyChanged("RackM_Code");
					}
					if (_statusData.RackR_Code != data.RackR_Code)
					{
						_rackR_Code = data.RackR_Code;
						NotifyPropertyChanged("RackR_Code");
					}
					break;
			}
			// Control right is refreshed only here, not in full initialization, so it keeps its
			// previous value until the second online snapshot.
			HasControl = UpdateControlRight();
			_statusData = data;
		}
		/// <summary>
		/// A null name reaches subscribers as "all properties"; with no subscribers nothing
		/// happens.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Returns localized resource text for Direct and Loop; any other value yields an empty
		/// string.
		/// </summary>
		private String FormatInjectionType(ConfigData.EnumInjectionType type)
		{
			String injectionType = string.Empty;
			switch(type) 
			{
				case ConfigData.EnumInjectionType.Direct:
					injectionType = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.InjectionType_Direct;
					break;
				case ConfigData.EnumInjectionType.Loop:
					injectionType = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.InjectionType_Loop;
					break;
			}
			return injectionType;
		}
		/// <summary>
		/// Rounds to one decimal with decimal.Round's default to-even mode, then drops the decimal
		/// at 100 and above. Examples: 0.04 gives 0.0 and so empty text; 2.25 gives "2.2"; 25.36
		/// gives "25.4"; 99.96 rounds to 100.0 and gives "100". NaN or out-of-range doubles throw
		/// OverflowException at the cast.
		/// </summary>
		private String FormatVolume(double value)
		{
			String volume = string.Empty;
			decimal dvalue = decimal.Round((decimal) value, 1);
			if (dvalue <= 0.0M)
			{
				volume = string.Empty;
			}
			else if (dvalue < 100.0M)
			{
				volume = dvalue.ToString("F1");
			}
			else
			{
				volume = dvalue.ToString("F0");
			}
			return volume;
		}
		/// <summary>
		/// Whole-degree text, for example 4.6 gives "5". SIL30ACMP always shows the number; other
		/// models show it only when control is on, and the off resource string otherwise.
		/// </summary>
		private String FormatCoolerTempCtrl(bool useTemperatureControl, double temperature)
		{
			if (_model == EnumSamplerType.SIL30ACMP)
			{ 
				// クーラー温度制御有無にかかわらず、温度制御側を設定
				return temperature.ToString("F0");
			}
			if (useTemperatureControl)
			{
				return temperature.ToString("F0");
			}
			return Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.CoolerTempCtrl_Off;
		}
		/// <summary>
		/// Example: rackInf 0x01 has bit 0x02 clear and yields 0xFC; rackInf 0x03 passes rackCode
		/// through unchanged.
		/// </summary>
		private int GetRackCode(int rackCode, int rackInf)
		{
			if ((rackInf & 0x02) == 0x00)
			{ // ラック通信異常
				return 0xFC;
			}
			return rackCode;
		}
		/// <summary>
		/// Any set bit in the masks blocks rinsing. The controller mask 0x82C is wider than the
		/// purge mask 0x2C, so cbmStatus1 = 0x800 with silStatus = 0 blocks rinse but still allows
		/// purge.
		/// </summary>
		private bool GetCanRinse(int cbmStatus1, int silStatus)
		{
			if ((cbmStatus1 & 0x82C) != 0x0000)
			{ // シリンジポート接続異常
				return false;
			}
			if ((silStatus & 0x08) != 0x0000)
			{
				return false;
			}
			if ((silStatus & 0x46) != 0x0000)
			{ // 針位置情報異常あり（原点復帰未、下せん位置不良、シリンジポート接続不良）
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same sampler-status checks as GetCanRinse; only the controller mask differs.
		/// </summary>
		private bool GetCanPurge(int cbmStatus1, int silStatus)
		{
			if ((cbmStatus1 & 0x2C) != 0x0000)
			{ // バルブリークあり
				return false;
			}
			if ((silStatus & 0x08) != 0x0000)
			{
				return false;
			}
			if ((silStatus & 0x46) != 0x0000)
			{ // 針位置情報異常あり（原点復帰未、下せん位置不良、シリンジポート接続不良）
				return false;
			}
			return true;
		}
		private void OnHasControlChanged()
		{
			NotifyPropertyChanged("CanDirectControl");
			NotifyPropertyChanged("RinseButton_Enabled");
			NotifyPropertyChanged("PurgeButton_Enabled");
		}

		/// <summary>
		/// Needs SetConfigData to have run first, since it delegates to the stored configuration.
		/// </summary>
		internal string GetTabLabel()
		{
			return _configData.GetTabLabel();
		}

		/// <summary>
		/// The id is ignored: every id gets the same cooler-temperature range with a step of 1.0.
		/// </summary>
		internal void GetResourceDescription(string id, out int min, out int max, out double step)
		{
			min = MethodData.MIN_COOLER_TEMPERATURE;
			max = MethodData.MAX_COOLER_TEMPERATURE;
			step = 1.0;
		}
	}

}
