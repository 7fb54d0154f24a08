/*
 * Exposes HS20 configuration through several config interfaces. The constructors hand the base
 * ConfigIF its config data, report factory, audit trail factory and logger. The query methods read
 * that config data to report injector info, sequence processing modes, module info and pressure
 * display digits. The out-parameter methods return fixed defaults when ConfigData is null and wrap
 * their work in trace enter/exit logging, while the list-returning methods call ConfigData
 * directly.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.HS20 {
	using Calvetix.UniversalControl.ConfigInterfaces;
	using Calvetix.UniversalControl.DataInterfaces;

	public class HS20ConfigIF
		: ConfigIF<HS20ConfigData>, IUCConfigIFInjector, IUCConfigIFSequenceProcessModes, IGCConfigIFModules, IGCConfigIFInjector {
		public HS20ConfigIF( bool gcAssociation ) :
			base(
				new HS20ConfigData( gcAssociation ), new HS20ConfigReportFactory( ) ,
				new HS20AuditTrailFactory<HS20ConfigData>( new HS20ConfigReportFactoryNormal( ) ) ,
				new HS20Logger( ) ) {
		}

		/// <summary>
		/// Passes true for gcAssociation.
		/// </summary>
		public HS20ConfigIF( ) : this( true ) { }

		public void GetInjectorInfo( out IUCInjectorInfo injectorInfo ) {
			try {
				this.Logger.LogFunctionEnter( ELogLevel.Trace );
				if ( this.ConfigData == null ) {
					injectorInfo = null;
					return;
				}

				injectorInfo = this.ConfigData.CreateInjInfo( );
			} finally {
				// Runs on the early null return too, so enter and exit logs stay paired.
				this.Logger.LogFunctionExit( ELogLevel.Trace );
			}
		}

		public void GetSequenceProcessingMode( out ESequenceProcessModes eSupportedModes , out ESequenceProcessModes eDefaultMode , out bool bSupportNormalMode ) {
			try {
				this.Logger.LogFunctionEnter( ELogLevel.Trace );

				eDefaultMode = ESequenceProcessModes.eNormalSequence;
				bSupportNormalMode = true;

				// With no config data or UsingHS false, only normal sequencing is reported, and
				// normal stays the default.
				if ( ( this.ConfigData == null ) || ( this.ConfigData.UsingHS.GetBoolValue( ) == false ) ) {
					eSupportedModes = ESequenceProcessModes.eNormalSequence;
					return;
				}

				// Example: overlap enabled gives overlap as supported and default, with
				// bSupportNormalMode false; overlap disabled gives normal, normal, true.
				eSupportedModes = this.ConfigData.EnableOverlapInjection.GetBoolValue( ) ? ESequenceProcessModes.eNextSampleOverlap : ESequenceProcessModes.eNormalSequence;
				eDefaultMode = eSupportedModes;
				bSupportNormalMode = eSupportedModes == ESequenceProcessModes.eNormalSequence ? true : false;

			} finally {
				this.Logger.LogFunctionExit( ELogLevel.Trace );
			}
		}

		public List<GCModuleInfo> GetModulesInfo( ) {
			return this.ConfigData.GetModulesInfo( );
		}

		public List<GCInjectorInfo> GetInjectorInfo( ) {
			return this.ConfigData.GetInjectorInfo( );
		}

		public int GetPressureUnitDigits( ) {
			// Psi shows two decimal digits; every other unit shows one.
			return ( this.ConfigData.PressureUnit.GetEnumValue< EPressureUnit >( ) == EPressureUnit.Psi ) ? 2 : 1;
		}
	}
}
