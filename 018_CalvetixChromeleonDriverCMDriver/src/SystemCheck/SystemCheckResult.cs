namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WavelengthCheckItem
    {
        private string nameField;

        private string resultValueField;

        private string graphField;

        /// <remarks />
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks />
        public string ResultValue
        {
            get
            {
                return this.resultValueField;
            }
            set
            {
                this.resultValueField = value;
            }
        }

        /// <remarks />
        public string Graph
        {
            get
            {
                return this.graphField;
            }
            set
            {
                this.graphField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WavelengthCheckData
    {
        private string titleField;

        private string unitField;

        private WavelengthCheckItem[] wavelengthCheckItemsField;

        /// <remarks />
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <remarks />
        public string Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <remarks />
        public WavelengthCheckItem[] WavelengthCheckItems
        {
            get
            {
                return this.wavelengthCheckItemsField;
            }
            set
            {
                this.wavelengthCheckItemsField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LogItem
    {
        private string dateField;

        private string messageField;

        /// <remarks />
        public string Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks />
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InfoItem
    {

        private string nameField;

        private string valueField;

        /// <remarks />
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks />
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CheckItem
    {

        private string nameField;

        private string resultValueField;

        private string criterionValueField;

        private string percentageField;

        private string resultField;

        /// <remarks />
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks />
        public string ResultValue
        {
            get
            {
                return this.resultValueField;
            }
            set
            {
                this.resultValueField = value;
            }
        }

        /// <remarks />
        public string CriterionValue
        {
            get
            {
                return this.criterionValueField;
            }
            set
            {
                this.criterionValueField = value;
            }
        }

        /// <remarks />
        public string Percentage
        {
            get
            {
                return this.percentageField;
            }
            set
            {
                this.percentageField = value;
            }
        }

        /// <remarks />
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

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Info
    {
        private string modelField;

        private string serialNumberField;

        private string rOMVersionField;

        private string unitIDField;

        private string linkAddressField;

        private string dateCheckedField;

        /// <remarks />
        public string Model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks />
        public string SerialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        /// <remarks />
        public string ROMVersion
        {
            get
            {
                return this.rOMVersionField;
            }
            set
            {
                this.rOMVersionField = value;
            }
        }

        /// <remarks />
        public string UnitID
        {
            get
            {
                return this.unitIDField;
            }
            set
            {
                this.unitIDField = value;
            }
        }

        /// <remarks />
        public string LinkAddress
        {
            get
            {
                return this.linkAddressField;
            }
            set
            {
                this.linkAddressField = value;
            }
        }

        /// <remarks />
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
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCheckResult
    {
        private Info infoField;

        private CheckItem[] checkItemsField;

        private InfoItem[] flowCellInfoField;

        private LogItem[] maintenanceLogField;

        private LogItem[] operationLogField;

        private LogItem[] errorLogField;

        private WavelengthCheckData wavelengthCheckDataField;

        private WavelengthCheckData[] wavelengthCheckDataListField;

        /// <remarks />
        public Info Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        /// <remarks />
        public CheckItem[] CheckItems
        {
            get
            {
                return this.checkItemsField;
            }
            set
            {
                this.checkItemsField = value;
            }
        }

        /// <remarks />
        public InfoItem[] FlowCellInfo
        {
            get
            {
                return this.flowCellInfoField;
            }
            set
            {
                this.flowCellInfoField = value;
            }
        }

        /// <remarks />
        public LogItem[] MaintenanceLog
        {
            get
            {
                return this.maintenanceLogField;
            }
            set
            {
                this.maintenanceLogField = value;
            }
        }

        /// <remarks />
        public LogItem[] OperationLog
        {
            get
            {
                return this.operationLogField;
            }
            set
            {
                this.operationLogField = value;
            }
        }

        /// <remarks />
        public LogItem[] ErrorLog
        {
            get
            {
                return this.errorLogField;
            }
            set
            {
                this.errorLogField = value;
            }
        }

        /// <remarks />
        public WavelengthCheckData WavelengthCheckData
        {
            get
            {
                return this.wavelengthCheckDataField;
            }
            set
            {
                this.wavelengthCheckDataField = value;
            }
        }

        /// <remarks />
        public WavelengthCheckData[] WavelengthCheckDataList
        {
            get
            {
                return this.wavelengthCheckDataListField;
            }
            set
            {
                this.wavelengthCheckDataListField = value;
            }
        }
    }
}
