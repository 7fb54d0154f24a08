using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SystemInfo {
        private string computerNameField;
        private string instrumentNameField;
        private string performerField;
        private string applicationNameField;
        private string applicatiobVersionField;
        private string driverNameField;
        private string driverVersionField;
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        public string InstrumentName {
            get {
                return this.instrumentNameField;
            }
            set {
                this.instrumentNameField = value;
            }
        }
        public string Performer {
            get {
                return this.performerField;
            }
            set {
                this.performerField = value;
            }
        }
        public string ApplicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }
        public string ApplicatiobVersion {
            get {
                return this.applicatiobVersionField;
            }
            set {
                this.applicatiobVersionField = value;
            }
        }
        public string DriverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        public string DriverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }
    }
}
