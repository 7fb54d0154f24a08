/*
 * Builds the report for a PDA method. It takes the given method data, or the manager's defaults,
 * and parses its configuration XML into a PDAProperty. It then chains string, unit and parameter
 * factories into section factories, and each factory produces one report section. Sections are
 * appended in a fixed order. The cell temperature section is added only when the configuration
 * reports that control as installed.
 */
using System.Xml.Serialization;
using System.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Report;

namespace Calvetix.BELRARO.CBM20A.PDA
{
	public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
	{
		public override ReportData CreateReportData( MethodData methodData )
		{
			// A null argument falls back to the manager's default data.
			MethodData data = methodData == null ? this._defaultData : methodData;
			if ( string.IsNullOrEmpty( data.ConfigurationXml ) )
			{
				// This writes into data itself, so a caller's MethodData keeps the default
				// configuration after the call.
				data.ConfigurationXml = this._defaultData.ConfigurationXml;
			}

			PDAProperty property = new PDAProperty( data.ConfigurationXml );

			// The report's ID, module type and model name all come from the parsed configuration.
			ReportData reportData = new ReportData( property.GetReportID(), property.GetModuleType(), property.GetModelName() );
			NamedValueIDConverter convereter = new NamedValueIDConverter( data );
			NamedValueResoucreHelper namedValues = new NamedValueResoucreHelper( PDA.Resources.NamedValues.ResourceManager, convereter, false );
			ReportUnitProvider unitProvider = new ReportUnitProvider( data );
			DefaultStringValueProvider stringProvider = new DefaultStringValueProvider( namedValues );
			// Parameter values get their display strings from the named-value resources and their
			// units from the method data.
			ParameterDataFactory pdf = new ParameterDataFactory( stringProvider, unitProvider );
			ParameterInteractionRule rule = new ParameterInteractionRule( pdf );
			ReportItemFilter filter = new ReportItemFilter( data );
			// This generic factory, with its interaction rule and item filter, is reused for most
			// sections below.
			SectionReportDataFactory factory = new SectionReportDataFactory( rule, ReportSection.ResourceManager, filter);

			SectionData sectionData = factory.Create<MethodData>( "General", this._propertyManager, data );
			reportData.Add( sectionData );

			// The 2D acquisition and analog output sections use their own factories, which also
			// read the parsed configuration.
			SectionDataAcquisition2DDataFactory badf = new SectionDataAcquisition2DDataFactory( pdf, ReportSection.ResourceManager, property );		
			SectionData dataAcquisition2D = badf.Create( "DataAcquisitionSettings2D", this._propertyManager, data );
			reportData.Add( dataAcquisition2D );

			SectionData dataAcquisition = factory.Create<MethodData>( "DataAcquisitionSettings3D", this._propertyManager, data );
			reportData.Add( dataAcquisition );

			SectionData section = factory.Create<MethodData>( "ReferenceSettings", this._propertyManager, data );
			reportData.Add( section );

			SectionAnalogOutputDataFactory aodf = new SectionAnalogOutputDataFactory( pdf, ReportSection.ResourceManager, property );
			SectionData aop = aodf.Create( "AnalogOutputSettings", this._propertyManager, data );
			reportData.Add( aop );

			if ( property.CellTemperatureControlInstalled )
			{
				SectionData cellTemperature = factory.Create<MethodData>( "CellTemperature", this._propertyManager, data );
				reportData.Add( cellTemperature );
			}

			SectionData advanced = factory.Create<MethodData>( "Advanced", this._propertyManager, data );
			reportData.Add( advanced );

			return reportData;
		}

		/// <summary>
		/// Gives the base class the serializer for MethodData.
		/// </summary>
		protected override XmlSerializer GetSerializer()
		{
			return MethodData.Serializer;
		}
	}
}
