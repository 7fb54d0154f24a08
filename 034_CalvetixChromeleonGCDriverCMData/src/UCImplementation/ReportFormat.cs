namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SectionType {
        public string Name
        {
            get;
            set;
        }

        public string ID
        {
            get;
            set;
        }

        [XmlElement("Section")]
        public SectionType[] Section
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public ParameterType[] Parameter
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public TableType[] Table
        {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ReportType : SectionType {
        private string moduleDisplayNameField;

        private string moduleTypeField;

        private string schemaVersionField;
        public ReportType()
        {
            this.schemaVersionField = "1.0.0.0";
        }

        public string ModuleDisplayName
        {
            get
            {
                return this.moduleDisplayNameField;
            }
            set
            {
                this.moduleDisplayNameField = value;
            }
        }

        public string ModuleType
        {
            get
            {
                return this.moduleTypeField;
            }
            set
            {
                this.moduleTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string schemaVersion
        {
            get
            {
                return this.schemaVersionField;
            }
            set
            {
                this.schemaVersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ParameterType {
        public string Name
        {
            get;
            set;
        }

        public string ID
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RowType {
        public int RowIndex
        {
            get;
            set;
        }

        [XmlElement("Parameter")]
        public ParameterType[] Parameter
        {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TableType {
        public string Name
        {
            get;
            set;
        }

        public string ID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Row")]
        public RowType[] Row
        {
            get;
            set;
        }
    }
}
