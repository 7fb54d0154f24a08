using Calvetix.GCKeyValueMetaData;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Serializes with the root element name "ReportType", not the class name.
    /// </summary>
    [XmlRoot("ReportType")]
    public class ReportData : SectionData {
        /// <summary>
        /// The schema version is fixed for every instance.
        /// </summary>
        private readonly string FixedSchemaVersion = "1.0.0.0";

        private string _moduleDisplayName;
        private string _moduleType;

        [XmlAttribute("schemaVersion")]
        public string SchemaVersion {
            get { return FixedSchemaVersion; }
            // The setter exists so XmlSerializer treats this as a read/write property; values read
            // from XML are ignored, and the fixed version is always returned.
            set {/* do nothing*/ }
        }

        public string ModuleDisplayName {
            get { return _moduleDisplayName; }
            set { _moduleDisplayName = value; }
        }

        public string ModuleType {
            get { return _moduleType; }
            set { _moduleType = value; }
        }

        /// <summary>
        /// A parameterless constructor is required by XmlSerializer; it initializes to empty
        /// strings so the properties are never null after construction.
        /// </summary>
        public ReportData() {
            _moduleDisplayName = string.Empty;
            _moduleType = string.Empty;
        }
        public ReportData(string id, string name, string moduleType, string moduleDisplayName) :
            base(id, name) {
            // Schema version is fixed.
            _moduleDisplayName = moduleDisplayName;
            _moduleType = moduleType;
        }

        /// <summary>
        /// Gets Fixed Schema version. 
        /// </summary>
        /// <returns>Schema Version</returns>
        public string GetFixedSchemaVersion() {
            return FixedSchemaVersion;
        }
    }

    /// <summary>
    /// A creator for ReportData. 
    /// </summary>
    /// <typeparam name="T">Root data structure type</typeparam>
    public interface IReportDataFactory<T> 
        where T : class, IIDDataStruct {
            /// <summary>
            /// Creates ReportData from one T. 
            /// </summary>
            /// <param name="rootData">Root data structure</param>
            /// <returns>Created ReportData</returns>
        ReportData Create(T rootData);
    }
}
