/*
 * Publishes the needle stroke configured for one rack as an integer status property. Update reads
 * the RackInfo text from the needle stroke settings through the direct device-control interface,
 * parses it into a list and takes the entry at the zero-based tray number given at construction.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties {
	using System.Collections.Generic;
	using Dionex.Chromeleon.Symbols;
	using Calvetix.ChromeleonLCDriver.CMDriver;
	using Calvetix.ChromeleonLCDriver.DeviceControl;
	using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
	using Calvetix.ChromeleonLCDriver.Infrastructure;
	using Calvetix.UniversalControl.KeyValueInterfaces;
	internal class CMMPNeedleRackNeedleProperty : CMProperty, ICMMonitoringPropery {
		private readonly IDeviceControl _control;
		private DriverLogger _logger;
		int _trayNum;

		public CMMPNeedleRackNeedleProperty( string ddkID , int trayNum , IDeviceControl control , IProperty property , DriverLogger logger )
			: base( PropertyType.GeneralStatusType( ) , ddkID , property , string.Empty ) {
			_trayNum = trayNum;
			_control = control;
			_logger = logger;
		}

		public void Update( ) {
			var deviceControlDirect = _control as IDeviceControlDirect;
			if ( deviceControlDirect == null ) {
				return;
			}
			var kvRackInfo = deviceControlDirect.GetProperty(
				UCResourceIdentifier.NeedleStrokeSettings.ToStringExt( ) ,
				"RackInfo" ) as IUCKeyValueString;
			if ( kvRackInfo == null ) {
				return;
			}
			List<MPRackNeedleStroke> rackInfoList = MPRackInfo.Parse( kvRackInfo.Value );
			// Any missing piece, or a list with too few entries for this tray, ends the update
			// silently: the previous value stays and nothing is logged.
			if ( rackInfoList.Count <= _trayNum ) {
				return;
			}
			var intValue = this._property as IIntProperty;
			if ( intValue == null ) {
				return;
			}
			intValue.Update( rackInfoList[ _trayNum ].NeedleStroke );
		}
	}
}
