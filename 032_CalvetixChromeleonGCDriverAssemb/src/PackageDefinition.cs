namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PackageDefinition {
        
        private string nameResourceField;
        
        private int orderField;
        
        private ModuleCategoryType[] moduleCategoryField;
        
        private CombinedModuleCategoryType[] combinedModuleCategoryField;
        
        private AutoConfigType[] autoConfigField;
        
        private RoleType[] roleField;
        
        private ConnectionType[] connectionField;
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ModuleCategory")]
        public ModuleCategoryType[] ModuleCategory {
            get {
                return this.moduleCategoryField;
            }
            set {
                this.moduleCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CombinedModuleCategory")]
        public CombinedModuleCategoryType[] CombinedModuleCategory {
            get {
                return this.combinedModuleCategoryField;
            }
            set {
                this.combinedModuleCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutoConfig")]
        public AutoConfigType[] AutoConfig {
            get {
                return this.autoConfigField;
            }
            set {
                this.autoConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Role")]
        public RoleType[] Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Connection")]
        public ConnectionType[] Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ModuleCategoryType {
        
        private string idField;
        
        private string autoConfigIDField;
        
        private string nameResourceField;
        
        private string roleIDField;
        
        private ComponentInfo configUIField;
        
        private ComponentInfo softConfigUIField;
        
        private ComponentInfo methodUIField;
        
        private ComponentInfo pretreatmentUIField;
        
        private ComponentInfo statusUIField;
        
        private ComponentInfo unifiedStatusUIField;
        
        private ComponentInfo configIFField;
        
        private ComponentInfo controlIFField;
        
        private ComponentInfo unifiedControlIFField;
        
        private ComponentInfo processIFField;
        
        private ComponentInfo genericIFField;
        
        private string[] controlDriverResourcesField;
        
        private string[] configDriverResourcesField;
        
        private string[] methodDriverResourcesField;
        
        private string[] pretreatmentDriverResourcesField;
        
        private string connectionIDField;
        
        private InjectorType injectorField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string AutoConfigID {
            get {
                return this.autoConfigIDField;
            }
            set {
                this.autoConfigIDField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public string RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo ConfigUI {
            get {
                return this.configUIField;
            }
            set {
                this.configUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo SoftConfigUI {
            get {
                return this.softConfigUIField;
            }
            set {
                this.softConfigUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo MethodUI {
            get {
                return this.methodUIField;
            }
            set {
                this.methodUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo PretreatmentUI {
            get {
                return this.pretreatmentUIField;
            }
            set {
                this.pretreatmentUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo StatusUI {
            get {
                return this.statusUIField;
            }
            set {
                this.statusUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo UnifiedStatusUI {
            get {
                return this.unifiedStatusUIField;
            }
            set {
                this.unifiedStatusUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo ConfigIF {
            get {
                return this.configIFField;
            }
            set {
                this.configIFField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo ControlIF {
            get {
                return this.controlIFField;
            }
            set {
                this.controlIFField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo UnifiedControlIF {
            get {
                return this.unifiedControlIFField;
            }
            set {
                this.unifiedControlIFField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo ProcessIF {
            get {
                return this.processIFField;
            }
            set {
                this.processIFField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo GenericIF {
            get {
                return this.genericIFField;
            }
            set {
                this.genericIFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ControlDriverResources")]
        public string[] ControlDriverResources {
            get {
                return this.controlDriverResourcesField;
            }
            set {
                this.controlDriverResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigDriverResources")]
        public string[] ConfigDriverResources {
            get {
                return this.configDriverResourcesField;
            }
            set {
                this.configDriverResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MethodDriverResources")]
        public string[] MethodDriverResources {
            get {
                return this.methodDriverResourcesField;
            }
            set {
                this.methodDriverResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PretreatmentDriverResources")]
        public string[] PretreatmentDriverResources {
            get {
                return this.pretreatmentDriverResourcesField;
            }
            set {
                this.pretreatmentDriverResourcesField = value;
            }
        }
        
        /// <remarks/>
        public string ConnectionID {
            get {
                return this.connectionIDField;
            }
            set {
                this.connectionIDField = value;
            }
        }
        
        /// <remarks/>
        public InjectorType Injector {
            get {
                return this.injectorField;
            }
            set {
                this.injectorField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ComponentInfo {
        
        private string relativeAssemblyPathField;
        
        private string assemblyVersionField;
        
        private string classNameField;
        
        /// <remarks/>
        public string RelativeAssemblyPath {
            get {
                return this.relativeAssemblyPathField;
            }
            set {
                this.relativeAssemblyPathField = value;
            }
        }
        
        /// <remarks/>
        public string AssemblyVersion {
            get {
                return this.assemblyVersionField;
            }
            set {
                this.assemblyVersionField = value;
            }
        }
        
        /// <remarks/>
        public string ClassName {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionType {
        
        private string idField;
        
        private string nameResourceField;
        
        private ConnectionInfoType connectionField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public ConnectionInfoType Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionInfoType {
        
        private string idField;
        
        private string nameResourceField;
        
        private ConnectionParameterType[] parameterField;
        
        private string rapidControlProtocolField;

        private string rapidControlProtocolDescriptionField;

        private bool isRapidControlSharedPortField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public ConnectionParameterType[] Parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }
        
        /// <remarks/>
        public string RapidControlProtocol {
            get {
                return this.rapidControlProtocolField;
            }
            set {
                this.rapidControlProtocolField = value;
            }
        }

        /// <remarks/>
        public string RapidControlProtocolDescription {
            get {
                return this.rapidControlProtocolDescriptionField;
            }
            set {
                this.rapidControlProtocolDescriptionField = value;
            }
        }

        /// <remarks/>
        public bool IsRapidControlSharedPort {
            get {
                return this.isRapidControlSharedPortField;
            }
            set {
                this.isRapidControlSharedPortField = value;
            }
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionParameterType {
        
        private string idField;
        
        private string nameResourceField;
        
        private int rapidControlParameterIndexField;
        
        private string defaultValueField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public int RapidControlParameterIndex {
            get {
                return this.rapidControlParameterIndexField;
            }
            set {
                this.rapidControlParameterIndexField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RoleType {
        
        private string idField;
        
        private string nameResourceField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AutoConfigType {
        
        private string idField;
        
        private string nameResourceField;
        
        private bool initiallySelectedField;
        
        private bool useCombinedConfigField;
        
        private ComponentInfo autoConfigUIField;
        
        private ComponentInfo autoConfigIFField;
        
        private ComponentInfo postAutoConfigUIField;
        
        private ComponentInfo postAutoConfigIFField;
        
        private ConnectionInfoType connectionField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public bool InitiallySelected {
            get {
                return this.initiallySelectedField;
            }
            set {
                this.initiallySelectedField = value;
            }
        }
        
        /// <remarks/>
        public bool UseCombinedConfig {
            get {
                return this.useCombinedConfigField;
            }
            set {
                this.useCombinedConfigField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo AutoConfigUI {
            get {
                return this.autoConfigUIField;
            }
            set {
                this.autoConfigUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo AutoConfigIF {
            get {
                return this.autoConfigIFField;
            }
            set {
                this.autoConfigIFField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo PostAutoConfigUI {
            get {
                return this.postAutoConfigUIField;
            }
            set {
                this.postAutoConfigUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo PostAutoConfigIF {
            get {
                return this.postAutoConfigIFField;
            }
            set {
                this.postAutoConfigIFField = value;
            }
        }
        
        /// <remarks/>
        public ConnectionInfoType Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CombinedModuleCategoryType {
        
        private string idField;
        
        private string autoConfigIDField;
        
        private string nameResourceField;
        
        private ComponentInfo combinedConfigUIField;
        
        private ComponentInfo combinedConfigIFField;
        
        private ModuleCategoryType[] subModuleCategoryField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string AutoConfigID {
            get {
                return this.autoConfigIDField;
            }
            set {
                this.autoConfigIDField = value;
            }
        }
        
        /// <remarks/>
        public string NameResource {
            get {
                return this.nameResourceField;
            }
            set {
                this.nameResourceField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo CombinedConfigUI {
            get {
                return this.combinedConfigUIField;
            }
            set {
                this.combinedConfigUIField = value;
            }
        }
        
        /// <remarks/>
        public ComponentInfo CombinedConfigIF {
            get {
                return this.combinedConfigIFField;
            }
            set {
                this.combinedConfigIFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubModuleCategory")]
        public ModuleCategoryType[] SubModuleCategory {
            get {
                return this.subModuleCategoryField;
            }
            set {
                this.subModuleCategoryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LCWellplatesType {
        
        private string xmlResourceField;
        
        /// <remarks/>
        public string XmlResource {
            get {
                return this.xmlResourceField;
            }
            set {
                this.xmlResourceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InjectorType {
        
        private LCWellplatesType lCWellplatesField;
        
        private bool hasPretreatmentField;
        
        /// <remarks/>
        public LCWellplatesType LCWellplates {
            get {
                return this.lCWellplatesField;
            }
            set {
                this.lCWellplatesField = value;
            }
        }
        
        /// <remarks/>
        public bool HasPretreatment {
            get {
                return this.hasPretreatmentField;
            }
            set {
                this.hasPretreatmentField = value;
            }
        }
    }
}
