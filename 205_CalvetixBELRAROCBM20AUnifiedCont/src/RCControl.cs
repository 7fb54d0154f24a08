/*
 * Wraps one device's control interface and re-raises its events to the owner, stamping each
 * notification, error and state event with the device number given at construction. The
 * constructor attaches the private relay handlers to the interface. It adds the four state events
 * only when the interface also implements the run-state event interface. Each relay forwards only
 * when the matching public event has a subscriber, so events raised before anyone subscribes are
 * dropped. HasConfiguration is a plain flag that the owner sets and reads.
 */
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>RapidControl管理クラス</summary>
    internal class RCControl
    {
        /* * * * * * * * * * * * * * * * * * * * *
         *  宣言
         * * * * * * * * * * * * * * * * * * * * */
        private int _deviceNum;
        /// <summary>
        /// May be null, in which case no events are subscribed and nothing is ever relayed.
        /// </summary>
        private IUCControlIFBase _controlIF;

        private bool _hasConfiguration;

        /* * * * * * * * * * * * * * * * * * * * *
         *  イベント
         * * * * * * * * * * * * * * * * * * * * */
        public event UnifiedDeviceNotificationEventHandler          DeviceNotification;
        /// <summary>
        /// Unlike the other relayed events, this one carries no device number.
        /// </summary>
        public event UnifiedDriverRequestEventHandler               DriverRequest;
        public event UnifiedLogErrorEventHandler                    LogError;
        public event UnifiedConnectionStateEventHandler             SetDeviceConnectionState;
        public event UnifiedErrorStateEventHandler                  SetDeviceErrorState;
        public event UnifiedReadyStateEventHandler                  SetDeviceReadyState;
        public event UnifiedRunStateEventHandler                    SetDeviceRunState;

        // イベントのディスパッチ
        private void DeviceNotificationEH( EDeviceNotification notifyID, string xmlNotify )
        {
            // With no subscriber the notification is silently dropped; the same check guards every
            // relay below.
            if ( this.DeviceNotification != null )
            {
                // Example: a notification from the instance built with device number 2 arrives as
                // (2, notifyID, xmlNotify).
                this.DeviceNotification( _deviceNum, notifyID, xmlNotify );
            }
        }
        private void DriverRequestEH( string[] identifiers, ref IUCDriverRequest[] driverRequestList )
        {
            if ( this.DriverRequest != null )
            {
                // The array is passed by ref, so a handler that assigns a new array hands it back
                // to the interface that raised the request.
                this.DriverRequest( identifiers, ref driverRequestList );
            }
        }
        private void LogErrorEH( ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage )
        {
            if ( this.LogError != null )
            {
                // Both message texts are passed through unchanged after the device number.
                this.LogError( _deviceNum, errorCode, errorMessage, ENerrorMessage );
            }
        }
        private void SetDeviceConnectionStateEH( EDeviceConnectionStates state )
        {
            if ( this.SetDeviceConnectionState != null )
            {
                this.SetDeviceConnectionState( _deviceNum, state );
            }
        }
        private void SetDeviceErrorStateEH( EDeviceErrorStates state )
        {
            if ( this.SetDeviceErrorState != null )
            {
                this.SetDeviceErrorState( _deviceNum, state );
            }
        }
        private void SetDeviceReadyStateEH( EDeviceReadyStates state )
        {
            if ( this.SetDeviceReadyState != null )
            {
                this.SetDeviceReadyState( _deviceNum, state );
            }
        }
        private void SetDeviceRunStateEH( EDeviceRunStates state )
        {
            if ( this.SetDeviceRunState != null )
            {
                this.SetDeviceRunState( _deviceNum, state );
            }
        }

        /// <summary>デバイス番号アクセサ</summary>
        public int DeviceNum
        {
            get
            {
                return _deviceNum;
            }
        }

        /// <summary>Control IFアクセサ</summary>
        public IUCControlIFBase ControlIF
        {
            get
            {
                return _controlIF;
            }
        }

        /// <summary>装置設定が済みならTrue</summary>
        public bool HasConfiguration
        {
            get
            {
                return _hasConfiguration;
            }
            set
            {
                _hasConfiguration = value;
            }
        }

        /// <summary>コンストラクタ</summary>
        public RCControl( int deviceNum, IUCControlIFBase controlIF )
        {
            _deviceNum = deviceNum;
            _controlIF = controlIF;

            // The basic events exist on every control interface, so they are attached whenever one
            // is given.
            if ( _controlIF != null )
            {
                _controlIF.DeviceNotification += new DeviceNotificationEventHandler( DeviceNotificationEH );
                _controlIF.DriverRequest += new DriverRequestEventHandler( DriverRequestEH );
                _controlIF.LogError += new LogErrorEventHandler( LogErrorEH );
            }

            // Casting a null interface with as yields null, so a null interface skips these
            // subscriptions as well.
            IUCControlBasicRunStatesEvents runState = _controlIF as IUCControlBasicRunStatesEvents;
            if ( runState != null )
            {
                runState.SetDeviceConnectionState += new ConnectionStateEventHandler( SetDeviceConnectionStateEH );
                runState.SetDeviceErrorState += new ErrorStateEventHandler( SetDeviceErrorStateEH );
                runState.SetDeviceReadyState += new ReadyStateEventHandler( SetDeviceReadyStateEH );
                runState.SetDeviceRunState += new RunStateEventHandler( SetDeviceRunStateEH );
            }
        }
    }
}
