/*
 * Serializes a subcontroller MethodData object to an XML document whose root element is
 * SubconMethod. Write209_SubconMethod opens the document and hands the object to
 * Write208_MethodData. That method writes Version as an attribute and the scalar settings as child
 * elements, then loops over the time program, calling Write207_TimeProgramData for each entry.
 * Each entry delegates its Command to Write206_CommandBase. Numbers go through XmlConvert, so the
 * output does not depend on the current culture.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using System;
    using System.Collections.Generic;

public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
    /// <summary>
    /// Public entry point: a null object yields a nil SubconMethod root element rather than an
    /// exception.
    /// </summary>
    public void Write209_SubconMethod(object o) {
        WriteStartDocument();
        if (o == null) {
            WriteNullTagLiteral(@"SubconMethod", @"");
            return;
        }
        TopLevelElement();
        Write208_MethodData(@"SubconMethod", @"", ((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o), true, false);
    }

    private void Write208_MethodData(string n, string ns, Calvetix.LCDriver.CBM20A.Subcontroller.MethodData o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // With needType false no xsi:type is written, so only an exact MethodData passes this
        // check; a derived type throws because a reader could not tell it apart.
        if (!needType && ((object)o).GetType() != typeof(Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"MethodData", @"");
        // Version is cast to int and written as an attribute, so a value of 20 gives Version="20".
        WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).Version));
        WriteElementString(@"Type", @"", Write1_EnumComponentID(((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).Type));
        WriteElementString(@"Model", @"", Write2_EnumSubControllerType(((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).Model));
        WriteElementString(@"ConfigurationXml", @"", ((System.String)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).ConfigurationXml));
        WriteElementString(@"SolenoidValve_Position", @"", ((System.String)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).SolenoidValve_Position));
        // Each valve position and DegassingUnitMode below is cast to int and written raw as a
        // number, so a value of 2 becomes <ValveA_Position>2</ValveA_Position>.
        WriteElementStringRaw(@"ValveA_Position", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).ValveA_Position));
        WriteElementStringRaw(@"ValveB_Position", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).ValveB_Position));
        WriteElementStringRaw(@"ValveC_Position", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).ValveC_Position));
        WriteElementStringRaw(@"ValveD_Position", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).ValveD_Position));
        WriteElementStringRaw(@"DegassingUnitMode", @"", System.Xml.XmlConvert.ToString((int)((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).DegassingUnitMode));
        System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> a794_TimeProgram = ((Calvetix.LCDriver.CBM20A.Subcontroller.MethodData)o).TimeProgram;
        // A null list writes no TimeProgram element at all, while an empty list writes an empty
        // TimeProgram wrapper.
        if (a794_TimeProgram != null) {
            WriteStartElement(@"TimeProgram", @"", null, false);
            for (int ia794_TimeProgram = 0; ia794_TimeProgram < ((System.Collections.ICollection)a794_TimeProgram).Count; ia794_TimeProgram++) {
                // isNullable is true here, so a null entry becomes a nil TimeProgramData element
                // instead of being dropped, which keeps the entry count intact.
                Write207_TimeProgramData(@"TimeProgramData", @"", ((Calvetix.LCDriver.CommonData.TimeProgramData)a794_TimeProgram[ia794_TimeProgram]), true, false);
            }
            WriteEndElement();
        }
        WriteEndElement(o);
    }

    private void Write207_TimeProgramData(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && ((object)o).GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"TimeProgramData", @"");
        // The double goes through XmlConvert, so 1.5 is always written as "1.5" whatever the
        // thread culture.
        WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData)o).Time));
        // isNullable is false, so a null Command produces no Command element.
        Write206_CommandBase(@"Command", @"", ((Calvetix.LCDriver.CommonData.TimeProgramData)o).Command, false, false);
        WriteElementString(@"Comment", @"", ((System.String)((Calvetix.LCDriver.CommonData.TimeProgramData)o).Comment));
        WriteEndElement(o);
    }
}
}
