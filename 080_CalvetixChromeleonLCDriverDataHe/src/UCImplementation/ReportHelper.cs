/*
 * Static factories that build ReportType, SectionType, ParameterType and TableType objects with ID
 * and Name set through object initializers; only the parameter factory also sets a Value.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
	/// <summary>
	/// ReportHelper
	/// </summary>
	public class ReportHelper
	{

		static public ReportType CreateReportType(string ID,string name)
		{
			return new ReportType() { Name = name, ID = ID };
		}

		static public SectionType CreateSectionType(string ID,string name)
		{
			return new SectionType() { Name = name, ID = ID };
		}

		static public ParameterType CreateParameterType(string ID,string name,string value)
		{
			return new ParameterType() { Name = name, ID = ID, Value = value };
		}
		static public TableType CreateTableType(string ID,string name)
		{
			return new TableType() { Name = name, ID = ID };
		}
	}
}
