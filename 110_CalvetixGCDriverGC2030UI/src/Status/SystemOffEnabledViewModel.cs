/*
 * Derives a read-only boolean from two other view models: a system-on flag and a system status
 * string. The status string is parsed into EGCUCStatus. Five statuses give true. NotReady and
 * PreparingStandby give true only while the system-on flag is true. Every other status, and any
 * string that cannot be parsed, gives false. A PropertyChanged event from either source recomputes
 * the value, and a change is reported through this object's own PropertyChanged. The editing and
 * validation members required by the interfaces do nothing and return fixed results.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	public class SystemOffEnabledViewModel : IViewModelBool, IViewModelUnit
	{
		#region Private メンバ変数

		private IViewModelBool _systemOnViewModel = null;
		private IViewModelString _systemStatusViewModel = null;
		private bool _enabled = false;
		private EnumParser _parser = new EnumParser();

		#endregion

		#region Constructor

		public SystemOffEnabledViewModel(IViewModelBool systemOnViewModel, IViewModelString systemStatusViewModel)
		{
			_systemOnViewModel = systemOnViewModel;
			// Either source may be null. In that case Value stays false, and Enabled and Visible
			// report false.
			if(null != _systemOnViewModel)
			{
				_systemOnViewModel.PropertyChanged += new PropertyChangedEventHandler(_systemOnViewModel_PropertyChanged);
			}
			_systemStatusViewModel = systemStatusViewModel;
			if(null != _systemStatusViewModel)
			{
				_systemStatusViewModel.PropertyChanged += new PropertyChangedEventHandler(_systemStatusViewModel_PropertyChanged);
			}
			// Computes the initial value at construction. No handlers are attached yet, so this
			// first result raises no visible event.
			UpdateValue();
		}

		#endregion

		#region Private メソッド

		private void UpdateValue()
		{
			// Serializes recomputation when change events arrive from both sources on different
			// threads.
			lock (this)
			{
				if (null == _systemOnViewModel || null == _systemStatusViewModel)
				{
					return;
				}

				GC2030Status.EGCUCStatus status;
				if (false == _parser.TryConvertToEnum(_systemStatusViewModel.Value, out status))
				{
					this.Value = false;
					return;
				}
				// Example: status Ready gives true whatever the system-on flag is. Status NotReady
				// with the flag false gives false, and with the flag true gives true.
				switch (status)
				{
					//--- Wait ---
					case GC2030Status.EGCUCStatus.ReadyStandby:
						//--- Ready ---
					case GC2030Status.EGCUCStatus.Ready:
						//--- Not Ready And On ---
					case GC2030Status.EGCUCStatus.NotReadyStandby:
						//--- Detector Isnt Ready ---
					case GC2030Status.EGCUCStatus.Prep_NotReady:
						//--- Temp Isnt Ready ---
					case GC2030Status.EGCUCStatus.Prep_NotReadyStandby:
						this.Value = true;
						break;
					//--- Not Ready ---
					case GC2030Status.EGCUCStatus.NotReady:
						//--- To WaitState ---
					case GC2030Status.EGCUCStatus.PreparingStandby:
						if (true == _systemOnViewModel.Value)
						{
							this.Value = true;
						}
						else
						{
							this.Value = false;
						}
						break;
					default:
						this.Value = false;
						break;
				}
			}
		}

		/// <summary>
		/// Recomputes on every property change of either source, whatever the property name.
		/// </summary>
		void _systemOnViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateValue();
		}

		void _systemStatusViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateValue();
		}

		#endregion

		#region IViewModelBool メンバ

		public bool Value
		{
			get
			{
				return _enabled;
			}
			set
			{
				// Skips unchanged values, so listeners are notified only when the derived result
				// actually flips.
				if (value == _enabled)
				{
					return;
				}

				_enabled = value;
				NotifyPropertyChanged("Value");
			}
		}

		#endregion

		#region IViewModelWritable メンバ

		public string TrueDisplayValue
		{
			get
			{
				return true.ToString();
			}
		}

		public string FalseDisplayValue
		{
			get
			{
				return false.ToString();
			}
		}

		/// <summary>
		/// Always read-only; assignments are ignored, and SetDataTo and RestoreTo report Success
		/// without writing anything.
		/// </summary>
		public bool Readonly
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public bool IsDirty
		{
			get
			{
				return false;
			}
		}

		public EUpdateResult SetDataTo(IIDData targetData)
		{
			return EUpdateResult.Success;
		}

		public EUpdateResult RestoreTo(IIDData targetData)
		{
			return EUpdateResult.Success;
		}

		public bool InErrorState
		{
			get
			{
				return false;
			}
			set
			{
				//--- nop ---
			}
		}

		public string GetRangeDisplayInfo()
		{
			return string.Empty;
		}

		public void SetDirtyFlagReciever(Calvetix.GCGenericUI.IUIDirtyFlagReceiver receiver)
		{
		}

		public void ReleaseDirtyFlagReciever()
		{
		}

		public void TakeSnapShot()
		{
		}

		public void ResetToSnapShot()
		{
		}

		#endregion

		#region IViewModel メンバ

		public string ID
		{
			get
			{
				return SYSTEMOFF_ENABLED_ID;
			}
		}

		public string DisplayName
		{
			get
			{
				return this.ID;
			}
		}

		/// <summary>
		/// Enabled and Visible both depend only on whether both sources were supplied to the
		/// constructor.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return (null != _systemStatusViewModel && null != _systemOnViewModel);
			}
			set
			{
				//--- nop ---
			}
		}

		public void Update(IIDData srcData)
		{
			//--- nop ---
		}

		public bool Visible
		{
			get
			{
				return (null != _systemStatusViewModel && null != _systemOnViewModel);
			}
			set
			{
				//--- nop ---
			}
		}

		/// <summary>
		/// ID and DisplayName both return this fixed string.
		/// </summary>
		public readonly string SYSTEMOFF_ENABLED_ID = "GCSystemStatus_SystemOffEnabled";

		#endregion

		#region INotifyPropertyChanged メンバ

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName)
		{
			if (null == PropertyChanged)
			{
				return;
			}

			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region IDataErrorInfo メンバ

		public string Error
		{
			get
			{
				return string.Empty;
			}
		}

		public string this[string columnName]
		{
			get
			{
				return string.Empty;
			}
		}

		#endregion

		#region IViewModelUnit メンバ

		public string Unit
		{
			get
			{
				return string.Empty;
			}
		}

		#endregion
	}
}
