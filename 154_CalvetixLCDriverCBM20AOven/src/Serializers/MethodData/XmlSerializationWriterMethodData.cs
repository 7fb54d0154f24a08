/*
 * Serializes an oven MethodData object into an XML document whose root is an OvenMethod element.
 * Write209_OvenMethod is the entry point: it starts the document, then either writes a nil root or
 * hands the object to Write208_MethodData. That writer emits Version as an attribute and each
 * setting as a child element in a fixed order. It then wraps the time program list in a
 * TimeProgram element and writes each entry through Write207_TimeProgramData. Both per-type
 * writers reject derived types unless xsi:type output is requested, and they write a nil tag for
 * null only when the element is nullable.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    /// <summary>
    /// XmlSerializerWriter拡張クラス
    /// </summary>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// 指定したオブジェクトを OvenMethod 要素としてシリアル化します。
        /// </summary>
        /// <param name="o">シリアル化するオブジェクト。</param>
        public void Write209_OvenMethod(object o) {
            // The document start must come before any element, so it is written even when the
            // object is null.
            WriteStartDocument();
            if (o == null) {
                // A null root still produces an OvenMethod element marked xsi:nil, so the output
                // is never an empty document.
                WriteNullTagLiteral("OvenMethod", "");
                return;
            }
            TopLevelElement();
            // Passing isNullable true with needType false means only an exact MethodData instance
            // is accepted here.
            Write208_MethodData("OvenMethod", "", ((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o), true, false);
        }

        private void Write208_MethodData(string n, string ns, global::Calvetix.LCDriver.CBM20A.Oven.MethodData o, bool isNullable, bool needType) {
            if (o == null) {
                // When isNullable is false, a null object writes nothing, so the element is simply
                // omitted.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without type output, any subclass of MethodData throws here instead of being written
            // as a plain MethodData.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Oven.MethodData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("MethodData", "");
            // Version is the only attribute. XmlConvert gives culture-invariant text, so 1.5 is
            // written as "1.5" on any locale.
            WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).Version));
            WriteElementString("Type", "", Write1_EnumComponentID(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).Type));
            WriteElementString("Model", "", Write2_EnumOvenType(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).Model));
            // WriteElementString escapes its value, so ConfigurationXml is stored as escaped text
            // rather than as nested elements.
            WriteElementString("ConfigurationXml", "", ((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).ConfigurationXml);
            // Raw writing skips escaping; the value here is XmlConvert's plain boolean or number
            // text, for example "true" or "-5".
            WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).UseTemperatureControl));
            // The value is cast to double before conversion, so it is formatted as a double; 40
            // becomes "40" and 40.5 becomes "40.5".
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).Temperature));
            WriteElementStringRaw("MaximumTemperatureLimit", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).MaximumTemperatureLimit));
            WriteElementStringRaw("ValveL_Position", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).ValveL_Position));
            WriteElementStringRaw("ValveR_Position", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).ValveR_Position));
            WriteElementStringRaw("WaitOven", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).WaitOven));
            WriteElementStringRaw("HeatCompensationMode", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).HeatCompensationMode));
            WriteElementStringRaw("HeatCompensationFlow", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).HeatCompensationFlow));
            System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = ((global::Calvetix.LCDriver.CBM20A.Oven.MethodData)o).TimeProgram;
            // A null list omits TimeProgram entirely, while an empty list still writes an empty
            // TimeProgram element.
            if (timeProgram != null) {
                WriteStartElement("TimeProgram", "", null, false);
                for (int i = 0; i < ((System.Collections.ICollection)timeProgram).Count; i++) {
                    // Entries are nullable, so a null list item becomes a nil TimeProgramData
                    // element and the item count is preserved.
                    Write207_TimeProgramData("TimeProgramData", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)timeProgram[i]), true, false);
                }
                WriteEndElement();
            }
            // This closes the MethodData element opened above; the earlier WriteEndElement only
            // closes the TimeProgram wrapper.
            WriteEndElement(o);
        }

        /// <summary>
        /// TimeProgramデータ
        /// </summary>
        /// <param name="n">[in] n</param>
        /// <param name="ns">[in] ns</param>
        /// <param name="o">[in] TimeProgramData</param>
        /// <param name="isNullable">[in] isNullable</param>
        /// <param name="needType">[in] needType</param>
        private void Write207_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            // The object cast makes this a plain reference check for null.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType) WriteXsiType("TimeProgramData", "");
            WriteElementStringRaw("Time", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Time));
            // Command is passed with isNullable false, so a null Command leaves out the Command
            // element instead of writing a nil tag.
            Write206_CommandBase("Command", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Command, false, false);
            WriteElementString("Comment", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Comment);
            WriteEndElement((object)o);
        }
    }
}
