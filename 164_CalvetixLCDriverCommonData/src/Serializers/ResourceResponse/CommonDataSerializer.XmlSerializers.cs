namespace Calvetix.LCDriver.CommonData.Serializers.ResourceResponse {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public class XmlSerializationWriterResourceResponse : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write10_ResourceResponse(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"ResourceResponse", @"");
                return;
            }
            this.TopLevelElement();
            this.Write9_ResourceResponse(@"ResourceResponse", @"", ((Calvetix.LCDriver.CommonData.ResourceResponse)(o)), true, false);
        }
        
        private void Write9_ResourceResponse(string n, string ns, Calvetix.LCDriver.CommonData.ResourceResponse o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.ResourceResponse))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ResourceResponse", @"");
            }
            this.WriteElementString(@"ResourceID", @"", o.ResourceID);
            Calvetix.LCDriver.CommonData.ResultData[] a1 = ((Calvetix.LCDriver.CommonData.ResultData[])(o.Result));
            if ((a1 != null)) {
                this.WriteStartElement(@"Result", @"", null, false);
                for (int ia = 0; (ia < a1.Length); ia = (ia + 1)) {
                    this.Write2_ResultData(@"ResultData", @"", ((Calvetix.LCDriver.CommonData.ResultData)(a1[ia])), true, false);
                }
                this.WriteEndElement();
            }
            Calvetix.LCDriver.CommonData.PropertyBase[] a2 = ((Calvetix.LCDriver.CommonData.PropertyBase[])(o.PropertyValue));
            if ((a2 != null)) {
                Calvetix.LCDriver.CommonData.EnumPropertyType[] a3 = ((Calvetix.LCDriver.CommonData.EnumPropertyType[])(o.PropertyTypes));
                if (((a3 == null) 
                            || (a3.Length < a2.Length))) {
                    throw this.CreateInvalidChoiceIdentifierValueException(@"Calvetix.LCDriver.CommonData.EnumPropertyType", @"PropertyTypes");
                }
                for (int ia = 0; (ia < a2.Length); ia = (ia + 1)) {
                    Calvetix.LCDriver.CommonData.PropertyBase ai = ((Calvetix.LCDriver.CommonData.PropertyBase)(a2[ia]));
                    Calvetix.LCDriver.CommonData.EnumPropertyType ti = ((Calvetix.LCDriver.CommonData.EnumPropertyType)(a3[ia]));
                    if (((ti == Calvetix.LCDriver.CommonData.EnumPropertyType.PropertyString) 
                                && (ai != null))) {
                        if (((ai != null) 
                                    && !(ai is Calvetix.LCDriver.CommonData.PropertyString))) {
                            throw this.CreateMismatchChoiceException(@"Calvetix.LCDriver.CommonData.PropertyString", @"PropertyTypes", @"Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyString");
                        }
                        this.Write7_PropertyString(@"PropertyString", @"", ((Calvetix.LCDriver.CommonData.PropertyString)(ai)), false, false);
                    }
                    else if (((ti == Calvetix.LCDriver.CommonData.EnumPropertyType.PropertyBool) 
                                && (ai != null))) {
                        if (((ai != null) 
                                    && !(ai is Calvetix.LCDriver.CommonData.PropertyBool))) {
                            throw this.CreateMismatchChoiceException(@"Calvetix.LCDriver.CommonData.PropertyBool", @"PropertyTypes", @"Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyBool");
                        }
                        this.Write8_PropertyBool(@"PropertyBool", @"", ((Calvetix.LCDriver.CommonData.PropertyBool)(ai)), false, false);
                    }
                    else if (((ti == Calvetix.LCDriver.CommonData.EnumPropertyType.PropertyInt) 
                                && (ai != null))) {
                        if (((ai != null) 
                                    && !(ai is Calvetix.LCDriver.CommonData.PropertyInt))) {
                            throw this.CreateMismatchChoiceException(@"Calvetix.LCDriver.CommonData.PropertyInt", @"PropertyTypes", @"Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyInt");
                        }
                        this.Write5_PropertyInt(@"PropertyInt", @"", ((Calvetix.LCDriver.CommonData.PropertyInt)(ai)), false, false);
                    }
                    else if (((ti == Calvetix.LCDriver.CommonData.EnumPropertyType.PropertyDouble) 
                                && (ai != null))) {
                        if (((ai != null) 
                                    && !(ai is Calvetix.LCDriver.CommonData.PropertyDouble))) {
                            throw this.CreateMismatchChoiceException(@"Calvetix.LCDriver.CommonData.PropertyDouble", @"PropertyTypes", @"Calvetix.LCDriver.CommonData.EnumPropertyType.@PropertyDouble");
                        }
                        this.Write6_PropertyDouble(@"PropertyDouble", @"", ((Calvetix.LCDriver.CommonData.PropertyDouble)(ai)), false, false);
                    }
                    else if ((ai != null)) {
                        throw this.CreateUnknownTypeException(ai);
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        private void Write6_PropertyDouble(string n, string ns, Calvetix.LCDriver.CommonData.PropertyDouble o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.PropertyDouble))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"PropertyDouble", @"");
            }
            this.WriteElementString(@"ID", @"", o.ID);
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(((double)(o.Value))));
            this.WriteEndElement(o);
        }
        
        private void Write5_PropertyInt(string n, string ns, Calvetix.LCDriver.CommonData.PropertyInt o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.PropertyInt))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"PropertyInt", @"");
            }
            this.WriteElementString(@"ID", @"", o.ID);
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(o.Value));
            this.WriteEndElement(o);
        }
        
        private void Write8_PropertyBool(string n, string ns, Calvetix.LCDriver.CommonData.PropertyBool o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.PropertyBool))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"PropertyBool", @"");
            }
            this.WriteElementString(@"ID", @"", o.ID);
            this.WriteElementStringRaw(@"Value", @"", System.Xml.XmlConvert.ToString(o.Value));
            this.WriteEndElement(o);
        }
        
        private void Write7_PropertyString(string n, string ns, Calvetix.LCDriver.CommonData.PropertyString o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.PropertyString))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"PropertyString", @"");
            }
            this.WriteElementString(@"ID", @"", o.ID);
            this.WriteElementString(@"Value", @"", o.Value);
            this.WriteEndElement(o);
        }
        
        private void Write2_ResultData(string n, string ns, Calvetix.LCDriver.CommonData.ResultData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.ResultData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ResultData", @"");
            }
            this.WriteElementString(@"ResourceResult", @"", o.ResourceResult);
            this.WriteElementString(@"ResultString", @"", o.ResultString);
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
