using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// XmlTypeAttribute, XmlRootAttributeは使用しないため、手動設定
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ApplicationSystemCheckReport
    {
        
        private SystemInfo systemInfoField;
        
        private ApplicationSystemCheckSummary checkSummaryField;
        
        private CBMResult cBMResultField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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

    /// <summary>
    /// XmlTypeAttribute, XmlRootAttributeは使用しないため、手動設定
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemInfo
    {
        
        private string computerNameField;
        
        private string instrumentNameField;
        
        private string performerField;
        
        private string applicationNameField;
        
        private string applicatiobVersionField;
        
        private string driverNameField;
        
        private string driverVersionField;
        
        /// <remarks/>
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
    
    /// <summary>
    /// XmlTypeAttribute, XmlRootAttributeは使用しないため、手動設定
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CBMResult
    {
        
        private string xMLField;
        
        /// <remarks/>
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
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// XmlTypeAttribute, XmlRootAttributeは使用しないため、手動設定
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ApplicationSystemCheckSummary
    {
        
        private string dateCheckedField;
        
        private string resultField;
        
        /// <remarks/>
        public string DateChecked
        {
            get
            {
                return this.dateCheckedField;
            }
            set
            {
                this.dateCheckedField = value;
            }
        }
        
        /// <remarks/>
        public string Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

}
