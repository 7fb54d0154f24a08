/*
 * Writes a ConfigData object as an XML document whose root element is SubconConfig.
 * Write10_SubconConfig is the entry point: it starts the document, writes a nil tag for null and
 * otherwise hands off to Write9_ConfigData. That method writes Version as an attribute and every
 * other field as a child element, in the fixed order of its calls. It passes the nested
 * ConnectionInfo to Write3_ConnectionInfo and each enum field to a helper that returns the
 * member's name as a string. Any enum value a helper does not list raises an exception instead of
 * producing output.
 */
namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Null input still yields a well-formed document: an empty SubconConfig element marked as
        /// nil instead of any content.
        /// </summary>
        public void Write10_SubconConfig(object o) {
            this.WriteStartDocument();
            if (o == null) {
                this.WriteNullTagLiteral(@"SubconConfig", @"");
                return;
            }
            this.TopLevelElement();
            // The object is cast straight to ConfigData, so passing any other type fails with a
            // cast exception. The arguments isNullable true and needType false mean no xsi:type
            // attribute is written.
            this.Write9_ConfigData(@"SubconConfig", @"", ((global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// writes a nil tag or nothing, and needType decides whether an xsi:type attribute is
        /// added.
        /// </summary>
        private void Write9_ConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type attribute, a subclass of ConfigData could not be told apart from
            // ConfigData itself. So any object whose runtime type is not exactly ConfigData is
            // rejected.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigData))) throw this.CreateUnknownTypeException(o);
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConfigData", @"");
            // XmlConvert formats numbers and booleans independently of the current culture. For
            // example, version 3 becomes "3", and booleans become "true" or "false".
            this.WriteAttribute(@"Version", @"", ((string)global::System.Xml.XmlConvert.ToString(((int)o.@Version))));
            this.WriteElementStringRaw(@"DemoMode", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@DemoMode))));
            // Enum fields go through name-mapping helpers, so the XML holds names such as SUBCON
            // rather than numbers. An unmapped value throws here and stops the whole write partway
            // through the element.
            this.WriteElementString(@"Type", @"", this.Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.@Type)));
            this.WriteElementStringRaw(@"HasDeviceConfig", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@HasDeviceConfig))));
            // isNullable is false here, so a null ConnectionInfo writes no element at all rather
            // than a nil tag.
            this.Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            this.WriteElementString(@"Model", @"", this.Write4_EnumSubControllerType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType)o.@Model)));
            // String fields use WriteElementString, which omits the element entirely when the
            // value is null. An empty string still writes an empty element.
            this.WriteElementString(@"ModelName", @"", ((string)o.@ModelName));
            this.WriteElementString(@"SerialNumber", @"", ((string)o.@SerialNumber));
            this.WriteElementString(@"ROMVersion", @"", ((string)o.@ROMVersion));
            this.WriteElementString(@"UnitID", @"", ((string)o.@UnitID));
            this.WriteElementStringRaw(@"DegassingUnit_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@DegassingUnit_Installed))));
            this.WriteElementString(@"DegassingUnit_Model", @"", this.Write5_EnumDegassingUnitType(((global::Calvetix.BELRARO.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType)o.@DegassingUnit_Model)));
            this.WriteElementString(@"DegassingUnit_SerialNumber", @"", ((string)o.@DegassingUnit_SerialNumber));
            this.WriteElementString(@"DegassingUnit_UnitID", @"", ((string)o.@DegassingUnit_UnitID));
            // Unlike the other model fields, FlowChannelValveType is written as a plain integer
            // through XmlConvert rather than as an enum name.
            this.WriteElementStringRaw(@"FlowChannelValveType", @"", ((string)global::System.Xml.XmlConvert.ToString(((int)o.@FlowChannelValveType))));
            this.WriteElementStringRaw(@"SolenoidValve_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@SolenoidValve_Installed))));
            this.WriteElementString(@"SolenoidValve_Model", @"", this.Write6_Item(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType)o.@SolenoidValve_Model)));
            this.WriteElementString(@"SolenoidValve_SerialNumber", @"", ((string)o.@SolenoidValve_SerialNumber));
            this.WriteElementString(@"SolenoidValve_UnitID", @"", ((string)o.@SolenoidValve_UnitID));
            // The four valve groups repeat the same pattern of installed flag, model, serial
            // number and unit ID. A and B use the two-valve model enum, and C and D use the
            // six-valve enum.
            this.WriteElementStringRaw(@"ValveA_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@ValveA_Installed))));
            this.WriteElementString(@"ValveA_Model", @"", this.Write7_EnumTwoValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType)o.@ValveA_Model)));
            this.WriteElementString(@"ValveA_SerialNumber", @"", ((string)o.@ValveA_SerialNumber));
            this.WriteElementString(@"ValveA_UnitID", @"", ((string)o.@ValveA_UnitID));
            this.WriteElementStringRaw(@"ValveB_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@ValveB_Installed))));
            this.WriteElementString(@"ValveB_Model", @"", this.Write7_EnumTwoValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType)o.@ValveB_Model)));
            this.WriteElementString(@"ValveB_SerialNumber", @"", ((string)o.@ValveB_SerialNumber));
            this.WriteElementString(@"ValveB_UnitID", @"", ((string)o.@ValveB_UnitID));
            this.WriteElementStringRaw(@"ValveC_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@ValveC_Installed))));
            this.WriteElementString(@"ValveC_Model", @"", this.Write8_EnumSixValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType)o.@ValveC_Model)));
            this.WriteElementString(@"ValveC_SerialNumber", @"", ((string)o.@ValveC_SerialNumber));
            this.WriteElementString(@"ValveC_UnitID", @"", ((string)o.@ValveC_UnitID));
            this.WriteElementStringRaw(@"ValveD_Installed", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@ValveD_Installed))));
            this.WriteElementString(@"ValveD_Model", @"", this.Write8_EnumSixValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType)o.@ValveD_Model)));
            this.WriteElementString(@"ValveD_SerialNumber", @"", ((string)o.@ValveD_SerialNumber));
            this.WriteElementString(@"ValveD_UnitID", @"", ((string)o.@ValveD_UnitID));
            // This closes the element opened by WriteStartElement above, so every written field
            // ends up nested inside it.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Each enum helper here maps a listed member to its own name. Any other value, such as an
        /// integer cast to the enum, reaches the default branch.
        /// </summary>
        private string Write8_EnumSixValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.FCV13AL: s = @"FCV13AL"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.FCV14AH: s = @"FCV14AH"; break;
                // The exception names the invalid number in invariant-culture form, so
                // (EnumSixValveType)7 is reported as "7" together with the enum's full type name.
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType");
            }
            return s;
        }
        
        /// <summary>
        /// This helper serves both ValveA_Model and ValveB_Model, accepting only None, FCV12AH and
        /// FCV32AH.
        /// </summary>
        private string Write7_EnumTwoValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.FCV12AH: s = @"FCV12AH"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.FCV32AH: s = @"FCV32AH"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType");
            }
            return s;
        }
        
        /// <summary>
        /// This helper maps the solenoid-valve model to one of six names, from None through
        /// FCV15AL.
        /// </summary>
        private string Write6_Item(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV10AL: s = @"FCV10AL"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV10ALvp: s = @"FCV10ALvp"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV11AL: s = @"FCV11AL"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV11ALS: s = @"FCV11ALS"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType.FCV15AL: s = @"FCV15AL"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerSolenoidValveType");
            }
            return s;
        }
        
        /// <summary>
        /// This helper maps the degassing unit model and knows only two members, None and DGU10A.
        /// </summary>
        private string Write5_EnumDegassingUnitType(global::Calvetix.BELRARO.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType.None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType.DGU10A: s = @"DGU10A"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.Subcontroller.DegassingUnitData.EnumDegassingUnitType");
            }
            return s;
        }
        
        /// <summary>
        /// This helper maps the Model field, with Unknown and the two option-box variants as the
        /// only accepted values.
        /// </summary>
        private string Write4_EnumSubControllerType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVp: s = @"OptionBoxVp"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.OptionBoxVpB: s = @"OptionBoxVpB"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType");
            }
            return s;
        }
        
        /// <summary>
        /// This follows the same null and exact-type rules as Write9_ConfigData, with five child
        /// elements in fixed order.
        /// </summary>
        private void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))) throw this.CreateUnknownTypeException(o);
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ConnectionInfo", @"");
            this.WriteElementString(@"Address", @"", ((string)o.@Address));
            this.WriteElementString(@"Details", @"", ((string)o.@Details));
            // SharedPort is the only non-string member and is written as "true" or "false".
            this.WriteElementStringRaw(@"SharedPort", @"", ((string)global::System.Xml.XmlConvert.ToString(((bool)o.@SharedPort))));
            this.WriteElementString(@"SubAddress", @"", ((string)o.@SubAddress));
            this.WriteElementString(@"Type", @"", ((string)o.@Type));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// This helper maps the Type field across fourteen component identifiers.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(global::System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// The override is required by the base class; it registers nothing here, so no callbacks
        /// take part in writing.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
