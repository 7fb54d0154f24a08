/*
 * Turns a MethodData object into XML whose root element is SysconMethod. Write155_SysconMethod
 * starts the document and hands the object to Write154_MethodData. That method writes the Version
 * attribute and then the child elements one after another, so their order in the XML is the order
 * of the calls. Each entry of the TimeProgram list goes through Write153_TimeProgramData, which
 * hands its Command to Write152_CommandBase.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Calvetix.BELRARO.CBM20A.SystemController;

namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData
{
public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {
/// <summary>
/// Public entry point; the argument must be a MethodData or null, because the cast below throws for
/// any other type.
/// </summary>
public void Write155_SysconMethod(object o) {
WriteStartDocument();
// A null object still gives a document: a SysconMethod element marked nil, and nothing else.
if (o == null) {
WriteNullTagLiteral(@"SysconMethod", @"");
return;
}
TopLevelElement();
Write154_MethodData(@"SysconMethod", @"", ((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o), true, false);
}

/// <summary>
/// Writes one MethodData element named n; isNullable decides whether a null object leaves a nil
/// element or nothing at all.
/// </summary>
void Write154_MethodData(string n, string ns, global::Calvetix.BELRARO.CBM20A.SystemController.MethodData o, bool isNullable, bool needType) {
if ((object)o == null) {
if (isNullable) WriteNullTagLiteral(n, ns);
return;
}
System.Type t = o.GetType();
// Without an xsi:type attribute a reader could not tell a subclass apart, so any type other than
// exactly MethodData is rejected with an exception.
if (!needType) {
if ((object)t != typeof(global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)) throw CreateUnknownTypeException(o);
}
WriteStartElement(n, ns, o, false, null);

if (needType) WriteXsiType(@"MethodData", @"");

// XmlConvert gives culture-invariant text, so a value such as 1.5 is written with a dot whatever
// the thread culture is.
WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).Version));
// The two enum helpers return the text for the value, which WriteElementString then writes as an
// escaped string.
WriteElementString(@"Type", @"", Write1_EnumComponentID((global::Calvetix.BELRARO.CBM20A.LCBase.EnumComponentID)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).Type));
WriteElementString(@"Model", @"", Write2_EnumSysconType((global::Calvetix.BELRARO.CBM20A.LCBase.EnumSysconType)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).Model));
WriteElementString(@"ConfigurationXml", @"", ((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).ConfigurationXml);
WriteElementStringRaw(@"StopTime", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).StopTime));
{
// A null list leaves out the TimeProgram element completely, while an empty list still writes an
// empty TimeProgram element.
global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).TimeProgram;
if (a != null) {
WriteStartElement(@"TimeProgram", @"", null, false);
for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
// Entries are written with isNullable true, so a null entry keeps its place in the list as a nil
// TimeProgramData element.
Write153_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)a[ia]), true, false);
}
WriteEndElement();
}
}
WriteElementStringRaw(@"Power", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).Power));
WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).Event));
WriteElementStringRaw(@"ExecuteAutoPurge", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).ExecuteAutoPurge));
WriteElementStringRaw(@"WarmUpWaitTime", @"", System.Xml.XmlConvert.ToString((global::System.UInt32)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).WarmUpWaitTime));
WriteElementStringRaw(@"WarmUpFlow", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).WarmUpFlow));
WriteElementStringRaw(@"WarmUpFlowB", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).WarmUpFlowB));
WriteElementStringRaw(@"WarmUpFlowC", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).WarmUpFlowC));
WriteElementStringRaw(@"WarmUpFlowD", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).WarmUpFlowD));
WriteElementStringRaw(@"ReccoveryPumpState", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).ReccoveryPumpState));
WriteElementStringRaw(@"OvenTurnOnAfterPurge", @"", System.Xml.XmlConvert.ToString((global::System.Boolean)((global::Calvetix.BELRARO.CBM20A.SystemController.MethodData)o).OvenTurnOnAfterPurge));
// Closes the element opened for this object, after every child field has been written.
WriteEndElement(o);
}

/// <summary>
/// Writes one time-program entry: its Time, then its Command, then its Comment, in that order and
/// with the same null and exact-type rules as Write154_MethodData.
/// </summary>
void Write153_TimeProgramData(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType) {
if ((object)o == null) {
if (isNullable) WriteNullTagLiteral(n, ns);
return;
}
System.Type t = o.GetType();
if (!needType) {
if ((object)t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)) throw CreateUnknownTypeException(o);
}
WriteStartElement(n, ns, o, false, null);

if (needType) WriteXsiType(@"TimeProgramData", @"");

WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Time));
// Command is passed with isNullable false, so this method asks for no nil element when Command is
// null.
Write152_CommandBase(@"Command", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Command, false, false);
WriteElementString(@"Comment", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)o).Comment);
WriteEndElement(o);
}
}
}
