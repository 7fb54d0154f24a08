namespace Calvetix.ChromeleonGCDriver.Infrastructure
{

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class PackageDefinition {
    
    private string nameResourceField;
    
    private int orderField;
    
    private ModuleCategoryType[] moduleCategoryField;
    
    private CombinedModuleCategoryType[] combinedModuleCategoryField;
    
    private AutoConfigType[] autoConfigField;

    private RoleType[] roleField;
    
    private ConnectionType[] connectionField;

    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public int Order {
        get {
            return this.orderField;
        }
        set {
            this.orderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ModuleCategory")]
    public ModuleCategoryType[] ModuleCategory {
        get {
            return this.moduleCategoryField;
        }
        set {
            this.moduleCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("CombinedModuleCategory")]
    public CombinedModuleCategoryType[] CombinedModuleCategory {
        get {
            return this.combinedModuleCategoryField;
        }
        set {
            this.combinedModuleCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AutoConfig")]
    public AutoConfigType[] AutoConfig {
        get {
            return this.autoConfigField;
        }
        set {
            this.autoConfigField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Role")]
    public RoleType[] Role {
        get {
            return this.roleField;
        }
        set {
            this.roleField = value;
        }
    }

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

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ModuleCategoryType {
    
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

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string AutoConfigID {
        get {
            return this.autoConfigIDField;
        }
        set {
            this.autoConfigIDField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public string RoleID {
        get {
            return this.roleIDField;
        }
        set {
            this.roleIDField = value;
        }
    }
    
    public ComponentInfo ConfigUI {
        get {
            return this.configUIField;
        }
        set {
            this.configUIField = value;
        }
    }
    
    public ComponentInfo SoftConfigUI {
        get {
            return this.softConfigUIField;
        }
        set {
            this.softConfigUIField = value;
        }
    }
    
    public ComponentInfo MethodUI {
        get {
            return this.methodUIField;
        }
        set {
            this.methodUIField = value;
        }
    }
    
    public ComponentInfo PretreatmentUI {
        get {
            return this.pretreatmentUIField;
        }
        set {
            this.pretreatmentUIField = value;
        }
    }
    
    public ComponentInfo StatusUI {
        get {
            return this.statusUIField;
        }
        set {
            this.statusUIField = value;
        }
    }
    
    public ComponentInfo UnifiedStatusUI {
        get {
            return this.unifiedStatusUIField;
        }
        set {
            this.unifiedStatusUIField = value;
        }
    }
    
    public ComponentInfo ConfigIF {
        get {
            return this.configIFField;
        }
        set {
            this.configIFField = value;
        }
    }
    
    public ComponentInfo ControlIF {
        get {
            return this.controlIFField;
        }
        set {
            this.controlIFField = value;
        }
    }
    
    public ComponentInfo UnifiedControlIF {
        get {
            return this.unifiedControlIFField;
        }
        set {
            this.unifiedControlIFField = value;
        }
    }
    
    public ComponentInfo ProcessIF {
        get {
            return this.processIFField;
        }
        set {
            this.processIFField = value;
        }
    }
    
    public ComponentInfo GenericIF {
        get {
            return this.genericIFField;
        }
        set {
            this.genericIFField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ControlDriverResources")]
    public string[] ControlDriverResources {
        get {
            return this.controlDriverResourcesField;
        }
        set {
            this.controlDriverResourcesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ConfigDriverResources")]
    public string[] ConfigDriverResources {
        get {
            return this.configDriverResourcesField;
        }
        set {
            this.configDriverResourcesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MethodDriverResources")]
    public string[] MethodDriverResources {
        get {
            return this.methodDriverResourcesField;
        }
        set {
            this.methodDriverResourcesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PretreatmentDriverResources")]
    public string[] PretreatmentDriverResources {
        get {
            return this.pretreatmentDriverResourcesField;
        }
        set {
            this.pretreatmentDriverResourcesField = value;
        }
    }
    
    public string ConnectionID {
        get {
            return this.connectionIDField;
        }
        set {
            this.connectionIDField = value;
        }
    }
    
    public InjectorType Injector {
        get {
            return this.injectorField;
        }
        set {
            this.injectorField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ComponentInfo {
    
    private string relativeAssemblyPathField;
    
    private string assemblyVersionField;
    
    private string classNameField;

    public string RelativeAssemblyPath {
        get {
            return this.relativeAssemblyPathField;
        }
        set {
            this.relativeAssemblyPathField = value;
        }
    }
    
    public string AssemblyVersion {
        get {
            return this.assemblyVersionField;
        }
        set {
            this.assemblyVersionField = value;
        }
    }
    
    public string ClassName {
        get {
            return this.classNameField;
        }
        set {
            this.classNameField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ConnectionType {
    
    private string idField;
    
    private string nameResourceField;
    
    private ConnectionInfoType connectionField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public ConnectionInfoType Connection {
        get {
            return this.connectionField;
        }
        set {
            this.connectionField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ConnectionInfoType {
    
    private string idField;
    
    private string nameResourceField;

    private ConnectionParameterType[] parameterField;
    
    private string rapidControlProtocolField;
    
    private string rapidControlProtocolDescriptionField;

    private bool isRapidControlSharedPortField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Parameter")]
    public ConnectionParameterType[] Parameter {
        get {
            return this.parameterField;
        }
        set {
            this.parameterField = value;
        }
    }
    
    public string RapidControlProtocol {
        get {
            return this.rapidControlProtocolField;
        }
        set {
            this.rapidControlProtocolField = value;
        }
    }
    
    public string RapidControlProtocolDescription {
        get {
            return this.rapidControlProtocolDescriptionField;
        }
        set {
            this.rapidControlProtocolDescriptionField = value;
        }
    }

    public bool IsRapidControlSharedPort {
        get {
            return this.isRapidControlSharedPortField;
        }
        set {
            this.isRapidControlSharedPortField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ConnectionParameterType {
    
    private string idField;
    
    private string nameResourceField;
    
    private int rapidControlParameterIndexField;
    
    private string defaultValueField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public int RapidControlParameterIndex {
        get {
            return this.rapidControlParameterIndexField;
        }
        set {
            this.rapidControlParameterIndexField = value;
        }
    }
    
    public string DefaultValue {
        get {
            return this.defaultValueField;
        }
        set {
            this.defaultValueField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class RoleType {
    
    private string idField;

    private string nameResourceField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AutoConfigType {
    
    private string idField;
    
    private string nameResourceField;
    
    private bool initiallySelectedField;
    
    private bool useCombinedConfigField;
    
    private ComponentInfo autoConfigUIField;
    
    private ComponentInfo autoConfigIFField;
    
    private ComponentInfo postAutoConfigUIField;
    
    private ComponentInfo postAutoConfigIFField;
    
    private ConnectionInfoType connectionField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public bool InitiallySelected {
        get {
            return this.initiallySelectedField;
        }
        set {
            this.initiallySelectedField = value;
        }
    }
    
    public bool UseCombinedConfig {
        get {
            return this.useCombinedConfigField;
        }
        set {
            this.useCombinedConfigField = value;
        }
    }
    
    public ComponentInfo AutoConfigUI {
        get {
            return this.autoConfigUIField;
        }
        set {
            this.autoConfigUIField = value;
        }
    }
    
    public ComponentInfo AutoConfigIF {
        get {
            return this.autoConfigIFField;
        }
        set {
            this.autoConfigIFField = value;
        }
    }
    
    public ComponentInfo PostAutoConfigUI {
        get {
            return this.postAutoConfigUIField;
        }
        set {
            this.postAutoConfigUIField = value;
        }
    }
    
    public ComponentInfo PostAutoConfigIF {
        get {
            return this.postAutoConfigIFField;
        }
        set {
            this.postAutoConfigIFField = value;
        }
    }
    
    public ConnectionInfoType Connection {
        get {
            return this.connectionField;
        }
        set {
            this.connectionField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CombinedModuleCategoryType {
    
    private string idField;
    
    private string autoConfigIDField;
    
    private string nameResourceField;
    
    private ComponentInfo combinedConfigUIField;
    
    private ComponentInfo combinedConfigIFField;
    
    private ModuleCategoryType[] subModuleCategoryField;

    public string ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string AutoConfigID {
        get {
            return this.autoConfigIDField;
        }
        set {
            this.autoConfigIDField = value;
        }
    }
    
    public string NameResource {
        get {
            return this.nameResourceField;
        }
        set {
            this.nameResourceField = value;
        }
    }
    
    public ComponentInfo CombinedConfigUI {
        get {
            return this.combinedConfigUIField;
        }
        set {
            this.combinedConfigUIField = value;
        }
    }
    
    public ComponentInfo CombinedConfigIF {
        get {
            return this.combinedConfigIFField;
        }
        set {
            this.combinedConfigIFField = value;
        }
    }
    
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

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class LCWellplatesType {
    
    private string xmlResourceField;

    public string XmlResource {
        get {
            return this.xmlResourceField;
        }
        set {
            this.xmlResourceField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class InjectorType {
    
    private LCWellplatesType lCWellplatesField;
    
    private bool hasPretreatmentField;

    public LCWellplatesType LCWellplates {
        get {
            return this.lCWellplatesField;
        }
        set {
            this.lCWellplatesField = value;
        }
    }
    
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
