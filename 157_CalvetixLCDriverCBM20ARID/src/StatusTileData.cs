/*
 * Holds the detector's status as change-notifying properties, filled from XML the host passes in.
 * SetConfigSettings parses configuration and sets the model name and flow-selection flag.
 * SetDeviceStatus parses status, refreshes the control right, then takes one of three paths. It
 * resets to offline defaults when the connection is not online, loads every property on the first
 * online status, and otherwise compares each field with the previous status. _statusData doubles
 * as the online marker: null means offline or not yet loaded. Sending a purge command clears the
 * auto-purge flag until a request response arrives.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.RID
{
    internal class StatusTileData : StatusTileDataBase
    {
        private ConfigData _configData;
        /// <summary>
        /// Baseline status for UpdateStatusData's comparisons. SetStatusData uses its null state to
        /// tell a first online status from an update.
        /// </summary>
        private StatusData _statusData;

        public bool UseFlowSelectionBlock { get; private set; }
        /// <summary>
        /// Starts true, so the tile reads as offline until the first online status is loaded.
        /// </summary>
        public bool IsOfflineStatus { get; private set; } = true;
        private string _modelName;
        private bool _hasControl;
        private bool _valueAvailable;
        private bool _keyLock;
        private bool _isParameterEditable;
        private double _refractiveIndex;
        private double _balance;
        private double _cellTemperatureActual;
        private double _cellTemperature;
        private bool _cellTemperatureOn;
        /// <summary>
        /// Starts true; IsSendPurgeCommand clears it and CompletePurgeCommand sets it again.
        /// </summary>
        private bool _isEnabledAutoPurge = true;
        private bool _isDetectorPurgeOn;
        private bool _isDetectorAutoPurgeRunning;

        public string ModelName
        {
            get { return _modelName; }
            set
            {
                if (_modelName == value) return;
                
                _modelName = value;
                NotifyPropertyChanged(nameof(ModelName));
            }
        }

        /// <summary>
        /// Write-only; it raises CanDirectControl and IsEnabledAutoPurge because both getters
        /// depend on _hasControl, the latter through CanDirectControl.
        /// </summary>
        private bool HasControl
        {
            set
            {
                if (_hasControl == value) return;

                _hasControl = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
                NotifyPropertyChanged( nameof( IsEnabledAutoPurge ) );
            }
        }

        /// <summary>
        /// Raises CanDirectControl only, since that is the one getter reading _valueAvailable.
        /// </summary>
        private bool ValueAvailable
        {
            set
            {
                if (_valueAvailable == value) return;

                _valueAvailable = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        private bool KeyLock
        {
            set
            {
                if (_keyLock == value) return;

                _keyLock = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        /// <summary>
        /// True only when all three hold: control held, values available (set while online) and key
        /// not locked. For example, online with control but KeyLock true gives false.
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                if (_hasControl && _valueAvailable && !_keyLock)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Also raises IsEnabledAutoPurge because that getter reads _isParameterEditable.
        /// </summary>
        public bool IsParameterEditable
        {
            get { return _isParameterEditable; }
            set
            {
                if (_isParameterEditable == value) return;

                _isParameterEditable = value;
                NotifyPropertyChanged(nameof(IsParameterEditable));
                NotifyPropertyChanged(nameof(IsEnabledAutoPurge));
            }
        }

        public double RefractiveIndex
        {
            get { return _refractiveIndex; }
            set
            {
                // A change smaller than LC_Constant.DoubleEpsilon counts as no change and raises
                // nothing; the other double setters follow the same rule.
                if (Math.Abs(_refractiveIndex - value) < LC_Constant.DoubleEpsilon) return;

                _refractiveIndex = value;
                NotifyPropertyChanged(nameof(RefractiveIndex));
            }
        }

        public double Balance
        {
            get { return _balance; }
            set
            {
                if (Math.Abs(_balance - value) < LC_Constant.DoubleEpsilon) return;

                _balance = value;
                NotifyPropertyChanged(nameof(Balance));
            }
        }

        public double CellTemperatureActual
        {
            get { return _cellTemperatureActual; }
            set
            {
                if (Math.Abs(_cellTemperatureActual - value) < LC_Constant.DoubleEpsilon) return;

                _cellTemperatureActual = value;
                NotifyPropertyChanged(nameof(CellTemperatureActual));
            }
        }

        public double CellTemperature
        {
            get { return _cellTemperature; }
            set
            {
                if (Math.Abs(_cellTemperature - value) < LC_Constant.DoubleEpsilon) return;

                _cellTemperature = value;
                NotifyPropertyChanged(nameof(CellTemperature));
            }
        }

        /// <summary>
        /// Also raises CellTemperature so bindings on the set temperature re-evaluate when control
        /// is switched on or off.
        /// </summary>
        public bool CellTemperatureOn
        {
            get { return _cellTemperatureOn; }
            set
            {
                if (_cellTemperatureOn == value) return;

                _cellTemperatureOn = value;
                NotifyPropertyChanged(nameof(CellTemperatureOn));
                NotifyPropertyChanged(nameof(CellTemperature));
            }
        }

        /// <summary>
        /// The getter returns false whenever CanDirectControl is true and parameters are not
        /// editable, ignoring the stored flag. For example, with control held, values available, no
        /// key lock and a busy device, it reads false even if _isEnabledAutoPurge is true. The
        /// setter compares and stores only the raw field.
        /// </summary>
        public bool IsEnabledAutoPurge
        {
            get
            {
                //    Onlineで且つ、編集不可の時は更新しない
                if ( ( CanDirectControl ) && ( !_isParameterEditable ) ) return false;
                return _isEnabledAutoPurge;
            }
            set
            {
                if ( _isEnabledAutoPurge == value ) return;

                _isEnabledAutoPurge = value;
                NotifyPropertyChanged( nameof( IsEnabledAutoPurge ) );
            }
        }

        public bool IsDetectorPurgeOn
        {
            get { return _isDetectorPurgeOn; }
            set
            {
                if (_isDetectorPurgeOn == value) return;

                _isDetectorPurgeOn = value;
                NotifyPropertyChanged(nameof(IsDetectorPurgeOn));
            }
        }

        public bool IsDetectorAutoPurgeRunning
        {
            get { return _isDetectorAutoPurgeRunning; }
            set
            {
                if (_isDetectorAutoPurgeRunning == value) return;

                _isDetectorAutoPurgeRunning = value;
                NotifyPropertyChanged(nameof(IsDetectorAutoPurgeRunning));
            }
        }

        public override void SetConfigSettings(string xmlConfigSettings)
        {
            // Unparsable XML or a result of another type is ignored, leaving the previous
            // configuration in place.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out var data)) return;
            if (!(data is ConfigData cData)) return;

            SetConfigData(cData);
        }

        public override void SetDeviceStatus(string xmlStatus)
        {
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out var data)) return;

            // Refreshed on every successful parse, before the type check; on the update path
            // UpdateStatusData later overwrites it with UpdateControlRight.
            HasControl = HasRequestResponse;
            if (!(data is StatusData sData)) return;

            SetStatusData(sData);
        }

        public override string GetTabLabel( bool isMulti)
        {
            // Fixed label regardless of isMulti.
            return "Det";
        }

        public override void ReturnedRequestResponse(string xmlResponse)
        {
            // The response content is not examined.
            CompletePurgeCommand();
        }

        private void SetConfigData(ConfigData data)
        {
            // A null argument leaves the stored configuration and properties unchanged.
            if (data == null) return;

            _configData = data;
            ModelName = data.ModelShortName;
            UseFlowSelectionBlock = data.UseFlowSelectionBlock;
        }

        private void SetStatusData(StatusData data)
        {
            // Any connection state other than eOnline takes the offline path.
            if ( ( EDeviceConnectionStates ) data.ConnectionState != EDeviceConnectionStates.eOnline )
            {
                ////    offlineに遷移したデータ
                OfflineStatusData();
            }
            else if ( _statusData == null )
            {
                ////    onlineに遷移したデータ
                _statusData = data;

                // First online status: stored as the baseline and every property loaded from it.
                // ValueAvailable becomes true here.
                IsOfflineStatus = false;
                ValueAvailable = true;

                KeyLock = data.KeyLock;
                IsParameterEditable = GetParameterEditable(data);
                RefractiveIndex = data.Signal1;
                // The setter raises nothing when the value already matches, for example 0 after an
                // offline reset with the device reading 0. The explicit call forces bindings to
                // refresh; the same is done for Balance and both temperatures.
                NotifyPropertyChanged(nameof(RefractiveIndex));
                Balance = data.Balance;
                NotifyPropertyChanged(nameof(Balance));
                CellTemperatureOn = data.UseTemperatureControl;
                CellTemperatureActual = data.CellTemperature_Actual;
                NotifyPropertyChanged(nameof(CellTemperatureActual));
                CellTemperature = data.CellTemperature;
                NotifyPropertyChanged(nameof(CellTemperature));
                IsDetectorPurgeOn = data.DetectorPurgeOn;
                IsDetectorAutoPurgeRunning = data.DetectorAutopurgeIsRunning;
            }
            else
            {
                // Later online statuses update only the fields that differ from the baseline.
                IsOfflineStatus = false;

                UpdateStatusData(data);
            }
        }

        private void OfflineStatusData()
        {
            // Repeated offline statuses return here, so the reset runs once per transition.
            if ( _statusData == null ) return;

            _statusData = null;

            IsOfflineStatus = true;
            ValueAvailable = false;
            KeyLock = false;
            IsParameterEditable = false;
            // After each zeroing, an explicit notification forces a refresh, for the same reason
            // as on the first-online path.
            RefractiveIndex = 0;
            NotifyPropertyChanged( nameof( RefractiveIndex ) );
            Balance = 0;
            NotifyPropertyChanged( nameof( Balance ) );
            CellTemperatureOn = false;
            CellTemperatureActual = 0;
            NotifyPropertyChanged( nameof( CellTemperatureActual ) );
            CellTemperature = 0;
            NotifyPropertyChanged( nameof( CellTemperature ) );
            IsDetectorPurgeOn = false;
            IsDetectorAutoPurgeRunning = false;
        }

        /// <summary>
        /// Compares each field with the previous StatusData, not with the properties. The new data
        /// becomes the baseline only at the end, which must stay last because every comparison
        /// above reads the old values.
        /// </summary>
        private void UpdateStatusData(StatusData data)
        {
            //
            //  毎回変更情報を取得しては判定しないといけない。
            //
            if (Math.Abs(_statusData.Signal1 - data.Signal1) > LC_Constant.DoubleEpsilon)
            {
                RefractiveIndex = data.Signal1;
            }

            if (Math.Abs(_statusData.Balance - data.Balance) > LC_Constant.DoubleEpsilon)
            {
                Balance = data.Balance;
            }

            if (Math.Abs(_statusData.CellTemperature_Actual - data.CellTemperature_Actual) > LC_Constant.DoubleEpsilon)
            {
                CellTemperatureActual = data.CellTemperature_Actual;
            }

            if ( _statusData.UseTemperatureControl != data.UseTemperatureControl ) CellTemperatureOn = data.UseTemperatureControl;


            //
            //  毎回変更情報を取得しては判定しないといけない。
            //
            if (Math.Abs(_statusData.CellTemperature - data.CellTemperature) > LC_Constant.DoubleEpsilon)
            {
                CellTemperature = data.CellTemperature;
            }

            if (_statusData.DetectorPurgeOn != data.DetectorPurgeOn) IsDetectorPurgeOn = data.DetectorPurgeOn;
            if (_statusData.DetectorAutopurgeIsRunning != data.DetectorAutopurgeIsRunning) IsDetectorAutoPurgeRunning = data.DetectorAutopurgeIsRunning;

            // Editability is recomputed from the busy flag on every update.
            var isParameterEditable = GetParameterEditable(data);
            if (isParameterEditable != _isParameterEditable) IsParameterEditable = isParameterEditable;

            if (_statusData.KeyLock != data.KeyLock) KeyLock = data.KeyLock;

            // On this path the control right comes from UpdateControlRight rather than
            // HasRequestResponse.
            HasControl = UpdateControlRight();

            _statusData = data;
        }

        /// <summary>
        /// Clears the auto-purge flag only if it is set, so the setter raises a change once per
        /// send.
        /// </summary>
        private void IsSendPurgeCommand() 
        {
            if( !_isEnabledAutoPurge ) return;
            IsEnabledAutoPurge = false;
        }


        private void CompletePurgeCommand() 
        {
            if( _isEnabledAutoPurge ) return;
            IsEnabledAutoPurge = true;
        }


        public void DoDirectControlCommand_Purge( EnumActionCommand actionCommand)
        {
            // Without a request-response channel nothing is sent and the flag is left unchanged.
            if ( !HasRequestResponse ) return;

            // The flag is cleared before the command goes out; a later ReturnedRequestResponse
            // sets it again.
            IsSendPurgeCommand();
            // The command name is the enum member's name from ToString, sent with an empty
            // parameter string.
            DoDirectControlCommand( actionCommand.ToString(), string.Empty );

        }

        /// <summary>
        /// Parameters count as editable exactly when the device is not busy.
        /// </summary>
        private static bool GetParameterEditable(UCStatusDataBase statusData)
        {
            return !statusData.IsBusy;
        }
    }
}
