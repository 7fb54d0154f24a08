/*
 * Writes a MethodDataB object as an XML document whose root element is SubconBMethod. Write209
 * starts the document, and Write208 writes the fields. Version becomes an attribute, and the other
 * fields become child elements. TimeProgram is written as a wrapper element that holds one
 * TimeProgramData element per list entry, each written by Write207. The enum and Command helpers
 * are called here, and the strings they return become element text.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodDataB {

	public partial class XmlSerializationWriterMethodDataB : System.Xml.Serialization.XmlSerializationWriter {
		public void Write209_SubconBMethod(object o) {
			WriteStartDocument();
			// A null root still produces a document: an empty SubconBMethod element marked as nil.
			if ((object)o == null) {
				WriteNullTagLiteral(@"SubconBMethod", @"");
				return;
			}
			TopLevelElement();
			Write208_MethodDataB(@"SubconBMethod", @"", ((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o), true, false);
		}

		void Write208_MethodDataB(string n, string ns, global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false, a subclass instance throws instead of being written without an
			// xsi:type.
			if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"MethodDataB", @"");
			// XmlConvert gives culture-invariant text, so the attribute does not depend on the
			// current locale.
			WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@Version));
			WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@Type));
			WriteElementString(@"Model", @"", Write2_EnumSubControllerType(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@Model));
			WriteElementString(@"ConfigurationXml", @"", ((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@ConfigurationXml);
			// The Raw variant writes the converted text as it is, without escaping.
			WriteElementStringRaw(@"ValveA_Position", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@ValveA_Position));
			WriteElementStringRaw(@"ValveB_Position", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@ValveB_Position));
			WriteElementStringRaw(@"ValveC_Position", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@ValveC_Position));
			WriteElementStringRaw(@"ValveD_Position", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@ValveD_Position));
			{
				global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = ((global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB)o).@TimeProgram;
				// A null list omits TimeProgram entirely, while an empty list writes an empty
				// TimeProgram element.
				if (timeProgram != null) {
					WriteStartElement(@"TimeProgram", @"", null, false);
					for (int i = 0; i < ((global::System.Collections.ICollection)timeProgram).Count; i++) {
						// Because isNullable is true, a null entry is written as a nil
						// TimeProgramData element, which keeps the list positions intact.
						Write207_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)timeProgram[i]), true, false);
					}
					WriteEndElement();
				}
			}
			WriteEndElement(o);
		}

		void Write207_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"TimeProgramData", @"");
			// Time is cast to double first, so the double overload of XmlConvert formats it.
			WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).@Time));
			// With isNullable false, a null Command writes nothing rather than a nil element.
			Write206_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).@Command, false, false);
			WriteElementString(@"Comment", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).@Comment);
			WriteEndElement(o);
		}
	}
}
