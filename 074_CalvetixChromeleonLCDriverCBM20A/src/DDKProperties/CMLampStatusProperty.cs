/*
 * Derives one lamp status for the Lamp property from a packed device status word that holds two
 * 2-bit lamp fields. Each Update reads the word and splits it into D2 and Vis fields. It publishes
 * On or Off while both lamps are steady, and Ignition or Shutdown while one is switching. The
 * steady states from the last steady update are kept in two fields, so the transition direction
 * depends on earlier calls and the object must persist between updates.
 * CreateLampStatusPossibleValues supplies the name-to-number table whose numbers Update publishes.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

//このコードは再利用性を考慮しておりません。固有のモジュールです。

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties {
	/// <summary>
	/// ランプ状態DDKプロパティ
	/// </summary>
	class CMLampStatusProperty : CMProperty, ICMMonitoringPropery {

		#region process
		/// <summary>
		/// ランプ状態クラス.
		/// </summary>
		private enum LampState {

			/// <summary>
			/// 消灯中.
			/// </summary>
			Off = 0,

			/// <summary>
			/// 点灯中.
			/// </summary>
			On = 1,

			/// <summary>
			/// 点灯中.
			/// </summary>
			Ignition = 2,

			/// <summary>
			/// 消灯中.
			/// </summary>
			Shutdown = 3,
		}

		/// <summary>
		/// 各ランプ状態クラス.
		/// </summary>
		private enum SignleLampState {

			/// <summary>
			/// 消灯中.
			/// </summary>
			Off = 0,

			/// <summary>
			/// 点灯中.
			/// </summary>
			On = 1,

			/// <summary>
			/// 点消灯中.
			/// </summary>
			TurningOnOff = 2,
		}
		#endregion

		static string DDKID = "Lamp";
		static string UCID = "LightStatus";
		private readonly IDeviceControl _control;
		/// <summary>
		/// Two-bit field mask: D2 sits in bits 0-1 of the status word and Vis in bits 2-3, shifted
		/// down by VisOffset.
		/// </summary>
		private static readonly int LampMask = 0x03;
		private static readonly int VisOffset = 2;
		DriverLogger _logger;

		//前回のランプ状態
		SignleLampState _beforeD2LampStatus;
		SignleLampState _beforeVisLampStatus;

		public CMLampStatusProperty( IDeviceControl control , IProperty property , DriverLogger logger ) :
			base( PropertyType.GeneralStatusType( ) , DDKID , property , "" ) {
			this._control = control;
			this._logger = logger;
		}

		/// <summary>
		/// The numbers match LampState, which Update publishes directly, so the dictionary, the
		/// range 0..3 and the initial 0 must stay in step with that enum.
		/// </summary>
		static public Dictionary<string , int> CreateLampStatusPossibleValues( out int min , out int max , out int init ) {
			var dictionary = new Dictionary<string , int>( );
			dictionary[ LampState.Off.ToString( ) ] = 0;
			dictionary[ LampState.On.ToString( ) ] = 1;
			dictionary[ LampState.Ignition.ToString( ) ] = 2;
			dictionary[ LampState.Shutdown.ToString( ) ] = 3;

			min = 0;
			max = 3;
			init = 0;
			return dictionary;
		}

		#region member function
		/// <summary>
		/// ランプ状態の更新
		/// </summary>
		public void Update( ) {

			// The Lamp key value is only checked for presence; its value is not used.
			var kvLamp = _control.GetStatusKeyValue( "Lamp" ) as IUCKeyValueInt;
			if ( kvLamp == null ) {
				_logger.LogMessage( EAuditLevel.Warning ,
				 string.Format( Message.ERROR_FailedToGetProperty , DDKKey ) );
				return;
			}

			var kv = _control.GetStatusKeyValue( UCID ) as IUCKeyValueInt;
			if ( kv == null ) {
				_logger.LogMessage( EAuditLevel.Warning ,
				 string.Format( Message.ERROR_FailedToGetProperty , DDKKey ) );
				return;
			}

			IIntProperty lampv = this._property as IIntProperty;

			var d2State = GetD2State( kv.Value );
			var visState = GetVisState( kv.Value );

			// In the steady case, 1 is published if either lamp is On and 0 otherwise, which equal
			// LampState On and Off.
			if ( d2State != SignleLampState.TurningOnOff && visState != SignleLampState.TurningOnOff ) {

				this._beforeD2LampStatus = d2State;
				this._beforeVisLampStatus = visState;

				//On/Offを返す.
				var result = ( d2State == SignleLampState.On ||
					 visState == SignleLampState.On ) ? true : false;
				lampv.Update( result == true ? 1 : 0 );

				return;
			}

			//Offから点灯中のとき.
			if ( ( this._beforeD2LampStatus == SignleLampState.Off && d2State == SignleLampState.TurningOnOff )
			 || ( this._beforeVisLampStatus == SignleLampState.Off && visState == SignleLampState.TurningOnOff ) ) {
				// A switching lamp's remembered state is Off or On, so one of the two transition
				// branches always runs, and a lamp turning on from Off takes priority over another
				// turning off. Example: status 0x06 gives D2 = 2 (switching) and Vis = 1; if D2
				// was last Off, Ignition is published.
				lampv.Update( (int) LampState.Ignition );
				return;
			}

			//Onから消灯中のとき.
			if ( ( this._beforeD2LampStatus == SignleLampState.On && d2State == SignleLampState.TurningOnOff )
			  || ( this._beforeVisLampStatus == SignleLampState.On && visState == SignleLampState.TurningOnOff ) ) {
				lampv.Update( (int) LampState.Shutdown );
				return;
			}
		}

		/// <summary>
		/// ステータス値からD2のランプの状態を得る
		/// </summary>
		/// <param name="status"></param>
		/// <returns>D2ランプの動作状態</returns>
		private static SignleLampState GetD2State( int status ) {
			return ( SignleLampState ) ( status & LampMask );
		}

		/// <summary>
		/// ステータス値からVisランプの状態を得る
		/// </summary>
		/// <param name="status"></param>
		/// <returns>Visランプの動作状態</returns>
		private static SignleLampState GetVisState( int status ) {
			return ( SignleLampState ) ( ( status >> VisOffset ) & LampMask );
		}
		#endregion
	}
}
