namespace Calvetix.LCDriver.CBM20A.Analog.Serializers.ConfigData {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using System.Globalization;
    using Calvetix.LCDriver.CommonData;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write6_ADConfig(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("ADConfig", "");
                return;
            }
            this.TopLevelElement();
            this.Write5_ConfigData("ADConfig", "", ((Calvetix.LCDriver.CBM20A.Analog.ConfigData)(o)), true, false);
        }
        
        private void Write5_ConfigData(string n, string ns, Calvetix.LCDriver.CBM20A.Analog.ConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(Calvetix.LCDriver.CBM20A.Analog.ConfigData)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("ConfigData", "");
            }
            this.WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((byte)(o.Version))));
            this.WriteElementStringRaw("DemoMode", "", System.Xml.XmlConvert.ToString(((bool)(o.DemoMode))));
            this.WriteElementString("Type", "", this.Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)(o.Type))));
            this.WriteElementStringRaw("HasDeviceConfig", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDeviceConfig))));
            this.Write3_ConnectionInfo("ConnectionInfo", "", ((Calvetix.LCDriver.DataHelper.ConnectionInfo)(o.ConnectionInfo)), false, false);
            this.WriteElementString("Model", "", this.Write4_EnumAnalogType(((Calvetix.LCDriver.CommonData.EnumAnalogType)(o.Model))));
            this.WriteElementString("ModelName", "", ((string)(o.ModelName)));
            this.WriteElementString("ModelShortName", "", ((string)(o.ModelShortName)));
            this.WriteElementString("UnitID", "", ((string)(o.UnitID)));
            this.WriteEndElement(o);
        }
        
        private string Write4_EnumAnalogType(Calvetix.LCDriver.CommonData.EnumAnalogType v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumAnalogType.Unknown: s = "Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumAnalogType.AD1: s = "AD1"; break;
                case Calvetix.LCDriver.CommonData.EnumAnalogType.AD2: s = "AD2"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumAnalogType");
            }
            return s;
        }
        
        private void Write3_ConnectionInfo(string n, string ns, Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (@o.GetType() != typeof(Calvetix.LCDriver.DataHelper.ConnectionInfo)))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("ConnectionInfo", "");
            }
            this.WriteElementString("Address", "", ((string)(@o.Address)));
            this.WriteElementString("Details", "", ((string)(@o.Details)));
            this.WriteElementStringRaw("SharedPort", "", System.Xml.XmlConvert.ToString(((bool)(@o.SharedPort))));
            this.WriteElementString("SubAddress", "", ((string)(@o.SubAddress)));
            this.WriteElementString("Type", "", ((string)(@o.Type)));
            this.WriteEndElement(o);
        }
        
        private string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = "Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = "SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = "ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = "BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = "TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = "LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = "BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = "SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = "OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = "UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = "RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = "RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = "AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = "SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = "SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = "PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = "IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = "PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = "FRC"; break;
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
    }
}
