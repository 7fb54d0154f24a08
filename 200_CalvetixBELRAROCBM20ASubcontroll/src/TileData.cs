using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// Data cache class related to MiniTileUI and StatusUI (the tiles bind to its properties by name)
	/// </summary>
	internal class TileData : TileDataBase, INotifyPropertyChanged
	{
		#region フィールド
		private string _modelName = string.Empty;
		private bool _valveA_Installed = false;
		private bool _valveB_Installed = false;
		private bool _valveC_Installed = false;
		private bool _valveD_Installed = false;
		private bool _solenoidValve_Installed = false;
		private EnumSubControllerSolenoidValveType _solenoidValve_Type = EnumSubControllerSolenoidValveType.FCV10ALvp;
		
		private bool _hasControl = false;
		private bool _valueAvailable = false;
		private bool _keyLock = false;
		/// <summary>
		/// -1 means no valid position: the device is offline, or the valve is not fitted.
		/// </summary>
		private int _valveA_Position = -1;
		private int _valveB_Position = -1;
		private int _valveC_Position = -1;
		private int _valveD_Position = -1;
		private int _solenoidValve_Position = -1;

		private ConfigData _configData = null;
		private StatusData _statusData = null;
		#endregion

		#region イベント
		/// <summary>
		/// プロパティ修正イベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region プロパティ
		/// <summary>
		/// Model name
		/// </summary>
		public string ModelName
		{
			get { return _modelName; }
		}

		/// <summary>
		/// Whether Valve A was installed
		/// </summary>
		public bool ValveA_Installed
		{
			get { return _valveA_Installed; }
		}

		/// <summary>
		/// Whether Valve B was installed
		/// </summary>
		public bool ValveB_Installed
		{
			get { return _valveB_Installed; }
		}

		/// <summary>
		/// Whether Valve C was installed
		/// </summary>
		public bool ValveC_Installed
		{
			get { return _valveC_Installed; }
		}

		/// <summary>
		/// Whether Valve D was installed
		/// </summary>
		public bool ValveD_Installed
		{
			get { return _valveD_Installed; }
		}

		/// <summary>
		/// Whether Solenoid Valve was installed
		/// </summary>
		public bool SolenoidValve_Installed
		{
			get { return _solenoidValve_Installed; }
		}

		/// <summary>
		/// Solenoid valve type
		/// </summary>
		public EnumSubControllerSolenoidValveType SolenoidValve_Type
		{
			get { return _solenoidValve_Type; }
		}

		/// <summary>
		/// This tile hold the control right
		/// </summary>
		public bool HasControl
		{
			get { return _hasControl; }
			set
			{
				// Raises only on a real change. The notification is for CanDirectControl, which
				// depends on this value.
				if (_hasControl != value)
				{
					_hasControl = value;
					// クラスデータに変更があった場合の処理
					OnHasControlChanged();
				}
			}
		}

		/// <summary>
		/// There are some valid data in the data cache
		/// </summary>
		public bool ValueAvailable
		{
			get { return _valueAvailable; }
		}

		/// <summary>
		/// The device interface has been locked on the device side
		/// </summary>
		public bool KeyLock
		{
			get { return _keyLock; }
		}

		/// <summary>
		/// Valves can be controlled directly
		/// </summary>
		public bool CanDirectControl
		{
			get
			{
				// All three must hold: the control right is held, an online status has been
				// received, and the device is not key-locked.
				if (_hasControl && _valueAvailable && !_keyLock)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Valve A position
		/// </summary>
		public int ValveA_Position
		{
			get { return _valveA_Position; }
		}

		/// <summary>
		/// Valve B position
		/// </summary>
		public int ValveB_Position
		{
			get { return _valveB_Position; }
		}

		/// <summary>
		/// Valve C position
		/// </summary>
		public int ValveC_Position
		{
			get { return _valveC_Position; }
		}

		/// <summary>
		/// Valve D position
		/// </summary>
		public int ValveD_Position
		{
			get { return _valveD_Position; }
		}

		/// <summary>
		/// Solenoid Valve position
		/// </summary>
		public int SolenoidValve_Position
		{
			get { return _solenoidValve_Position; }
		}
		#endregion

		#region コンストラクタ
		public TileData()
		{
			// コンストラクタ
		}
		#endregion

		#region パブリック・メソッド
		/// <summary>
		/// Updates configuration data
		/// </summary>
		/// <param name="data"></param>
		public void SetConfigData(ConfigData data)
		{
			_configData = data;

			_modelName = _configData.ModelName;
			_valveA_Installed = _configData.ValveA_Installed;
			_valveB_Installed = _configData.ValveB_Installed;
			_valveC_Installed = _configData.ValveC_Installed;
			_valveD_Installed = _configData.ValveD_Installed;
			_solenoidValve_Installed = _configData.SolenoidValve_Installed;
			// When no switching valve is fitted, the previous type is kept and not reset.
			if (_solenoidValve_Installed)
			{
				_solenoidValve_Type = _configData.SolenoidValve_Model;
			}

			// A null property name tells listeners that every property may have changed.
			NotifyPropertyChanged(null);
		}

		/// <summary>
		/// Updates status data
		/// </summary>
		/// <param name="data"></param>
		public void SetStatusData(StatusData data)
		{
			// Device is busy at the time of communication error or switching the mode
			if (data.ConnectionState != EDeviceConnectionStates.eOnline)
			{
				// Any state other than Online drops the cache, so the next Online status is
				// treated as a first communication again.
				OfflineStatusData();
				return;
			}

			// The first snapshot copies all values and raises one notification for everything.
			// Positions of valves that are not fitted stay -1. HasControl is not evaluated on this
			// path; it keeps its value until the next online status.
			if (_statusData == null)
			{
				// First communication
				_statusData = data;

				// Make it available to the data
				_valueAvailable = true;

				// Set the value
				_keyLock = data.KeyLock;
				if (_valveA_Installed)
				{
					_valveA_Position = data.ValveA_Position;
				}
				if (_valveB_Installed)
				{
					_valveB_Position = data.ValveB_Position;
				}
				if (_valveC_Installed)
				{
					_valveC_Position = data.ValveC_Position;
				}
				if (_valveD_Installed)
				{
					_valveD_Position = data.ValveD_Position;
				}
				if (_solenoidValve_Installed)
				{
					_solenoidValve_Position = data.SV_Position;
				}

				// Propagate to UI
				NotifyPropertyChanged(null);
			}
			else
			{
				// The second communication or subsequent
				UpdateStatusData(data);
			}
		}

		/// <summary>
		/// Flush the status data
		/// </summary>
		private void OfflineStatusData()
		{
			// Acts only on the change to offline, so repeated offline updates raise no further
			// events. HasControl is left unchanged.
			if (_statusData != null)
			{
				// Cancel the first status policy
				_statusData = null;

				// Make it unavailable to the data
				_valueAvailable = false;

				// Default values
				_keyLock = false;
				_valveA_Position = -1;
				_valveB_Position = -1;
				_valveC_Position = -1;
				_valveD_Position = -1;
				_solenoidValve_Position = -1;

				// Propagate to UI
				NotifyPropertyChanged(null);
			}
		}

		/// <summary>
		/// Update the status data
		/// </summary>
		/// <param name="data">New data</param>
		private void UpdateStatusData(StatusData data)
		{
			// Check whether the key lock has been changed.
			if (_statusData.KeyLock != data.KeyLock)
			{
				_keyLock = data.KeyLock;
				NotifyPropertyChanged("CanDirectControl");
			}

			// Compare only the value of installed devices.
			if (_valveA_Installed)
			{
				if (_statusData.ValveA_Position != data.ValveA_Position)
				{
					_valveA_Position = data.ValveA_Position;
					NotifyPropertyChanged("ValveA_Position");
				}
			}

			if (_valveB_Installed)
			{
				if (_statusData.ValveB_Position != data.ValveB_Position)
				{
					_valveB_Position = data.ValveB_Position;
					NotifyPropertyChanged("ValveB_Position");
				}
			}

			if (_valveC_Installed)
			{
				if (_statusData.ValveC_Position != data.ValveC_Position)
				{
					_valveC_Position = data.ValveC_Position;
					NotifyPropertyChanged("ValveC_Position");
				}
			}

			if (_valveD_Installed)
			{
				if (_statusData.ValveD_Position != data.ValveD_Position)
				{
					_valveD_Position = data.ValveD_Position;
					NotifyPropertyChanged("ValveD_Position");
				}
			}

			if (_solenoidValve_Installed)
			{
				if (_statusData.SV_Position != data.SV_Position)
				{
					_solenoidValve_Position = data.SV_Position;
					NotifyPropertyChanged("SolenoidValve_Position");
				}
			}

			// Determine right to control
			this.HasControl = UpdateControlRight();

			// Save the last data
			_statusData = data;
		}

		/// <summary>
		/// 変更通知メッセージ送信
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
 
		/// <summary>
		/// Called when control right changed
		/// </summary>
		private void OnHasControlChanged()
		{
			NotifyPropertyChanged("CanDirectControl");
		}
		#endregion

        #region Internal For StatusUI

        internal string GetTabLabel(EnumTileState tileState)
        {
            string tabLabel = "";
            // Maintenance and Firmware share the simple label. Every other state gets the normal
            // one.
            if (tileState == EnumTileState.Minimize)
            {
                tabLabel = Properties.Resources.StatusUI_TabLabel_Simple;
            }
            else if (tileState == EnumTileState.Simple)
            {
                tabLabel = Properties.Resources.StatusUI_TabLabel_Simple;
            }
            else
            {
                tabLabel = Properties.Resources.StatusUI_TabLavelNormal;
            }
            return tabLabel;
        }

        #endregion
    }
}
