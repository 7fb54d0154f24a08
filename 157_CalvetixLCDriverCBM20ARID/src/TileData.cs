/*
 * Turns device status snapshots into display strings and enable flags for a UI bound through
 * INotifyPropertyChanged. SetStatusData is the entry point for each snapshot. An offline or
 * powered-down state clears the held values. The first online snapshot fills every field and
 * raises one blanket notification. Later snapshots go through UpdateStatusData, which notifies
 * only values whose formatted text or flag changed. The Can... flags combine control right, data
 * availability, key lock, the busy state and a purge-pending flag that IsSendPurgeCommand and
 * CompletePurgeCommand toggle.
 */
using Calvetix.LCDriver.DataHelper;
using System.ComponentModel;

namespace Calvetix.LCDriver.CBM20A.RID
{
	public class TileData : TileDataBase, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Returns quietly when nothing is subscribed. Callers pass null to mean every property
		/// changed, which bindings take as a cue to re-read all values.
		/// </summary>
		private void FirePropertyChanged(string propertyName)
		{
			if (PropertyChanged == null)
			{
				return;
			}

			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private ConfigData _confnig;
		private string _modelName = "";
		/// <summary>
		/// Write-only, and it raises no notification. It is read only by SetStatusData, so a change
		/// takes effect with the next status update.
		/// </summary>
		public bool IsPowerDown
		{
			set
            {
				this._isPowerDown = value;
            }
		}

		public string ModelName
		{
			get
			{
				return this._modelName;
			}
		}


		private StatusData _statusData;
		private bool _isPowerDown = false;
		/// <summary>
		/// Starts true and is refreshed from base.UpdateControlRight only inside UpdateStatusData.
		/// OfflineStatusData does not reset it.
		/// </summary>
		private bool _hasControl = true;
		/// <summary>
		/// True only while a status snapshot is held. It stays false before the first online
		/// snapshot and after going offline, which forces CanDirectControl false.
		/// </summary>
		private bool _valueAvailable = false;
		private bool _keyLock = false;
		private bool _parameterEditable = false;
		/// <summary>
		/// Set while a purge command awaits completion. Only EnalbedPurgingCommand reads it, and
		/// going offline does not clear it.
		/// </summary>
		private bool _isPreparation = false;

		private string _refractiveIndex = "";
		public string RefractiveIndex
		{
			get
            {
				return this._refractiveIndex;
            }
		}

		private string _balance = "";
		public string Balance
		{
			get
            {
				return this._balance;
            }
		}

		private string _cellTemp = "";
		public string CellTemperature
		{
			get
            {
				return this._cellTemp;
            }
		}

		private string _cellTempCtrl = "";
		public string CellTemperatureCtrl
		{
			get
            {
				return this._cellTempCtrl;
            }
		}

		public double CellTemperatureCtrlValue
		{
			get
            {
				// Returns the setpoint from the last held snapshot, or 0.0 when none is held.
				return this._statusData != null ? this._statusData.CellTemperature : default(double);
            }
		}

		private bool _cellTempOn = false;
		public bool UseTemperatureControl
        {
			get
            {
				return this._cellTempOn;
            }
		}

		public bool KeyLock
        {
			get
            {
				return this._keyLock;
            }
        }

		private bool _detectorPurgeOn = false;
		public bool DetectorPurgeOn
		{
			get
			{
				return this._detectorPurgeOn;
			}
		}

		private bool _detectorAutopurgeIsRunning = false;
		public bool DetectorAutopurgeIsRunning
		{
			get
			{
				return this._detectorAutopurgeIsRunning;
			}
		}

		//-------以下, バインド用プロパティーです--------

		/// <summary>
		/// 直接制御を許可するか(制御して良いか)のフラグです
		/// </summary>
		public bool CanDirectControl
		{
			get
			{
				// Needs all three: the control right, a held snapshot and an unlocked key panel.
				return (this._hasControl && this._valueAvailable && !this._keyLock);
			}
		}

		/// <summary>
		/// ユーザー変更と分析条件送信を許可するか(制御して良いか)のフラグです
		/// </summary>
		public virtual bool CanDirectControlAndParameterEditable
		{
			get
			{
				// Adds the requirement that the device does not report busy, per
				// GetParameterEditable.
				if (this.CanDirectControl && this._parameterEditable)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// purgingコマンドを制御を許可するか(制御して良いか)のフラグです
		/// </summary>
		public bool EnalbedPurgingCommand
		{
			get
			{
				if (!this.CanDirectControlAndParameterEditable)
				{
					return false;
				}

				// Also false from IsSendPurgeCommand until CompletePurgeCommand.
				return !_isPreparation;
			}
		}

		/// <summary>
		/// purgeControl状態制御可能としているか(制御して良いか)のフラグです
		/// </summary>
		public bool CanPurgeControl
        {
			get
            {
				// Direct control is not enough: a running autopurge also blocks this.
				// CanBalanceControl uses the same rule.
				return this.CanDirectControl && !this.DetectorAutopurgeIsRunning;
			}
        }

		/// <summary>
		/// balance制御を許可するか(制御して良いか)のフラグです
		/// </summary>
		public bool CanBalanceControl
		{
			get
			{
				return this.CanDirectControl && !this.DetectorAutopurgeIsRunning;
			}
		}

		//-------以上, バインド用プロパティーです--------

		/// <summary>
		/// 次送り禁止対象コマンドを送信したとき
		/// </summary>
		public void IsSendPurgeCommand()
		{
			// 現状態と同じ状態が設定されるとき
			if (this._isPreparation)
			{
				return;
			}

			// The early return above means repeated sends raise no extra notification. Only
			// EnalbedPurgingCommand depends on this flag, so only it is notified.
			this._isPreparation = true;

			// プロパティーを変更通知
			this.FirePropertyChanged("EnalbedPurgingCommand");
		}

		/// <summary>
		/// 次送り禁止対象コマンドが完了したとき
		/// </summary>
		public void CompletePurgeCommand()
		{
			// 現状態が未変更のとき
			if (!this._isPreparation)
			{
				return;
			}

			// Mirrors IsSendPurgeCommand, notifying only when the flag actually flips back.
			this._isPreparation = false;

			// プロパティーを変更通知
			this.FirePropertyChanged("EnalbedPurgingCommand");
		}

		public void SetConfigData(ConfigData config)
		{
			this._confnig = config;
			// ModelName changes only here.
			this._modelName = config.ModelShortName;

			// モデル名以下の要素が変更になりました
			FirePropertyChanged(null);
		}

		public void SetStatusData(StatusData data)
		{
			// The powered-down flag from IsPowerDown is treated the same as a lost connection.
			if ((data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline) || this._isPowerDown)
            {
				this.OfflineStatusData();
				return;
			}

			// A null held snapshot means this is the first data since start or since going
			// offline. Fields are filled directly and one blanket notification covers them all.
			if (this._statusData == null)
			{
				this._statusData = data;
				this._valueAvailable = true;
				this._keyLock = data.KeyLock;
				this._parameterEditable = this.GetParameterEditable(data);

				this._refractiveIndex = this.FormatSignal(data.Signal1);
				this._balance = this.FormatBalance(data.Balance);

				this._cellTemp = this.FormatCellTemp(data.CellTemperature_Actual);
				this._cellTempCtrl = this.FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
				this._cellTempOn = data.UseTemperatureControl;

				this._detectorPurgeOn = data.DetectorPurgeOn;
				this._detectorAutopurgeIsRunning = data.DetectorAutopurgeIsRunning;

				FirePropertyChanged(null);
			}
			else
			{
				this.UpdateStatusData(data);
			}
		}

		private void UpdateStatusData(StatusData data)
		{
			string str;

			// Comparisons use the formatted text, so a raw change that formats the same raises
			// nothing. For example, Signal1 moving from 1.231 to 1.229 shows "1.23" both times.
			str = this.FormatSignal(data.Signal1);
			if (this._refractiveIndex != str)
            {
				this._refractiveIndex = str;
				FirePropertyChanged("RefractiveIndex");
			}

			str = this.FormatBalance(data.Balance);
			if(this._balance != str)
            {
				this._balance = str;
				FirePropertyChanged("Balance");
			}

			str = this.FormatCellTemp(data.CellTemperature_Actual);
			if(this._cellTemp != str)
            {
				this._cellTemp = str;
				FirePropertyChanged("CellTemperature");
			}

			if(data.UseTemperatureControl != this._cellTempOn)
            {
				this._cellTempOn = data.UseTemperatureControl;
				FirePropertyChanged("UseTemperatureControl");
			}

			str = this.FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
			if(this._cellTempCtrl != str)
            {
				this._cellTempCtrl = str;
				FirePropertyChanged("CellTemperatureCtrl");
			}

			if(data.DetectorPurgeOn != this._detectorPurgeOn)
            {
				this._detectorPurgeOn = data.DetectorPurgeOn;
				FirePropertyChanged("DetectorPurgeOn");
			}
			if(data.DetectorAutopurgeIsRunning != this._detectorAutopurgeIsRunning)
			{
				this._detectorAutopurgeIsRunning = data.DetectorAutopurgeIsRunning;
				FirePropertyChanged("DetectorAutopurgeIsRunning");
				// Autopurge feeds CanPurgeControl and CanBalanceControl, so both are re-notified
				// with it.
				FirePropertyChanged("CanPurgeControl");
				FirePropertyChanged("CanBalanceControl");
			}

			// パラメータエディタブルの更新判定
			bool parameterEditable = GetParameterEditable(data);
			if (parameterEditable != this._parameterEditable)
			{
				this._parameterEditable = parameterEditable;
				FirePropertyChanged("CanDirectControlAndParameterEditable");
				FirePropertyChanged("EnalbedPurgingCommand");
			}

			// Key lock feeds CanDirectControl and every flag built on it, so all of them are
			// re-notified.
			if (data.KeyLock != this._keyLock)
			{
				this._keyLock = data.KeyLock;
				FirePropertyChanged("KeyLock");
				FirePropertyChanged("CanDirectControl");
				FirePropertyChanged("CanPurgeControl");
				FirePropertyChanged("CanBalanceControl");
				FirePropertyChanged("CanDirectControlAndParameterEditable");
				FirePropertyChanged("EnalbedPurgingCommand");
			}

			// The control right is polled from the base class on every update. A change
			// re-notifies each flag that depends on CanDirectControl.
			bool ctrl = base.UpdateControlRight();
			if(ctrl != this._hasControl)
            {
				this._hasControl = ctrl;
				FirePropertyChanged("CanDirectControl");
				FirePropertyChanged("CanDirectControlAndParameterEditable");
				FirePropertyChanged("CanPurgeControl");
				FirePropertyChanged("CanBalanceControl");
				FirePropertyChanged("EnalbedPurgingCommand");
            }


			// The snapshot is stored last, so CellTemperatureCtrlValue reads the newest setpoint
			// after each update.
			this._statusData = data;
		}

		private void OfflineStatusData()
		{
			// Acts only while a snapshot is held, so repeated offline updates raise no
			// notifications. _hasControl and _isPreparation are left as they are.
			if (this._statusData != null)
			{
				this._statusData = null;
				this._valueAvailable = false;
				this._keyLock = false;
				this._parameterEditable = false;

				this._refractiveIndex = "";
				this._balance = "";
				this._cellTemp = "";
				this._cellTempCtrl = "";
				this._cellTempOn = false;
				this._detectorPurgeOn = false;
				this._detectorAutopurgeIsRunning = false;

				FirePropertyChanged(null);
			}
		}

		//-------以下, フォーマット用メソッドです--------

		private string FormatCellTempCtrl(bool useTemperatureControl, double temperature)
        {
			if (useTemperatureControl)
            {
				// Uses one decimal place, so 25.04 shows "25.0". With control off the text is
				// "--".
				return temperature.ToString("F1");
            }
            else
            {
				return "--";
            }
        }

		private string FormatCellTemp(double value)
		{
			// Rounds to one decimal before the range check, so the valid band is 30.0 up to but
			// excluding 60.0. For example, 29.96 rounds to 30.0 and shows "30.0", while 59.96
			// rounds to 60.0 and shows "N/A".
			decimal d = decimal.Round((decimal)value, 1);

			if (d < 30.0m)
			{
				return "N/A";
			}
			else if (d < 60.0m)
			{
				return d.ToString("F1");
			}

			return "N/A";
		}

		private string FormatSignal(double value)
		{
			// NaN, infinity and values beyond the decimal range show "OVER".
			if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue)
			{
				// Returning here matters because the decimal cast below throws OverflowException
				// for such values.
				return "OVER";
			}
			// Rounds to two places, then accepts -9999.00 to 9999.00 inclusive. So 9999.004 shows
			// "9999.00", but 9999.006 rounds to 9999.01 and shows "OVER".
			decimal d = decimal.Round((decimal)value, 2);
			decimal min = -9999.00m;
			decimal mAx = 9999.00m;

			if (d < min)
			{
				return "OVER";
			}
			else if (d <= mAx)
			{
				return d.ToString("F2");
			}

			return "OVER";
		}

		private string FormatBalance(double value)
		{
			// decimal.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4.
			// The result is then shown when it lies between -9999 and 9999 inclusive.
			decimal d = decimal.Round((decimal)value, 0);
			decimal min = -9999.00m;
			decimal mAx = 9999.00m;

			if (d < min)
			{
				return "OVER";
			}
			else if (d <= mAx)
			{
				return d.ToString("F0");
			}

			return "OVER";
		}

		/// <summary>
		/// Parameters count as editable exactly when the device does not report busy.
		/// </summary>
		private bool GetParameterEditable(UCStatusDataBase statusData)
		{
			return !statusData.IsBusy;
		}
	}
}
