/*
 * Plain data classes that mirror the package definition XML. One PackageDefinitionType holds lists
 * of module categories, combined module categories, auto-config entries, roles and connections.
 * The nested types carry the UI and interface component references, connection parameters and well
 * plate resources. They hold no logic: every property is a public get/set with no initializer.
 * Lists and nested objects are therefore null until set, ints are 0 and bools are false.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Package definition data as written in the package's XML and read by
    /// Serializers.PackageDefinitionType.PackageDefinitionTypeSerializer; the names are resource
    /// names that PackageDefinition resolves through the package's resource manager.
    /// </summary>
    public class PackageDefinitionType
    {
        public string NameResource { get; set; }
        public string BitmapResource { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// All five lists are null, not empty, when unset, so readers must check before iterating.
        /// </summary>
        public List<ModuleCategoryType> ModuleCategory { get; set; }
        public List<CombinedModuleCategoryType> CombinedModuleCategory { get; set; }
        public List<AutoConfigType> AutoConfig { get; set; }
        public List<RoleType> Role { get; set; }
        public List<ConnectionType> Connection { get; set; }
    }

    public class ModuleCategoryType
    {
        public string ID { get; set; }
        public string AutoConfigID { get; set; }
        public string NameResource { get; set; }
        public string BitmapResource { get; set; }
        public int Order { get; set; }
        public string RoleID { get; set; }
        /// <summary>
        /// Each ComponentInfoType slot names an assembly by relative path, version and class name.
        /// A slot that is not set stays null.
        /// </summary>
        public ComponentInfoType ConfigUI { get; set; }
        public ComponentInfoType SoftConfigUI { get; set; }
        public ComponentInfoType MethodUI { get; set; }
        public ComponentInfoType PretreatmentUI { get; set; }
        public ComponentInfoType StatusUI { get; set; }
        public ComponentInfoType UnifiedStatusUI { get; set; }
        public ComponentInfoType ConfigIF { get; set; }
        public ComponentInfoType ControlIF { get; set; }
        public ComponentInfoType UnifiedControlIF { get; set; }
        public ComponentInfoType ProcessIF { get; set; }
        public ComponentInfoType GenericIF { get; set; }
        /// <summary>
        /// Lists of resource names for each driver area. Each is null when unset.
        /// </summary>
        public List<string> ControlDriverResources { get; set; }
        public List<string> ConfigDriverResources { get; set; }
        public List<string> MethodDriverResources { get; set; }
        public List<string> PretreatmentDriverResources { get; set; }
        public string ConnectionID { get; set; }
        /// <summary>
        /// Injector and FractionCollector are independent of each other, and each is null when
        /// unset.
        /// </summary>
        public InjectorType Injector { get; set; }
        public FractionCollectorType FractionCollector { get; set; }
        /// <summary>
        /// An <see cref="EAvailableType"/> value.
        /// </summary>
        public int AvailableType { get; set; }
    }

    public class CombinedModuleCategoryType
    {
        public string ID { get; set; }
        public string AutoConfigID { get; set; }
        public string NameResource { get; set; }
        public string BitmapResource { get; set; }
        public ComponentInfoType CombinedConfigUI { get; set; }
        public ComponentInfoType CombinedConfigIF { get; set; }
        /// <summary>
        /// Nests ordinary ModuleCategoryType entries under one combined category, with the combined
        /// config UI and interface above them.
        /// </summary>
        public List<ModuleCategoryType> SubModuleCategory { get; set; }
        /// <summary>
        /// 0 when unset.
        /// </summary>
        public int AvailableType { get; set; }
    }

    public class AutoConfigType
    {
        public string ID { get; set; }
        public string NameResource { get; set; }
        /// <summary>
        /// Both flags are false when unset.
        /// </summary>
        public bool InitiallySelected { get; set; }
        public bool UseCombinedConfig { get; set; }
        public ComponentInfoType AutoConfigUI { get; set; }
        public ComponentInfoType OfflineAutoConfigUI { get; set; }
        public ComponentInfoType AutoConfigIF { get; set; }
        public ComponentInfoType PostAutoConfigUI { get; set; }
        public ComponentInfoType PostAutoConfigIF { get; set; }
        /// <summary>
        /// Here the connection info is held directly, while PackageDefinitionType.Connection wraps
        /// it in ConnectionType with its own ID and name.
        /// </summary>
        public ConnectionInfoType Connection { get; set; }
    }

    public class RoleType
    {
        public string ID { get; set; }
        public string NameResource { get; set; }
    }

    public class ConnectionType
    {
        public string ID { get; set; }
        public string NameResource { get; set; }
        public ConnectionInfoType Connection { get; set; }
    }

    public class ConnectionInfoType
    {
        public string ID { get; set; }
        public string NameResource { get; set; }
        public List<ConnectionParameterType> Parameter { get; set; }
        public string RapidControlProtocol { get; set; }
        public string RapidControlProtocolDescription { get; set; }
        /// <summary>
        /// False when unset; the two protocol strings are null when unset.
        /// </summary>
        public bool IsRapidControlSharedPort { get; set; }
    }

    public class ConnectionParameterType
    {
        public string ID { get; set; }
        public string NameResource { get; set; }
        /// <summary>
        /// 0 when unset.
        /// </summary>
        public int RapidControlParameterIndex { get; set; }
        /// <summary>
        /// Kept as a string whatever kind of value the parameter takes.
        /// </summary>
        public string DefaultValue { get; set; }
    }

    public class ComponentInfoType
    {
        public string RelativeAssemblyPath { get; set; }
        /// <summary>
        /// A string, not a System.Version.
        /// </summary>
        public string AssemblyVersion { get; set; }
        public string ClassName { get; set; }
    }

    public class InjectorType
    {
        public LCWellplatesType LCWellplates { get; set; }
        /// <summary>
        /// False unless set.
        /// </summary>
        public bool HasPretreatment { get; set; }
    }

    public class FractionCollectorType
    {
        public LCWellplatesType LCWellplates { get; set; }
    }

    public class LCWellplatesType
    {
        /// <summary>
        /// A resource name for the well plate XML; injectors and fraction collectors share this
        /// type.
        /// </summary>
        public string XmlResource { get; set; }
    }

    /// <summary>
    /// Which sequences a module category is available for.
    /// </summary>
    public enum EAvailableType
    {
        /// <summary>
        /// Normal is 0, so an AvailableType int left unset reads as Normal.
        /// </summary>
        Normal = 0,
        ScanOnly = 1
    }
}
