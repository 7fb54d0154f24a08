namespace Calvetix.LCDriver.CommonData.Serializers.AutoConfigData {
    using System;

    public class XmlSerializationWriterAutoConfigData : System.Xml.Serialization.XmlSerializationWriter {
        public void Write9_AutoConfigData(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("AutoConfigData", "");
                return;
            }
            this.TopLevelElement();
            this.Write8_AutoConfigData("AutoConfigData", "", ((global::Calvetix.LCDriver.CommonData.AutoConfigData)(o)), true, false);
        }
        
        private void Write8_AutoConfigData(string n, string ns, global::Calvetix.LCDriver.CommonData.AutoConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.AutoConfigData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("AutoConfigData", "");
            }
            this.Write2_CbmConnectionInfo("ConnectionInfo", "", ((global::Calvetix.LCDriver.CommonData.CbmConnectionInfo)(o.@ConnectionInfo)), false, false);
            this.WriteElementString("ComponentID", "", this.Write3_EnumComponentID(((global::Calvetix.LCDriver.CommonData.EnumComponentID)(o.@ComponentID))));
            this.WriteElementStringRaw("ID", "", System.Xml.XmlConvert.ToString(((int)(o.@ID))));
            this.WriteElementString("Mode", "", this.Write4_EnumSolventDeliveryMode(((global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode)(o.@Mode))));
            this.WriteElementStringRaw("FastLC", "", System.Xml.XmlConvert.ToString(((bool)(o.@FastLC))));
            this.WriteElementString("PressureUnit", "", this.Write5_EnumPressureUnit(((global::Calvetix.LCDriver.CommonData.EnumPressureUnit)(o.@PressureUnit))));
            global::Calvetix.LCDriver.CommonData.CbmConfigData[] a3 = ((global::Calvetix.LCDriver.CommonData.CbmConfigData[])(o.@Configurations));
            if ((a3 != null)) {
                this.WriteStartElement("Configurations", "", null, false);
                for (int ia3 = 0; (ia3 < a3.Length); ia3 = (ia3 + 1)) {
                    this.Write6_CbmConfigData("Configuration", "", ((global::Calvetix.LCDriver.CommonData.CbmConfigData)(a3[ia3])), false, false);
                }
                this.WriteEndElement();
            }
            this.WriteElementStringRaw("Option", "", System.Xml.Serialization.XmlSerializationWriter.FromByteArrayHex(((byte[])(o.@Option))));
            this.WriteElementStringRaw("EnvPar", "", System.Xml.Serialization.XmlSerializationWriter.FromByteArrayHex(((byte[])(o.@EnvPar))));
            global::Calvetix.LCDriver.CommonData.CbmParamData[] a8 = ((global::Calvetix.LCDriver.CommonData.CbmParamData[])(o.@AuxEnv));
            if ((a8 != null)) {
                this.WriteStartElement("AuxEnv", "", null, false);
                for (int ia8 = 0; (ia8 < a8.Length); ia8 = (ia8 + 1)) {
                    this.Write7_CbmParamData("Param", "", ((global::Calvetix.LCDriver.CommonData.CbmParamData)(a8[ia8])), false, false);
                }
                this.WriteEndElement();
            }
            this.WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(((bool)(o.@DemoMode))));
            this.WriteElementStringRaw("InjectionType", "", System.Xml.XmlConvert.ToString(((int)(o.@InjectionType))));
            this.WriteElementStringRaw("IsInstalledOven", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsInstalledOven))));
            this.WriteElementStringRaw("IsInstalledPump", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsInstalledPump))));
            this.WriteElementStringRaw("IsInstalledPDA", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsInstalledPDA))));
            this.WriteElementStringRaw("IsInstalledRID", "", System.Xml.XmlConvert.ToString(((bool)(o.@IsInstalledRID))));
            this.WriteEndElement(o);
        }
        
        private void Write7_CbmParamData(string n, string ns, global::Calvetix.LCDriver.CommonData.CbmParamData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.CbmParamData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("CbmParamData", "");
            }
            this.WriteElementString("Command", "", ((string)(o.@Command)));
            this.WriteElementString("Value", "", ((string)(o.@Value)));
            this.WriteEndElement(o);
        }
        
        private void Write6_CbmConfigData(string n, string ns, global::Calvetix.LCDriver.CommonData.CbmConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.CbmConfigData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("CbmConfigData", "");
            }
            this.WriteElementStringRaw("CH", "", System.Xml.XmlConvert.ToString(((byte)(o.@CH))));
            this.WriteElementStringRaw("ID", "", System.Xml.XmlConvert.ToString(((ushort)(o.@ID))));
            this.WriteElementStringRaw("Port", "", System.Xml.XmlConvert.ToString(((ushort)(o.@Port))));
            this.WriteElementString("Name", "", ((string)(o.@Name)));
            this.WriteElementString("ShortName", "", ((string)(o.@ShortName)));
            this.WriteElementString("RomVersion", "", ((string)(o.@RomVersion)));
            this.WriteElementString("SerialNo", "", ((string)(o.@SerialNo)));
            this.WriteElementStringRaw("SubID", "", System.Xml.XmlConvert.ToString(((ushort)(o.@SubID))));
            this.WriteElementStringRaw("Data", "", System.Xml.XmlConvert.ToString(((uint)(o.@Data))));
            this.WriteElementStringRaw("CbmData", "", System.Xml.XmlConvert.ToString(((uint)(o.@CbmData))));
            this.WriteEndElement(o);
        }
        
        private string Write5_EnumPressureUnit(global::Calvetix.LCDriver.CommonData.EnumPressureUnit v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf:
                    s = @"Unit_kgf";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi:
                    s = @"Unit_psi";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa:
                    s = @"Unit_MPa";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar:
                    s = @"Unit_bar";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumPressureUnit");
            }
            return s;
        }
        
        private string Write4_EnumSolventDeliveryMode(global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.ISO:
                    s = @"ISO";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGE:
                    s = @"BGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.TGE:
                    s = @"TGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE:
                    s = @"LPGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGEx2:
                    s = @"BGEx2";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode");
            }
            return s;
        }
        
        private string Write3_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown:
                    s = @"Unknown";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
                    s = @"SYSCON";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
                    s = @"ISO";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
                    s = @"BGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
                    s = @"TGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
                    s = @"LPGE";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP:
                    s = @"BINPUMP";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
                    s = @"SAMPLER";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN:
                    s = @"OVEN";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.UV:
                    s = @"UV";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RF:
                    s = @"RF";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RID:
                    s = @"RID";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.AD:
                    s = @"AD";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON:
                    s = @"SUBCON";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB:
                    s = @"SUBCONB";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA:
                    s = @"PDA";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC:
                    s = @"IntegratedLC";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
                    s = @"PUMP";
                    break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC:
                    s = @"FRC";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        private void Write2_CbmConnectionInfo(string n, string ns, global::Calvetix.LCDriver.CommonData.CbmConnectionInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.CbmConnectionInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("CbmConnectionInfo", "");
            }
            this.WriteElementString("Address", "", ((string)(o.@Address)));
            this.WriteElementString("Type", "", ((string)(o.@Type)));
            this.WriteElementString("SubAddress", "", ((string)(o.@SubAddress)));
            this.WriteElementString("ControllerType", "", ((string)(o.@ControllerType)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
