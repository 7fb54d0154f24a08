using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class ApplicationSystemCheckReport {
        private SystemInfo systemInfoField;
        private ApplicationSystemCheckSummary checkSummaryField;
        private CBMResult cBMResultField;
        public SystemInfo SystemInfo {
            get {
                return this.systemInfoField;
            }
            set {
                this.systemInfoField = value;
            }
        }
        public ApplicationSystemCheckSummary CheckSummary {
            get {
                return this.checkSummaryField;
            }
            set {
                this.checkSummaryField = value;
            }
        }
        public CBMResult CBMResult {
            get {
                return this.cBMResultField;
            }
            set {
                this.cBMResultField = value;
            }
        }
    }
}
