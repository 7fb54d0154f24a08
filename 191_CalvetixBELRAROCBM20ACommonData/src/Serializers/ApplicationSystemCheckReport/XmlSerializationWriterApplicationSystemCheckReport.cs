/*
 * Writes an ApplicationSystemCheckReport object graph as XML through the XmlSerializationWriter
 * base. The public entry point starts the document and hands the root to a private writer for the
 * report. That writer emits the SystemInfo, CheckSummary and CBMResult children in that order,
 * each through its own method. Every element method shares one pattern: a null check, a check that
 * the runtime type exactly matches the expected class, a start tag, string child elements, and an
 * end tag.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ApplicationSystemCheckReport {
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///   Represents a writer that can write a sequence of objects of the ApplicationSystemCheckReport namespace.
    /// </summary>
    public class XmlSerializationWriterApplicationSystemCheckReport : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Takes the root as object. A null root produces a nil ApplicationSystemCheckReport
        /// element instead of an exception. A non-null root must be castable to
        /// ApplicationSystemCheckReport, or the cast throws.
        /// </summary>
        public void Write6_ApplicationSystemCheckReport(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("ApplicationSystemCheckReport", "");
                return;
            }
            this.TopLevelElement();
            this.Write5_ApplicationSystemCheckReport("ApplicationSystemCheckReport", "", ((global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport)(o)), true, false);
        }
        
        /// <summary>
        /// Writes the report element and its three children. Each child call passes isNullable
        /// false, so a null child is skipped entirely and no nil element is written for it.
        /// </summary>
        private void Write5_ApplicationSystemCheckReport(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When no xsi:type is requested, only the exact class is accepted. A subclass instance
            // makes CreateUnknownTypeException throw, and nothing further is written for that
            // element.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckReport)) ) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ApplicationSystemCheckReport", "");
            }
            // The child element order is fixed by the order of these three calls.
            this.Write2_SystemInfo("SystemInfo", "", ((global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo)(o.@SystemInfo)), false, false);
            this.Write3_ApplicationSystemCheckSummary("CheckSummary", "", ((global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary)(o.@CheckSummary)), false, false);
            this.Write4_CBMResult("CBMResult", "", ((global::Calvetix.BELRARO.CBM20A.CommonData.CBMResult)(o.@CBMResult)), false, false);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes CBMResult as a single XML child holding the string from o.XML as element text.
        /// </summary>
        private void Write4_CBMResult(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CBMResult o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CBMResult)) ) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("CBMResult", "");
            }
            this.WriteElementString("XML", "", ((string)(o.@XML)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the summary's DateChecked and Result strings as child elements, in that order.
        /// </summary>
        private void Write3_ApplicationSystemCheckSummary(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.ApplicationSystemCheckSummary)) ) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("ApplicationSystemCheckSummary", "");
            }
            this.WriteElementString("DateChecked", "", ((string)(o.@DateChecked)));
            this.WriteElementString("Result", "", ((string)(o.@Result)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes seven string properties of SystemInfo as child elements. Element names match the
        /// property names exactly, including ApplicatiobVersion.
        /// </summary>
        private void Write2_SystemInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.CommonData.SystemInfo)) ) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("SystemInfo", "");
            }
            this.WriteElementString("ComputerName", "", ((string)(o.@ComputerName)));
            this.WriteElementString("InstrumentName", "", ((string)(o.@InstrumentName)));
            this.WriteElementString("Performer", "", ((string)(o.@Performer)));
            this.WriteElementString("ApplicationName", "", ((string)(o.@ApplicationName)));
            this.WriteElementString("ApplicatiobVersion", "", ((string)(o.@ApplicatiobVersion)));
            this.WriteElementString("DriverName", "", ((string)(o.@DriverName)));
            this.WriteElementString("DriverVersion", "", ((string)(o.@DriverVersion)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Required override of the base class's abstract member; this writer registers no
        /// callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
