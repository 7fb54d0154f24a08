using System.Collections.Generic;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.HS10 {
	using Calvetix.UniversalControl.ConfigInterfaces;
	using Calvetix.UniversalControl.DataInterfaces;

	/// <summary>
	/// HS10構成設定IF: 構成データ HS10ConfigData のレポートと、その差分からの監査証跡を作る
	/// </summary>
	public class HS10ConfigIF
		: ConfigIF<HS10ConfigData>, IUCConfigIFInjector, IGCConfigIFModules, IGCConfigIFInjector {
		public HS10ConfigIF( ) :
			base(
				new HS10ConfigData( ), new HS10ConfigReportFactoryNormal( ) ,
				new HS20.HS20AuditTrailFactory<HS10ConfigData>( new HS10ConfigReportFactoryNormal( ) ) ,
				new HS10Logger( ) ) {
		}

		/// <summary>
		/// The sampler's injector (the config's injection location on its line), as HS20ConfigIF
		/// gives it: the GC driver validates and runs the HS-10's samples through it.
		/// </summary>
		public void GetInjectorInfo( out IUCInjectorInfo injectorInfo ) {
			injectorInfo = this.ConfigData.CreateInjInfo( );
		}

		public List<GCModuleInfo> GetModulesInfo( ) {
			return this.ConfigData.GetModulesInfo( );
		}

		public List<GCInjectorInfo> GetInjectorInfo( ) {
			return this.ConfigData.GetInjectorInfo( );
		}

		public int GetPressureUnitDigits( ) {
			return ( this.ConfigData.PressureUnit.GetEnumValue< EPressureUnit >( ) == EPressureUnit.Psi ) ? 2 : 1;
		}
	}
}
