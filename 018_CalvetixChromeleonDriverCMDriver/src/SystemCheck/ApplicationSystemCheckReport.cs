using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    public partial class ApplicationSystemCheckReport
    {
        private SystemInfo systemInfoField;

        private ApplicationSystemCheckSummary checkSummaryField;

        private CBMResult cBMResultField;

        public SystemInfo SystemInfo
        {
            get
            {
                return this.systemInfoField;
            }
            set
            {
                this.systemInfoField = value;
            }
        }

        public ApplicationSystemCheckSummary CheckSummary
        {
            get
            {
                return this.checkSummaryField;
            }
            set
            {
                this.checkSummaryField = value;
            }
        }

        public CBMResult CBMResult
        {
            get
            {
                return this.cBMResultField;
            }
            set
            {
                this.cBMResultField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class SystemInfo
    {
        private string computerNameField;

        private string instrumentNameField;

        private string performerField;

        private string applicationNameField;

        private string applicatiobVersionField;

        private string driverNameField;

        private string driverVersionField;

        public string ComputerName
        {
            get
            {
                return this.computerNameField;
            }
            set
            {
                this.computerNameField = value;
            }
        }

        public string InstrumentName
        {
            get
            {
                return this.instrumentNameField;
            }
            set
            {
                this.instrumentNameField = value;
            }
        }

        public string Performer
        {
            get
            {
                return this.performerField;
            }
            set
            {
                this.performerField = value;
            }
        }

        public string ApplicationName
        {
            get
            {
                return this.applicationNameField;
            }
            set
            {
                this.applicationNameField = value;
            }
        }

        public string ApplicatiobVersion
        {
            get
            {
                return this.applicatiobVersionField;
            }
            set
            {
                this.applicatiobVersionField = value;
            }
        }

        public string DriverName
        {
            get
            {
                return this.driverNameField;
            }
            set
            {
                this.driverNameField = value;
            }
        }

        public string DriverVersion
        {
            get
            {
                return this.driverVersionField;
            }
            set
            {
                this.driverVersionField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class CBMResult
    {
        private string xMLField;
        
        public string XML
        {
            get
            {
                return this.xMLField;
            }
            set
            {
                this.xMLField = value;
            }
        }
    }
}
