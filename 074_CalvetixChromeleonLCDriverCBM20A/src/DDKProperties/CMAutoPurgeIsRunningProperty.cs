/*
 * Turns the device's auto-purge run state, which arrives as a text status value, into a 1/0
 * integer status property. The property gets 1 only while the state is Run and 0 for every other
 * named state. Update reads the value from the device control on each call. If the control, the
 * integer property, the key value or a recognised state name is missing, it logs an error and
 * leaves the property unchanged.
 */
using System;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.DeviceControl;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties {
	public class CMAutoPurgeIsRunningProperty : CMProperty, ICMMonitoringPropery {
		private const string UCNameAUtoPurgeRunState = "AutoPurgeRunState";
		private readonly IDeviceControl _control;
		private DriverLogger _logger;

		public CMAutoPurgeIsRunningProperty( IDeviceControl control , string ddkKey , IProperty property , DriverLogger logger ) :
			base( PropertyType.GeneralStatusType( ) , ddkKey , property , "" ) {
			_control = control;
			_logger = logger;
		}

		public void Update( ) {
			var propery = _property as IIntProperty;
			if ( _control == null || propery == null ) {
				_logger.LogMessage( EAuditLevel.Error ,
					 string.Format( "{0}:Fail to Update value from UC Status[{1}]." ,
						DDKKey , UCNameAUtoPurgeRunState ) );
				return;
			}
			// The state arrives as text and is read by Enum.Parse; only a member name such as "Run"
			// passes the IsDefined check below.
			var kvs = _control.GetStatusKeyValue( UCNameAUtoPurgeRunState ) as IUCKeyValueString;
			if ( kvs == null ) {
				_logger.LogMessage( EAuditLevel.Error ,
					 string.Format( "{0}:Fail to Update value from UC Status[{1}]." ,
						DDKKey , UCNameAUtoPurgeRunState ) );
				return;
			}
			if ( !Enum.IsDefined( typeof( EnumAutopurgeRunState ) , kvs.Value ) ) {
				_logger.LogMessage( EAuditLevel.Error ,
					 string.Format( "{0}:Fail to Update value from UC Status[{1}]." ,
						DDKKey , UCNameAUtoPurgeRunState ) );
				return;
			}
			// For example, "Stop" parses to Stop and publishes 0, while "Run" publishes 1.
			var intValue = ( ( EnumAutopurgeRunState ) Enum.Parse(
				typeof( EnumAutopurgeRunState ) , kvs.Value ) == EnumAutopurgeRunState.Run ) ? 1 : 0;
			propery.Update( intValue );
		}

		/// <summary>
		/// The device text is matched against member names, not numbers, so renaming a member
		/// changes which status strings are accepted.
		/// </summary>
		public enum EnumAutopurgeRunState {
			Done = 0 ,
			//実行中
			Run = 1 ,
			//実行後、次コマンドなし
			Stop = 2 ,
			//実行なし
			None = 3 ,
			//エラー
			Error = 4 ,
			//コマンド受付後、未実行
			Cancel = 5 ,
		}
	}
}
