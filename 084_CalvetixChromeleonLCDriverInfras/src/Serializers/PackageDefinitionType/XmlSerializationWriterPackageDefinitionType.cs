/*
 * Turns a PackageDefinitionType object graph into XML by walking it with the helpers of the
 * framework's XmlSerializationWriter base class. Write14_PackageDefinition is the only public
 * entry. It hands the root to Write13, which calls a private writer for each nested type, and
 * those call further writers down to leaf types such as ComponentInfoType and LCWellplatesType.
 * Each writer follows the same sequence: handle null, check the exact type, open the element,
 * write child elements in a fixed order, and close the element. Elements use the empty namespace,
 * and the order of the calls is the element order in the output.
 */
namespace Calvetix.ChromeleonLCDriver.Infrastructure.Serializers.PackageDefinitionType {
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    
    
    /// <summary>
    /// The base class owns the output XmlWriter and the object-tracking state. This subclass only
    /// decides element names, nesting and order.
    /// </summary>
    public class XmlSerializationWriterPackageDefinitionType : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Takes the root as object, so the cast below throws InvalidCastException for any value
        /// that is not a PackageDefinitionType. A null root still produces a document: one
        /// PackageDefinition element marked xsi:nil, and nothing more.
        /// </summary>
        public void Write14_PackageDefinition(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("PackageDefinition", "");
                return;
            }
            // Prepares the base writer's per-document tracking of objects being written. It runs
            // only for a non-null root, just before the root element is opened.
            this.TopLevelElement();
            // Passes isNullable true and needType false. A null root is already handled above, and
            // the root must be exactly PackageDefinitionType with no xsi:type attribute.
            this.Write13_PackageDefinitionType("PackageDefinition", "", ((Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType)(o)), true, false);
        }
        
        /// <summary>
        /// Writes the root element. Its children are NameResource, BitmapResource and Order,
        /// followed by the five lists in a fixed order: ModuleCategory, CombinedModuleCategory,
        /// AutoConfig, Role and Connection.
        /// </summary>
        private void Write13_PackageDefinitionType(string n, string ns, Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The check compares exact runtime types, so an instance of a derived class is
            // rejected here, not written with an xsi:type. Every call in this writer passes
            // needType false, so this check always runs and the WriteXsiType branch below is never
            // taken.
            if ((!needType && (object)(o.GetType()) != (object)(typeof(Calvetix.ChromeleonLCDriver.Infrastructure.PackageDefinitionType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // Passing o lets the base writer record the object as in progress while its children
            // are written. The WriteEndElement(o) at the end must stay paired with this call.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("PackageDefinitionType", "");
            }
            // The base helper writes nothing when the string is null. A missing NameResource or
            // BitmapResource therefore leaves out the element, and the remaining elements still
            // follow in the same order.
            this.WriteElementString("NameResource", "", o.NameResource);
            this.WriteElementString("BitmapResource", "", o.BitmapResource);
            // Order is converted with XmlConvert and written raw, meaning without escaping. The
            // result is the XML Schema text form of the value, so it is always written, even when
            // it holds the type's default.
            this.WriteElementStringRaw("Order", "", System.Xml.XmlConvert.ToString(o.@Order));
            // Each list is written as repeated sibling elements with no wrapper element. For
            // example, two ModuleCategory items become two consecutive ModuleCategory elements
            // directly inside PackageDefinition. A null list and an empty list both produce
            // nothing.
            System.Collections.Generic.List<ModuleCategoryType> a1_ModuleCategory = o.@ModuleCategory;
            if ((a1_ModuleCategory != null)) {
                for (int ia1_ModuleCategory = 0; ia1_ModuleCategory < ((System.Collections.ICollection)(a1_ModuleCategory)).Count; ia1_ModuleCategory++) {
                    // Items are passed with isNullable false, so a null entry in the list is
                    // skipped rather than written as a nil element.
                    this.Write6_ModuleCategoryType("ModuleCategory", "", ((ModuleCategoryType)(a1_ModuleCategory[ia1_ModuleCategory])), false, false);
                }
            }
            // These elements appear after all the ModuleCategory elements, because each list is
            // written completely before the next one starts.
            System.Collections.Generic.List<CombinedModuleCategoryType> a1_CombinedModuleCategory = o.@CombinedModuleCategory;
            if ((a1_CombinedModuleCategory != null)) {
                for (int ia1_CombinedModuleCategory = 0; ia1_CombinedModuleCategory < ((System.Collections.ICollection)(a1_CombinedModuleCategory)).Count; ia1_CombinedModuleCategory++) {
                    this.Write7_CombinedModuleCategoryType("CombinedModuleCategory", "", ((CombinedModuleCategoryType)(a1_CombinedModuleCategory[ia1_CombinedModuleCategory])), false, false);
                }
            }
            System.Collections.Generic.List<AutoConfigType> a1_AutoConfig = o.@AutoConfig;
            if ((a1_AutoConfig != null)) {
                for (int ia1_AutoConfig = 0; ia1_AutoConfig < ((System.Collections.ICollection)(a1_AutoConfig)).Count; ia1_AutoConfig++) {
                    this.Write10_AutoConfigType("AutoConfig", "", ((AutoConfigType)(a1_AutoConfig[ia1_AutoConfig])), false, false);
                }
            }
            System.Collections.Generic.List<RoleType> a1_Role = o.@Role;
            if ((a1_Role != null)) {
                for (int ia1_Role = 0; ia1_Role < ((System.Collections.ICollection)(a1_Role)).Count; ia1_Role++) {
                    this.Write11_RoleType("Role", "", ((RoleType)(a1_Role[ia1_Role])), false, false);
                }
            }
            System.Collections.Generic.List<ConnectionType> a1_Connection = o.@Connection;
            if ((a1_Connection != null)) {
                for (int ia1_Connection = 0; ia1_Connection < ((System.Collections.ICollection)(a1_Connection)).Count; ia1_Connection++) {
                    this.Write12_ConnectionType("Connection", "", ((ConnectionType)(a1_Connection[ia1_Connection])), false, false);
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one Connection entry of the root. Its children are ID, NameResource and a nested
        /// element also named Connection, which holds a ConnectionInfoType. For example, a
        /// ConnectionType with ID "A" becomes a Connection element with an ID child and a
        /// Connection child.
        /// </summary>
        private void Write12_ConnectionType(string n, string ns, ConnectionType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(ConnectionType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ConnectionType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            // With isNullable false, a null Connection value writes no nested element.
            this.Write9_ConnectionInfoType("Connection", "", o.@Connection, false, false);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Shared by ConnectionType and AutoConfigType; both write it under the element name
        /// Connection. The Parameter list comes between NameResource and the RapidControlProtocol
        /// fields, so the parameters sit in the middle of the element's children.
        /// </summary>
        private void Write9_ConnectionInfoType(string n, string ns, ConnectionInfoType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(ConnectionInfoType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ConnectionInfoType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            System.Collections.Generic.List<ConnectionParameterType> a1_Parameter = o.@Parameter;
            if ((a1_Parameter != null)) {
                for (int ia1_Parameter = 0; ia1_Parameter < ((System.Collections.ICollection)(a1_Parameter)).Count; ia1_Parameter++) {
                    // Each non-null parameter becomes its own Parameter element, in list order.
                    this.Write8_ConnectionParameterType("Parameter", "", ((ConnectionParameterType)(a1_Parameter[ia1_Parameter])), false, false);
                }
            }
            this.WriteElementString("RapidControlProtocol", "", o.@RapidControlProtocol);
            this.WriteElementString("RapidControlProtocolDescription", "", o.@RapidControlProtocolDescription);
            // IsRapidControlSharedPort is written raw with XmlConvert formatting. Like Order, it
            // is always emitted, unlike the string fields.
            this.WriteElementStringRaw("IsRapidControlSharedPort", "", System.Xml.XmlConvert.ToString(o.@IsRapidControlSharedPort));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a leaf element with ID, NameResource, a raw RapidControlParameterIndex and
        /// DefaultValue. A null DefaultValue is left out, but RapidControlParameterIndex is always
        /// written.
        /// </summary>
        private void Write8_ConnectionParameterType(string n, string ns, ConnectionParameterType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(ConnectionParameterType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ConnectionParameterType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            this.WriteElementStringRaw("RapidControlParameterIndex", "", System.Xml.XmlConvert.ToString(o.@RapidControlParameterIndex));
            this.WriteElementString("DefaultValue", "", o.@DefaultValue);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the smallest entry type: just ID and NameResource. A RoleType with both strings
        /// null still produces an empty Role element.
        /// </summary>
        private void Write11_RoleType(string n, string ns, RoleType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(RoleType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("RoleType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// The two XmlConvert-formatted values are always written. The five ComponentInfoType slots
        /// follow in a fixed order, each left out when null, and a nested Connection element comes
        /// last.
        /// </summary>
        private void Write10_AutoConfigType(string n, string ns, AutoConfigType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(AutoConfigType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("AutoConfigType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            this.WriteElementStringRaw("InitiallySelected", "", System.Xml.XmlConvert.ToString(o.@InitiallySelected));
            this.WriteElementStringRaw("UseCombinedConfig", "", System.Xml.XmlConvert.ToString(o.@UseCombinedConfig));
            // The element name comes from the caller, not the type. The same Write2 writer
            // therefore produces AutoConfigUI, OfflineAutoConfigUI, AutoConfigIF and the other
            // component elements across this file.
            this.Write2_ComponentInfoType("AutoConfigUI", "", o.@AutoConfigUI, false, false);
            this.Write2_ComponentInfoType("OfflineAutoConfigUI", "", o.@OfflineAutoConfigUI, false, false);
            this.Write2_ComponentInfoType("AutoConfigIF", "", o.@AutoConfigIF, false, false);
            this.Write2_ComponentInfoType("PostAutoConfigUI", "", o.@PostAutoConfigUI, false, false);
            this.Write2_ComponentInfoType("PostAutoConfigIF", "", o.@PostAutoConfigIF, false, false);
            this.Write9_ConnectionInfoType("Connection", "", o.@Connection, false, false);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for RelativeAssemblyPath, AssemblyVersion and ClassName, in that order. If
        /// all three strings are null, the element is still written, but empty.
        /// </summary>
        private void Write2_ComponentInfoType(string n, string ns, ComponentInfoType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(ComponentInfoType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ComponentInfoType", "");
            }
            this.WriteElementString("RelativeAssemblyPath", "", o.@RelativeAssemblyPath);
            this.WriteElementString("AssemblyVersion", "", o.@AssemblyVersion);
            this.WriteElementString("ClassName", "", o.@ClassName);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes two ComponentInfoType children and then a SubModuleCategory list. Each list item
        /// goes through the same Write6 writer used for the root's ModuleCategory list, only under
        /// a different element name. AvailableType is written last.
        /// </summary>
        private void Write7_CombinedModuleCategoryType(string n, string ns, CombinedModuleCategoryType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(CombinedModuleCategoryType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("CombinedModuleCategoryType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("AutoConfigID", "", o.@AutoConfigID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            this.WriteElementString("BitmapResource", "", o.@BitmapResource);
            this.Write2_ComponentInfoType("CombinedConfigUI", "", o.@CombinedConfigUI, false, false);
            this.Write2_ComponentInfoType("CombinedConfigIF", "", o.@CombinedConfigIF, false, false);
            System.Collections.Generic.List<ModuleCategoryType> a1_SubModuleCategory = o.@SubModuleCategory;
            if ((a1_SubModuleCategory != null)) {
                for (int ia1_SubModuleCategory = 0; ia1_SubModuleCategory < ((System.Collections.ICollection)(a1_SubModuleCategory)).Count; ia1_SubModuleCategory++) {
                    // Each sub-category is serialized in full, with every component and resource
                    // list that Write6 writes, not just an identifier.
                    this.Write6_ModuleCategoryType("SubModuleCategory", "", ((ModuleCategoryType)(a1_SubModuleCategory[ia1_SubModuleCategory])), false, false);
                }
            }
            this.WriteElementStringRaw("AvailableType", "", System.Xml.XmlConvert.ToString(o.@AvailableType));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// The largest writer. After the identifying strings and Order, it writes eleven component
        /// slots, then four string lists, then ConnectionID, Injector, FractionCollector and
        /// AvailableType. Any null slot or list is left out, and the remaining elements keep their
        /// relative order.
        /// </summary>
        private void Write6_ModuleCategoryType(string n, string ns, ModuleCategoryType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(ModuleCategoryType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ModuleCategoryType", "");
            }
            this.WriteElementString("ID", "", o.@ID);
            this.WriteElementString("AutoConfigID", "", o.@AutoConfigID);
            this.WriteElementString("NameResource", "", o.@NameResource);
            this.WriteElementString("BitmapResource", "", o.@BitmapResource);
            this.WriteElementStringRaw("Order", "", System.Xml.XmlConvert.ToString(o.@Order));
            this.WriteElementString("RoleID", "", o.@RoleID);
            this.Write2_ComponentInfoType("ConfigUI", "", o.@ConfigUI, false, false);
            this.Write2_ComponentInfoType("SoftConfigUI", "", o.@SoftConfigUI, false, false);
            this.Write2_ComponentInfoType("MethodUI", "", o.@MethodUI, false, false);
            this.Write2_ComponentInfoType("PretreatmentUI", "", o.@PretreatmentUI, false, false);
            this.Write2_ComponentInfoType("StatusUI", "", o.@StatusUI, false, false);
            this.Write2_ComponentInfoType("UnifiedStatusUI", "", o.@UnifiedStatusUI, false, false);
            this.Write2_ComponentInfoType("ConfigIF", "", o.@ConfigIF, false, false);
            this.Write2_ComponentInfoType("ControlIF", "", o.@ControlIF, false, false);
            this.Write2_ComponentInfoType("UnifiedControlIF", "", o.@UnifiedControlIF, false, false);
            this.Write2_ComponentInfoType("ProcessIF", "", o.@ProcessIF, false, false);
            this.Write2_ComponentInfoType("GenericIF", "", o.@GenericIF, false, false);
            // Each string in the list becomes its own ControlDriverResources element. The base
            // helper skips null strings, so a list holding ["x", null] produces one element.
            System.Collections.Generic.List<string> a1_ControlDriverResources = o.@ControlDriverResources;
            if ((a1_ControlDriverResources != null)) {
                for (int ia1_ControlDriverResources = 0; ia1_ControlDriverResources < ((System.Collections.ICollection)(a1_ControlDriverResources)).Count; ia1_ControlDriverResources++) {
                    this.WriteElementString("ControlDriverResources", "", a1_ControlDriverResources[ia1_ControlDriverResources]);
                }
            }
            System.Collections.Generic.List<string> a1_ConfigDriverResources = o.@ConfigDriverResources;
            if ((a1_ConfigDriverResources != null)) {
                for (int ia1_ConfigDriverResources = 0; ia1_ConfigDriverResources < ((System.Collections.ICollection)(a1_ConfigDriverResources)).Count; ia1_ConfigDriverResources++) {
                    this.WriteElementString("ConfigDriverResources", "", a1_ConfigDriverResources[ia1_ConfigDriverResources]);
                }
            }
            System.Collections.Generic.List<string> a1_MethodDriverResources = o.@MethodDriverResources;
            if ((a1_MethodDriverResources != null)) {
                for (int ia1_MethodDriverResources = 0; ia1_MethodDriverResources < ((System.Collections.ICollection)(a1_MethodDriverResources)).Count; ia1_MethodDriverResources++) {
                    this.WriteElementString("MethodDriverResources", "", a1_MethodDriverResources[ia1_MethodDriverResources]);
                }
            }
            System.Collections.Generic.List<string> a1_PretreatmentDriverResources = o.@PretreatmentDriverResources;
            if ((a1_PretreatmentDriverResources != null)) {
                for (int ia1_PretreatmentDriverResources = 0; ia1_PretreatmentDriverResources < ((System.Collections.ICollection)(a1_PretreatmentDriverResources)).Count; ia1_PretreatmentDriverResources++) {
                    this.WriteElementString("PretreatmentDriverResources", "", a1_PretreatmentDriverResources[ia1_PretreatmentDriverResources]);
                }
            }
            this.WriteElementString("ConnectionID", "", o.@ConnectionID);
            // Injector and FractionCollector both nest an LCWellplates element through the shared
            // Write3 writer.
            this.Write4_InjectorType("Injector", "", o.@Injector, false, false);
            this.Write5_FractionCollectorType("FractionCollector", "", o.@FractionCollector, false, false);
            this.WriteElementStringRaw("AvailableType", "", System.Xml.XmlConvert.ToString(o.@AvailableType));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes only the nested LCWellplates child. A FractionCollectorType whose LCWellplates is
        /// null produces an empty FractionCollector element.
        /// </summary>
        private void Write5_FractionCollectorType(string n, string ns, FractionCollectorType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(FractionCollectorType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("FractionCollectorType", "");
            }
            this.Write3_LCWellplatesType("LCWellplates", "", o.@LCWellplates, false, false);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer with a single XmlResource string, which is left out when null.
        /// </summary>
        private void Write3_LCWellplatesType(string n, string ns, LCWellplatesType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(LCWellplatesType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("LCWellplatesType", "");
            }
            this.WriteElementString("XmlResource", "", o.@XmlResource);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes LCWellplates first and HasPretreatment after it. HasPretreatment is formatted
        /// with XmlConvert and written raw, so it is always present even when LCWellplates is
        /// missing.
        /// </summary>
        private void Write4_InjectorType(string n, string ns, InjectorType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((!needType && (object)(o.GetType()) != (object)(typeof(InjectorType)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("InjectorType", "");
            }
            this.Write3_LCWellplatesType("LCWellplates", "", o.@LCWellplates, false, false);
            this.WriteElementStringRaw("HasPretreatment", "", System.Xml.XmlConvert.ToString(o.@HasPretreatment));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// The base class declares this method abstract. Nothing here registers per-type callbacks,
        /// so the body is empty.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
