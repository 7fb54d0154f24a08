/*
 * Writes a ReportData tree as XML under a root element named ReportType. Write7 emits the
 * schemaVersion attribute, Name and ID, then every Section, Parameter and Table entry, then
 * ModuleDisplayName and ModuleType. Write6 writes sections recursively, Write5 writes tables with
 * their rows, Write4 writes rows with their parameters, and Write3 writes single parameters. Each
 * method skips a null object unless isNullable asks for a nil tag. When no xsi:type is needed,
 * each method rejects any runtime type but its own, except that Write6 forwards a ReportData to
 * Write7.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.DataHelper.Serializers.ReportData {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterReportData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <remarks/>
        public void Write8_ReportType(object o) {
            // The root element is named ReportType even though the object is a ReportData. A null
            // object becomes a nil ReportType element and nothing else is written.
            this.WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ReportType", @"");
                return;
            }
            // Marks the next element as top level, so the base writer can place its namespace
            // declarations on it.
            TopLevelElement();
            // isNullable is true and needType is false, so the exact ReportData type is required
            // and no xsi:type attribute is written.
            this.Write7_ReportData(@"ReportType", @"", ((global::Calvetix.BELRARO.DataHelper.ReportData)o), true, false);
        }
        
        /// <remarks/>
        private void Write7_ReportData(string n, string ns, global::Calvetix.BELRARO.DataHelper.ReportData o, bool isNullable, bool needType) {
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType, a runtime type that is not exactly ReportData throws.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.ReportData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            // needType is true only when Write6 forwards a ReportData, and then the element is
            // tagged xsi:type="ReportData".
            if (needType) this.WriteXsiType(@"ReportData", @"");
            // WriteAttribute writes nothing for a null value, so the schemaVersion attribute only
            // appears when SchemaVersion is set.
            this.WriteAttribute(@"schemaVersion", @"", ((global::System.String)o.@SchemaVersion));
            this.WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            this.WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            // Each list is written as repeated sibling elements with no wrapper element. A null
            // list writes nothing, so it looks the same in the output as an empty list.
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.SectionData> a_4 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.SectionData>)o.@Section);
            if (a_4 != null) {
            for (int ia_4 = 0; ia_4 < ((global::System.Collections.ICollection)a_4).Count; ia_4++) {
            // Items are passed with isNullable false, so a null entry is dropped. For example, the
            // list [s1, null, s2] yields two Section elements.
            this.Write6_SectionData(@"Section", @"", ((global::Calvetix.BELRARO.DataHelper.SectionData)a_4[ia_4]), false, false);
            }
            }
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData> a_5 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData>)o.@Parameter);
            if (a_5 != null) {
            for (int ia_5 = 0; ia_5 < ((global::System.Collections.ICollection)a_5).Count; ia_5++) {
            this.Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.BELRARO.DataHelper.ParameterData)a_5[ia_5]), false, false);
            }
            }
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.TableData> a_6 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.TableData>)o.@Table);
            if (a_6 != null) {
            for (int ia_6 = 0; ia_6 < ((global::System.Collections.ICollection)a_6).Count; ia_6++) {
            this.Write5_TableData(@"Table", @"", ((global::Calvetix.BELRARO.DataHelper.TableData)a_6[ia_6]), false, false);
            }
            }
            // These two elements always follow all Table elements, so the output order does not
            // depend on the order in which members were set.
            this.WriteElementString(@"ModuleDisplayName", @"", ((global::System.String)o.@ModuleDisplayName));
            this.WriteElementString(@"ModuleType", @"", ((global::System.String)o.@ModuleType));
            this.WriteEndElement(o);
        }
        
        /// <remarks/>
        private void Write5_TableData(string n, string ns, global::Calvetix.BELRARO.DataHelper.TableData o, bool isNullable, bool needType) {
            // Writes a Table element: Name, ID, then one Row element for each non-null entry of
            // Row. Null strings are left out.
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.TableData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"TableData", @"");
            this.WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            this.WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.RowData> a_4 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.RowData>)o.@Row);
            if (a_4 != null) {
            for (int ia_4 = 0; ia_4 < ((global::System.Collections.ICollection)a_4).Count; ia_4++) {
            this.Write4_RowData(@"Row", @"", ((global::Calvetix.BELRARO.DataHelper.RowData)a_4[ia_4]), false, false);
            }
            }
            this.WriteEndElement(o);
        }
        
        /// <remarks/>
        private void Write4_RowData(string n, string ns, global::Calvetix.BELRARO.DataHelper.RowData o, bool isNullable, bool needType) {
            // Writes a Row element: RowIndex, then one Parameter element for each non-null entry.
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.RowData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"RowData", @"");
            // RowIndex is always written in invariant-culture digits. For example, 3 gives
            // <RowIndex>3</RowIndex> and -1 gives <RowIndex>-1</RowIndex>.
            this.WriteElementStringRaw(@"RowIndex", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::System.Int32)o.@RowIndex)));
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData> a_1 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData>)o.@Parameter);
            if (a_1 != null) {
            for (int ia_1 = 0; ia_1 < ((global::System.Collections.ICollection)a_1).Count; ia_1++) {
            this.Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.BELRARO.DataHelper.ParameterData)a_1[ia_1]), false, false);
            }
            }
            this.WriteEndElement(o);
        }
        
        /// <remarks/>
        private void Write3_ParameterData(string n, string ns, global::Calvetix.BELRARO.DataHelper.ParameterData o, bool isNullable, bool needType) {
            // Writes Name, ID, Unit and Value in that order, and omits each one whose string is
            // null.
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.ParameterData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"ParameterData", @"");
            this.WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            this.WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            this.WriteElementString(@"Unit", @"", ((global::System.String)o.@Unit));
            this.WriteElementString(@"Value", @"", ((global::System.String)o.@Value));
            this.WriteEndElement(o);
        }
        
        /// <remarks/>
        private void Write6_SectionData(string n, string ns, global::Calvetix.BELRARO.DataHelper.SectionData o, bool isNullable, bool needType) {
            // Writes a Section element: Name, ID, then nested Section, Parameter and Table lists,
            // in that order.
            if (((object)o == null)) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.DataHelper.SectionData))) {
                    // A ReportData passed where a SectionData is expected goes to Write7 with
                    // needType true. It keeps the element name, such as Section, but gains
                    // xsi:type="ReportData" and all report members. Any other derived type throws.
                    if ((object)(t) == (object)(typeof(global::Calvetix.BELRARO.DataHelper.ReportData))) {
                        this.Write7_ReportData(n, ns, ((global::Calvetix.BELRARO.DataHelper.ReportData)o), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SectionData", @"");
            this.WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            this.WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.SectionData> a_4 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.SectionData>)o.@Section);
            if (a_4 != null) {
            for (int ia_4 = 0; ia_4 < ((global::System.Collections.ICollection)a_4).Count; ia_4++) {
            // Nested sections recurse through this same method, so the XML nesting depth follows
            // the depth of the object tree.
            this.Write6_SectionData(@"Section", @"", ((global::Calvetix.BELRARO.DataHelper.SectionData)a_4[ia_4]), false, false);
            }
            }
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData> a_5 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.ParameterData>)o.@Parameter);
            if (a_5 != null) {
            for (int ia_5 = 0; ia_5 < ((global::System.Collections.ICollection)a_5).Count; ia_5++) {
            this.Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.BELRARO.DataHelper.ParameterData)a_5[ia_5]), false, false);
            }
            }
            global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.TableData> a_6 = ((global::System.Collections.Generic.List<global::Calvetix.BELRARO.DataHelper.TableData>)o.@Table);
            if (a_6 != null) {
            for (int ia_6 = 0; ia_6 < ((global::System.Collections.ICollection)a_6).Count; ia_6++) {
            this.Write5_TableData(@"Table", @"", ((global::Calvetix.BELRARO.DataHelper.TableData)a_6[ia_6]), false, false);
            }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Nothing is registered here; all writing goes through the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
