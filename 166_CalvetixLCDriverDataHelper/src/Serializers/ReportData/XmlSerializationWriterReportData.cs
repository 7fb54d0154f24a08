/*
 * Writes a ReportData object graph as XML through the base XmlSerializationWriter primitives.
 * Write8_ReportType is the entry point: it starts the document and writes a root element named
 * ReportType, or a nil tag for null. From there the calls descend by containment: a report writes
 * its sections, parameters and tables, a table writes its rows, a row writes its parameters, and a
 * section writes its own nested sections, parameters and tables. Each writer accepts only its
 * exact type unless needType allows an xsi:type. Element order in the output is the statement
 * order inside each method.
 */
namespace Calvetix.LCDriver.DataHelper.Serializers.ReportData {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    
    
    public class XmlSerializationWriterReportData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// The argument must be a ReportData or null; any other object fails the cast on the last
        /// line. A null argument still yields a document, holding a single nil ReportType element.
        /// </summary>
        public void Write8_ReportType(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ReportType", @"");
                return;
            }
            TopLevelElement();
            // The element name is ReportType, not ReportData. needType is false, so a subclass of
            // ReportData passed here throws from the type check in Write7_ReportData.
            Write7_ReportData(@"ReportType", @"", ((global::Calvetix.LCDriver.DataHelper.ReportData)o), true, false);
        }
        
        /// <summary>
        /// Writes one report as the schemaVersion attribute, then Name, ID, every Section, every
        /// Parameter, every Table, ModuleDisplayName and ModuleType. Reordering these statements
        /// reorders the elements in the XML.
        /// </summary>
        void Write7_ReportData(string n, string ns, global::Calvetix.LCDriver.DataHelper.ReportData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType only the exact ReportData type passes. The only call in this file
            // with needType true comes from Write6_SectionData, after that method has already
            // checked the runtime type.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ReportData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ReportData", @"");
            // The attribute is written straight after the start element because XML attributes
            // must come before any child content.
            WriteAttribute(@"schemaVersion", @"", ((global::System.String)o.@SchemaVersion));
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            {
                // A null Section list writes nothing. Items are passed with isNullable false, so a
                // null entry inside the list is skipped rather than written as a nil element.
                global::System.Collections.Generic.List<SectionData> a = (global::System.Collections.Generic.List<SectionData>)((global::System.Collections.Generic.List<SectionData>)o.@Section);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write6_SectionData(@"Section", @"", ((global::Calvetix.LCDriver.DataHelper.SectionData)a[ia]), false, false);
                    }
                }
            }
            {
                // Parameters follow all sections, whatever order the caller filled the lists in;
                // null lists and null entries are skipped as above.
                global::System.Collections.Generic.List<ParameterData> a = (global::System.Collections.Generic.List<ParameterData>)((global::System.Collections.Generic.List<ParameterData>)o.@Parameter);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.LCDriver.DataHelper.ParameterData)a[ia]), false, false);
                    }
                }
            }
            {
                // Tables come after parameters; same null handling as the two lists before.
                global::System.Collections.Generic.List<TableData> a = (global::System.Collections.Generic.List<TableData>)((global::System.Collections.Generic.List<TableData>)o.@Table);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write5_TableData(@"Table", @"", ((global::Calvetix.LCDriver.DataHelper.TableData)a[ia]), false, false);
                    }
                }
            }
            WriteElementString(@"ModuleDisplayName", @"", ((global::System.String)o.@ModuleDisplayName));
            WriteElementString(@"ModuleType", @"", ((global::System.String)o.@ModuleType));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a table as Name, ID and then its rows. A null or empty Row list gives a Table
        /// element with no Row children.
        /// </summary>
        void Write5_TableData(string n, string ns, global::Calvetix.LCDriver.DataHelper.TableData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact TableData type is accepted here; a subclass throws
            // CreateUnknownTypeException.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.TableData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TableData", @"");
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            {
                global::System.Collections.Generic.List<RowData> a = (global::System.Collections.Generic.List<RowData>)((global::System.Collections.Generic.List<RowData>)o.@Row);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write4_RowData(@"Row", @"", ((global::Calvetix.LCDriver.DataHelper.RowData)a[ia]), false, false);
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a row as RowIndex and then the row's parameters, each through
        /// Write3_ParameterData.
        /// </summary>
        void Write4_RowData(string n, string ns, global::Calvetix.LCDriver.DataHelper.RowData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.RowData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RowData", @"");
            // RowIndex is an int, so it is always present. XmlConvert renders it
            // culture-independently, for example 12 becomes "12".
            WriteElementStringRaw(@"RowIndex", @"", System.Xml.XmlConvert.ToString(((global::System.Int32)o.@RowIndex)));
            {
                global::System.Collections.Generic.List<ParameterData> a = (global::System.Collections.Generic.List<ParameterData>)((global::System.Collections.Generic.List<ParameterData>)o.@Parameter);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.LCDriver.DataHelper.ParameterData)a[ia]), false, false);
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer: four string elements, Name, ID, Unit and Value, in that order, with nothing
        /// nested. Reports, sections and rows all call it for their parameters.
        /// </summary>
        void Write3_ParameterData(string n, string ns, global::Calvetix.LCDriver.DataHelper.ParameterData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ParameterData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ParameterData", @"");
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            WriteElementString(@"Unit", @"", ((global::System.String)o.@Unit));
            WriteElementString(@"Value", @"", ((global::System.String)o.@Value));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Sections nest: each entry of a section's Section list comes back into this method, so
        /// the recursion is as deep as the section graph.
        /// </summary>
        void Write6_SectionData(string n, string ns, global::Calvetix.LCDriver.DataHelper.SectionData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, the runtime type chooses the path. Exact SectionData falls
            // through to the element writing below. ReportData goes to Write7_ReportData with
            // needType true, so it keeps the same element name and gains an xsi:type of
            // ReportData. Any other subtype throws.
            System.Type t = o.GetType();
            if (!needType) {
                t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.DataHelper.SectionData)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.DataHelper.ReportData)) {
                    Write7_ReportData(n, ns, (global::Calvetix.LCDriver.DataHelper.ReportData)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SectionData", @"");
            WriteElementString(@"Name", @"", ((global::System.String)o.@Name));
            WriteElementString(@"ID", @"", ((global::System.String)o.@ID));
            {
                global::System.Collections.Generic.List<SectionData> a = (global::System.Collections.Generic.List<SectionData>)((global::System.Collections.Generic.List<SectionData>)o.@Section);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write6_SectionData(@"Section", @"", ((global::Calvetix.LCDriver.DataHelper.SectionData)a[ia]), false, false);
                    }
                }
            }
            {
                global::System.Collections.Generic.List<ParameterData> a = (global::System.Collections.Generic.List<ParameterData>)((global::System.Collections.Generic.List<ParameterData>)o.@Parameter);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write3_ParameterData(@"Parameter", @"", ((global::Calvetix.LCDriver.DataHelper.ParameterData)a[ia]), false, false);
                    }
                }
            }
            {
                global::System.Collections.Generic.List<TableData> a = (global::System.Collections.Generic.List<TableData>)((global::System.Collections.Generic.List<TableData>)o.@Table);
                if (a != null) {
                    for (int ia = 0; ia < ((ICollection)a).Count; ia++) {
                        Write5_TableData(@"Table", @"", ((global::Calvetix.LCDriver.DataHelper.TableData)a[ia]), false, false);
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Overrides the base class hook with an empty body, so no callback-based writers are
        /// registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
