/*
 * Writes a ResourceResponse object as XML, in the form the reader in the same namespace parses
 * back. Write10_ResourceResponse starts the document. Write9_ResourceResponse then emits
 * ResourceID, an optional Result wrapper of ResultData items, and one element per property value,
 * whose element name and writer are chosen from the parallel PropertyTypes array. Every element is
 * written in the empty namespace. Each private writer requires the exact declared type, because it
 * is called with needType false.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResourceResponse {
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriterResourceResponse : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A null object still produces a document, made up of a ResourceResponse element marked
        /// xsi:nil="true".
        /// </summary>
        public void Write10_ResourceResponse(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("ResourceResponse", "");
                return;
            }
            this.TopLevelElement();
            this.Write9_ResourceResponse("ResourceResponse", "", ((Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one ResourceResponse. With needType false, as passed by Write10, the object must
        /// be exactly ResourceResponse; a subclass throws rather than being written with an
        /// xsi:type.
        /// </summary>
        private void Write9_ResourceResponse(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            System.Type t;
            if ((needType == false)) {
                @t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.ResourceResponse))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("ResourceResponse", "");
            }
            // WriteElementString writes nothing for a null string, so a null ResourceID produces
            // no element, and on reading the constructor default remains.
            this.WriteElementString("ResourceID", "", ((string)(o.ResourceID)));
            Calvetix.BELRARO.CBM20A.CommonData.ResultData[] a200_Result = ((Calvetix.BELRARO.CBM20A.CommonData.ResultData[])(o.Result));
            // A null Result omits the wrapper, while an empty array writes an empty <Result/>; the
            // reader turns that back into an empty array.
            if ((a200_Result != null)) {
                this.WriteStartElement("Result", "", null, false);
                for (int ia200_Result = 0; (ia200_Result < a200_Result.Length); ia200_Result = (ia200_Result + 1)) {
                    // Items are written as nullable, so a null entry becomes <ResultData
                    // xsi:nil="true"/> and keeps its position.
                    this.Write2_ResultData("ResultData", "", ((Calvetix.BELRARO.CBM20A.CommonData.ResultData)(a200_Result[ia200_Result])), true, false);
                }
                this.WriteEndElement();
            }
            PropertyBase[] a1_PropertyValue = ((PropertyBase[])(o.PropertyValue));
            if ((a1_PropertyValue != null)) {
                EnumPropertyType[] choices = ((EnumPropertyType[])(o.PropertyTypes));
                // PropertyTypes must be non-null and at least as long as PropertyValue; extra
                // choice entries are ignored. Example: three values with two choices throws before
                // any property element is written.
                if (((choices == null) 
                            || (choices.Length < a1_PropertyValue.Length))) {
                    throw this.CreateInvalidChoiceIdentifierValueException("Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType", "PropertyTypes");
                }
                for (int ia1_PropertyValue = 0; (ia1_PropertyValue < a1_PropertyValue.Length); ia1_PropertyValue = (ia1_PropertyValue + 1)) {
                    PropertyBase ai_PropertyValue = ((PropertyBase)(a1_PropertyValue[ia1_PropertyValue]));
                    // The choice at the same index decides the element name, and the value's
                    // runtime type must agree with it; for example, a PropertyInt tagged
                    // PropertyBool throws a mismatch exception.
                    EnumPropertyType ch = choices[ia1_PropertyValue];
                    if (((ch == EnumPropertyType.PropertyBool) 
                                && (ai_PropertyValue != null))) {
                        if (((ai_PropertyValue != null) 
                                    && (ai_PropertyValue is PropertyBool))) {
                            this.Write7_PropertyBool("PropertyBool", "", ((PropertyBool)(ai_PropertyValue)), false, false);
                        }
                        else {
                            throw this.CreateMismatchChoiceException("Calvetix.BELRARO.CBM20A.CommonData.PropertyBool", "PropertyTypes", "Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyBool");
                        }
                    }
                    else {
                        if (((ch == EnumPropertyType.PropertyString) 
                                    && (ai_PropertyValue != null))) {
                            if (((ai_PropertyValue != null) 
                                        && (ai_PropertyValue is PropertyString))) {
                                this.Write8_PropertyString("PropertyString", "", ((PropertyString)(ai_PropertyValue)), false, false);
                            }
                            else {
                                throw this.CreateMismatchChoiceException("Calvetix.BELRARO.CBM20A.CommonData.PropertyString", "PropertyTypes", "Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyString");
                            }
                        }
                        else {
                            if (((ch == EnumPropertyType.PropertyDouble) 
                                        && (ai_PropertyValue != null))) {
                                if (((ai_PropertyValue != null) 
                                            && (ai_PropertyValue is PropertyDouble))) {
                                    this.Write5_PropertyDouble("PropertyDouble", "", ((PropertyDouble)(ai_PropertyValue)), false, false);
                                }
                                else {
                                    throw this.CreateMismatchChoiceException("Calvetix.BELRARO.CBM20A.CommonData.PropertyDouble", "PropertyTypes", "Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyDouble");
                                }
                            }
                            else {
                                if (((ch == EnumPropertyType.PropertyInt) 
                                            && (ai_PropertyValue != null))) {
                                    if (((ai_PropertyValue != null) 
                                                && (ai_PropertyValue is PropertyInt))) {
                                        this.Write6_PropertyInt("PropertyInt", "", ((PropertyInt)(ai_PropertyValue)), false, false);
                                    }
                                    else {
                                        throw this.CreateMismatchChoiceException("Calvetix.BELRARO.CBM20A.CommonData.PropertyInt", "PropertyTypes", "Calvetix.BELRARO.CBM20A.CommonData.EnumPropertyType.@PropertyInt");
                                    }
                                }
                                else {
                                    // A null value is skipped whatever its choice, so on the next
                                    // read it drops out and later values shift down one index. A
                                    // non-null value whose choice matches none of the four tags
                                    // throws.
                                    if ((ai_PropertyValue != null)) {
                                        throw this.CreateUnknownTypeException(((object)(ai_PropertyValue)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes ID and then Value. WriteElementStringRaw does no escaping, and the XmlConvert
        /// text of an int, such as "-7", needs none.
        /// </summary>
        private void Write6_PropertyInt(string n, string ns, PropertyInt o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(PropertyInt))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("PropertyInt", "");
            }
            this.WriteElementString("ID", "", ((string)(o.ID)));
            this.WriteElementStringRaw("Value", "", System.Xml.XmlConvert.ToString(((int)(o.@Value))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// XmlConvert.ToString formats the double independently of culture and writes infinities as
        /// INF and -INF, forms that Read5_PropertyDouble parses back.
        /// </summary>
        private void Write5_PropertyDouble(string n, string ns, PropertyDouble o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(PropertyDouble))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("PropertyDouble", "");
            }
            this.WriteElementString("ID", "", ((string)(o.ID)));
            this.WriteElementStringRaw("Value", "", System.Xml.XmlConvert.ToString(((double)(o.@Value))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Value goes through WriteElementString, which escapes markup characters, unlike the raw
        /// writes used for numbers and booleans; a null Value omits the element.
        /// </summary>
        private void Write8_PropertyString(string n, string ns, PropertyString o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(PropertyString))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("PropertyString", "");
            }
            this.WriteElementString("ID", "", ((string)(o.ID)));
            this.WriteElementString("Value", "", ((string)(o.@Value)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Booleans are written as "true" or "false", which XmlConvert.ToBoolean accepts on the
        /// reading side.
        /// </summary>
        private void Write7_PropertyBool(string n, string ns, PropertyBool o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(PropertyBool))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("PropertyBool", "");
            }
            this.WriteElementString("ID", "", ((string)(o.ID)));
            this.WriteElementStringRaw("Value", "", System.Xml.XmlConvert.ToString(((bool)(o.@Value))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes ResourceResult and then ResultString; any null string is left out.
        /// </summary>
        private void Write2_ResultData(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.ResultData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.ResultData))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("ResultData", "");
            }
            this.WriteElementString("ResourceResult", "", ((string)(o.ResourceResult)));
            this.WriteElementString("ResultString", "", ((string)(o.ResultString)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
