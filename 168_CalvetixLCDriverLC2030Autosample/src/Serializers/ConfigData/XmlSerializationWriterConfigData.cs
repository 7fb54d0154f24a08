/*
 * Turns a ConfigData object into XML whose root element is named CombinedSamplerConfig.
 * Write8_CombinedSamplerConfig is the entry point: it starts the document and writes a nil root
 * for null input, or else hands the object to Write7_ConfigData. Write7_ConfigData writes the
 * Version attribute and then one child element per setting, in a fixed order. The nested
 * ConnectionInfo goes through Write4_ConnectionInfo. Write3, Write5 and Write6 turn three enum
 * fields into their member names and throw for any value that has no named member.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.ConfigData {
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    
    
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// The root element takes the name CombinedSamplerConfig while the object type is
        /// ConfigData. Passing needType false means an instance of a class derived from ConfigData
        /// is rejected in Write7_ConfigData instead of being written.
        /// </summary>
        public void Write8_CombinedSamplerConfig(object o) {
            this.WriteStartDocument();
            // Null input still produces a document: a CombinedSamplerConfig element marked nil,
            // not empty output.
            if ((o == null)) {
                this.WriteNullTagLiteral("CombinedSamplerConfig", "");
                return;
            }
            this.TopLevelElement();
            this.Write7_ConfigData("CombinedSamplerConfig", "", ((Calvetix.LCDriver.LC2030.Autosampler.ConfigData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one ConfigData as element n in namespace ns. When o is null, isNullable chooses
        /// between a nil element and no output at all. When needType is false the runtime type must
        /// be exactly ConfigData; when it is true the element gets xsi:type="ConfigData".
        /// </summary>
        private void Write7_ConfigData(string n, string ns, Calvetix.LCDriver.LC2030.Autosampler.ConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Only ConfigData's own members are written below, so a derived instance is refused
            // with the exception built by the base class rather than written with fewer members
            // than it has.
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.LC2030.Autosampler.ConfigData)))) {
                throw this.CreateUnknownTypeException(o);
            }
            // Passing o here pairs with WriteEndElement(o) at the end of the method; false asks
            // for no generated prefix.
            this.WriteStartElement(n, ns, o, false);
            if ((needType == true)) {
                this.WriteXsiType("ConfigData", "");
            }
            // Version goes on the start tag as an attribute, so this must come before the first
            // child element. XmlConvert gives invariant digits, for example 3 becomes "3".
            this.WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((int)(o.Version))));
            // A null string value leaves its element out entirely rather than writing an empty
            // one.
            this.WriteElementString("SerialNumber", "", ((string)(o.SerialNumber)));
            this.WriteElementString("ROMVersion", "", ((string)(o.ROMVersion)));
            // XmlConvert writes booleans in XML Schema form, "true" or "false", not "True" as
            // Boolean.ToString does.
            this.WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(((bool)(o.DemoMode))));
            // An enum value with no named member throws here, after the start tag and earlier
            // children have already been written.
            this.WriteElementString("Type", "", this.Write3_EnumComponentID(o.Type));
            this.WriteElementStringRaw("HasDeviceConfig", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDeviceConfig))));
            // isNullable is false, so a null ConnectionInfo writes nothing; needType is false, so
            // a subclass of ConnectionInfo throws.
            this.Write4_ConnectionInfo("ConnectionInfo", "", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)(o.ConnectionInfo)), false, false);
            this.WriteElementString("Model", "", this.Write5_EnumIntegratedLCModel(o.Model));
            this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
            this.WriteElementString("ModelShortName", "", ((string)(o.ModelShortName)));
            this.WriteElementStringRaw("SynchronizeInjectionWithExternalInput", "", System.Xml.XmlConvert.ToString(((bool)(o.SynchronizeInjectionWithExternalInput))));
            this.WriteElementString("RackOrder", "", this.Write6_EnumRackOrder(o.RackOrder));
            // XmlConvert writes doubles in invariant, round-trippable form whatever the current
            // culture. For example, 2.5 becomes "2.5" and positive infinity becomes "INF".
            this.WriteElementStringRaw("DelayCorrectionVolume", "", System.Xml.XmlConvert.ToString(((double)(o.DelayCorrectionVolume))));
            this.WriteElementStringRaw("MaximumInjectionVolume", "", System.Xml.XmlConvert.ToString(((double)(o.MaximumInjectionVolume))));
            this.WriteElementStringRaw("DepressurizationNeedleStroke", "", System.Xml.XmlConvert.ToString(((int)(o.DepressurizationNeedleStroke))));
            this.WriteElementStringRaw("UseSmallVialMode", "", System.Xml.XmlConvert.ToString(((bool)(o.UseSmallVialMode))));
            this.WriteElementStringRaw("UseSilentMode", "", System.Xml.XmlConvert.ToString(((bool)(o.UseSilentMode))));
            this.WriteElementStringRaw("UseFastInjectionMode", "", System.Xml.XmlConvert.ToString(((bool)(o.UseFastInjectionMode))));
            this.WriteElementStringRaw("Attribute_GradientAdjustmentSupported", "", System.Xml.XmlConvert.ToString(((bool)(o.Attribute_GradientAdjustmentSupported))));
            // There is no cast on these values, so the XmlConvert overload is picked from each
            // property's declared type.
            this.WriteElementStringRaw("SystemCheck_MaxNumberOfNeedleSeal", "", System.Xml.XmlConvert.ToString(o.SystemCheck_MaxNumberOfNeedleSeal));
            this.WriteElementStringRaw("SystemCheck_MaxNumberOfUsingNeedle", "", System.Xml.XmlConvert.ToString(o.SystemCheck_MaxNumberOfUsingNeedle));
            this.WriteElementStringRaw("SystemCheck_MaxNumberOfSampleLoop", "", System.Xml.XmlConvert.ToString(o.SystemCheck_MaxNumberOfSampleLoop));
            this.WriteElementStringRaw("SystemCheck_HighPressureValveStatorUsed", "", System.Xml.XmlConvert.ToString(o.SystemCheck_HighPressureValveStatorUsed));
            this.WriteElementStringRaw("SystemCheck_HighPressureValveRotations", "", System.Xml.XmlConvert.ToString(o.SystemCheck_HighPressureValveRotations));
            this.WriteElementStringRaw("SystemCheck_LowPressureValveStatorUsed", "", System.Xml.XmlConvert.ToString(o.SystemCheck_LowPressureValveStatorUsed));
            this.WriteElementStringRaw("SystemCheck_LowPressureValveRotations", "", System.Xml.XmlConvert.ToString(o.SystemCheck_LowPressureValveRotations));
            // Closes the element opened above and ends the pairing with o.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each named EnumRackOrder member to its own name. Any other value, such as
        /// (EnumRackOrder)5, throws with "5" written in invariant culture.
        /// </summary>
        private string Write6_EnumRackOrder(Calvetix.LCDriver.LC2030.Autosampler.ConfigData.EnumRackOrder v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Autosampler.ConfigData.EnumRackOrder.ColumnMajor:
                    s = "ColumnMajor";
                    break;
                case Calvetix.LCDriver.LC2030.Autosampler.ConfigData.EnumRackOrder.RowMajor:
                    s = "RowMajor";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Autosampler.ConfigData.EnumRackOrder");
            }
            return s;
        }
        
        /// <summary>
        /// The XML text equals the member name, so renaming a member here changes the written
        /// output.
        /// </summary>
        private string Write5_EnumIntegratedLCModel(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030:
                    s = "LC2030";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C:
                    s = "LC2030C";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D:
                    s = "LC2030C3D";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C:
                    s = "LC2040C";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D:
                    s = "LC2040C3D";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS:
                    s = "LC2030CS";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT:
                    s = "LC2030CLT";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT:
                    s = "LC2040CLT";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT:
                    s = "LC2040CMT";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT:
                    s = "LC2040C3DMT";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus:
                    s = "LC2030Plus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus:
                    s = "LC2030CPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus:
                    s = "LC2030C3DPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus:
                    s = "LC2040CPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus:
                    s = "LC2040C3DPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus:
                    s = "LC2030CLTPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus:
                    s = "LC2040CLTPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus:
                    s = "LC2040CMTPlus";
                    break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus:
                    s = "LC2040C3DMTPlus";
                    break;
                // A value with no case below is not written in numeric form; it throws instead.
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Follows the same null and exact-type rules as Write7_ConfigData. The children are always
        /// written in this order: Address, Details, SharedPort, SubAddress, Type.
        /// </summary>
        private void Write4_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false);
            if ((needType == true)) {
                this.WriteXsiType("ConnectionInfo", "");
            }
            // Each null string among these leaves its element out of the output.
            this.WriteElementString("Address", "", ((string)(o.Address)));
            this.WriteElementString("Details", "", ((string)(o.Details)));
            // SharedPort is a bool, so it is always written, even when false.
            this.WriteElementStringRaw("SharedPort", "", System.Xml.XmlConvert.ToString(((bool)(o.SharedPort))));
            this.WriteElementString("SubAddress", "", ((string)(o.SubAddress)));
            this.WriteElementString("Type", "", ((string)(o.Type)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same pattern as Write6_EnumRackOrder: each named EnumComponentID member becomes its
        /// name, and anything else throws.
        /// </summary>
        private string Write3_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown:
                    s = "Unknown";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
                    s = "SYSCON";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
                    s = "ISO";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
                    s = "BGE";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
                    s = "TGE";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
                    s = "LPGE";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP:
                    s = "BINPUMP";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
                    s = "SAMPLER";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN:
                    s = "OVEN";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV:
                    s = "UV";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF:
                    s = "RF";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID:
                    s = "RID";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD:
                    s = "AD";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON:
                    s = "SUBCON";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB:
                    s = "SUBCONB";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA:
                    s = "PDA";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC:
                    s = "IntegratedLC";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
                    s = "PUMP";
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC:
                    s = "FRC";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// The base class requires this override. Nothing is registered here, so every type is
        /// handled by the explicit methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
