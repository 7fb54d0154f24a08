/*
 * Static factories that create report nodes with their ID and name already set. Only those
 * members, plus Value for parameters, are assigned here; every other member keeps whatever the
 * node type's own constructor gives it.
 */
namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// GC用のReport作成ヘルパークラスです。
    /// </summary>
    public class ReportHelper
    {
        public static ReportType CreateReportType(string ID, string name)
        {
            var ret = new ReportType();
            ret.Name = name;
            ret.ID = ID;

            return ret;
        }



        public static SectionType CreateSectionType(string ID, string name)
        {
            var ret = new SectionType();
            ret.Name = name;
            ret.ID = ID;

            return ret;

        }

        /// <summary>
        /// Unit is left as constructed; assign it afterward if the report should show one.
        /// </summary>
        public static ParameterType CreateParameterType(string ID, string name, string value)
        {
            var ret = new ParameterType();
            ret.Name = name;
            ret.ID = ID;
            ret.Value = value;

            return ret;

        }

        public static TableType CreateTableType(string ID, string name)
        {
            var ret = new TableType();
            ret.Name = name;
            ret.ID = ID;

            return ret;

        }

    }
}
