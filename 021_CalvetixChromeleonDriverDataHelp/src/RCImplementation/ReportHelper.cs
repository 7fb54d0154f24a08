namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation{
    /// <summary>
    /// Helper class to create ReportType objects.
    /// </summary>
    public class ReportHelper{


        /// <summary>
        /// Create report type for root
        /// </summary>
        /// <param name="ID">type ID</param>
        /// <param name="name">type name</param>
        public static ReportType CreateReportType(string ID, string name) {
            // The schemaVersion attribute keeps the constructor default set in ReportType.
            return new ReportType() {
                Name = name,
                ID = ID
            };
        }

        /// <summary>
        /// Create section type
        /// </summary>
        /// <param name="ID">type ID</param>
        /// <param name="name">type name</param>
        public static SectionType CreateSectionType(string ID, string name) {
            // Child arrays stay null until set, and the formatter skips null arrays.
            return new SectionType() {
                Name = name,
                ID = ID
            };
        }
        /// <summary>
        /// Create parameter type
        /// </summary>
        /// <param name="ID">type ID</param>
        /// <param name="name">type name</param>
        public static ParameterType CreateParmeterType(string ID, string name, string value) {
            // Unit is left null, so the formatted line ends with a space after the value.
            return new ParameterType() {
                Name = name,
                ID = ID,
                Value = value
            };
        }
        /// <summary>
        /// Create Table
        /// </summary>
        /// <param name="ID">type ID</param>
        /// <param name="name">type name</param>
        public static TableType CreateTableType(string ID, string name) {
            // Row stays null; a table formatter must handle a table with no rows.
            return new TableType() {
                Name = name,
                ID = ID
            };
        }
    }
}
