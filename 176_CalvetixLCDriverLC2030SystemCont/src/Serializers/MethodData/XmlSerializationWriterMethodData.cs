/*
 * Serializes a method-data object to XML on top of XmlSerializationWriter. The public entry point
 * writes the document start and then either a nil root element or the root element. For the root
 * element it hands the object to the MethodData writer. That writer emits a Version attribute,
 * then scalar child elements in a fixed order, then an optional TimeProgram list. Each list entry
 * goes through the TimeProgramData writer, which passes its Command to Write206_CommandBase. All
 * methods share the output writer inherited from the base class, and the private writers expect
 * the caller to have started the document.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using Calvetix.LCDriver.LC2030.SystemController.Constants;
using Calvetix.LCDriver.LC2030.SystemController;
using Calvetix.LCDriver.CommonData.Constants;
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {

        /// <summary>
        /// The argument is cast directly to MethodData, so a non-null object of an unrelated type
        /// throws InvalidCastException right after the document start is written.
        /// </summary>
        public void Write209_CombinedSysconMethod(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"CombinedSysconMethod", @"");
                return;
            }
            // Marks the next element as the document's top-level element before the root is
            // written.
            TopLevelElement();
            Write208_MethodData(@"CombinedSysconMethod", @"", ((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o), true, false);
        }

        /// <summary>
        /// isNullable chooses between writing a nil element and writing nothing for null; needType
        /// allows derived types and adds an xsi:type attribute.
        /// </summary>
        void Write208_MethodData(string n, string ns, global::Calvetix.LCDriver.LC2030.SystemController.MethodData o, bool isNullable, bool needType) {
            if (o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, only the exact MethodData type passes; a subclass instance
            // throws instead of being written without type information.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.SystemController.MethodData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).Version));
            // Enum values are turned into text by the numbered helpers and written escaped; if a
            // string value is null, WriteElementString writes no element at all.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).Type));
            WriteElementString(@"Model", @"", Write2_EnumIntegratedLCModel(((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).Model));
            WriteElementString(@"ConfigurationXml", @"", ((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).ConfigurationXml);
            // XmlConvert gives culture-independent text, for example true becomes "true" and a
            // double 2.5 becomes "2.5". That text needs no escaping, so the raw writer is used.
            WriteElementStringRaw(@"ExecuteAutopurge", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).ExecuteAutopurge));
            WriteElementStringRaw(@"PowerOffAfterShutDown", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).PowerOffAfterShutDown));
            WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).Event));
            WriteElementStringRaw(@"WarmUpWaitTime", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).WarmUpWaitTime));
            WriteElementStringRaw(@"WarmUpFlow", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).WarmUpFlow));
            WriteElementStringRaw(@"PumpTurnOnAfterAutopurge", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).PumpTurnOnAfterAutopurge));
            WriteElementStringRaw(@"OvenTurnOnAfterAutopurge", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).OvenTurnOnAfterAutopurge));
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).DataAcquisition));
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).UseAcquisitionStopTime));
            WriteElementStringRaw(@"AcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).AcquisitionStopTime));
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).SamplingRateSelectMode));
            WriteElementStringRaw(@"SamplingPeriod", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).SamplingPeriod));
            // A null list omits TimeProgram entirely, while an empty list still writes an empty
            // TimeProgram element.
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = ((global::Calvetix.LCDriver.LC2030.SystemController.MethodData)o).TimeProgram;
            if (timeProgram != null) {
                
                WriteStartElement(@"TimeProgram", @"", null, false);
                for (int i = 0; i < ((System.Collections.ICollection)timeProgram).Count; i++) {
                    // Entries are written as nullable, so a null entry becomes a nil
                    // TimeProgramData element and the positions of later entries are kept.
                    Write207_TimeProgramData(@"TimeProgramData", @"", timeProgram[i], true, false);
                }
                WriteEndElement();
            }
            // Closes the MethodData element that was opened together with the object.
            WriteEndElement(o);
        }

        void Write207_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            // Casting to object compares the reference itself, so no user-defined equality
            // operator is involved.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Time));
            // Command is not nullable here, so a null Command writes no Command element.
            Write206_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Command, false, false);
            WriteElementString(@"Comment", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Comment);
            WriteEndElement(o);
        }
    }
}
