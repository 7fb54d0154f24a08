/*
 * Turns an XML document whose root element is SysconMethod into a MethodData object holding a list
 * of TimeProgramData steps. Read155_SysconMethod is the entry point. It checks the root element
 * and hands off to Read154_MethodData, which reads the Version attribute and the scalar child
 * elements. For each TimeProgramData element it calls Read153_TimeProgramData, which reads a
 * step's Time, Command and Comment. All three methods share the base reader's current position,
 * and each returns with the reader just past the element it consumed, so the caller's loop can
 * continue from there.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData {
	public partial class XmlSerializationReaderMethodData : global::System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// Each of these fields holds an element, attribute or type name, or a namespace, that the
		/// reader's names are compared against. The comparisons use reference equality, so a field
		/// only matches when it holds the very same string instance that the reader returns, as
		/// happens with names atomized through the reader's XmlNameTable.
		/// </summary>
		string id160_Item;
		string id170_Item;
		string id117_Item;
		string id149_Item;
		string id155_Item;
		string id22_Command;
		string id179_RecorderRange;
		string id80_Oven_Command_Off;
		string id41_UVD_Command_Lamp;
		string id106_Subcon_Command_ValveA_Position;
		string id113_Item;
		string id159_Item;
		string id49_Item;
		string id169_FLD_DetA_Command_Sensitivity;
		string id114_Item;
		string id105_Item;
		string id8_StopTime;
		string id162_FLD_DetA_Command_Mark;
		string id44_UVD_Command_Response;
		string id73_OvenD_Command_LinearTemp;
		string id128_FLD_Command_Gain;
		string id181_SolenoidValve;
		string id25_UVD_Command;
		string id122_FLD_Command_AnalogOutput2Range;
		string id52_UVD_DetB_Command_PolarityType;
		string id72_OvenB_Command_LinearTemp;
		string id37_UVD_DetA_Command_Waste;
		string id24_CommandBase;
		string id30_Item;
		string id184_Rvr;
		string id133_Item;
		string id136_FLD_DetA_Command_Response;
		string id156_Item;
		string id130_FLD_DetA_Command_Gain;
		string id19_ReccoveryPumpState;
		string id134_FLD_Command_Response;
		string id174_Sensitivity;
		string id96_Pump_Command_SolenoidValve;
		string id126_Item;
		string id45_UVD_DetB_Command_Response;
		string id61_Syscon_Command_Purge;
		string id86_OvenC_Command_Temperature;
		string id51_UVD_DetA_Command_PolarityType;
		string id107_Item;
		string id109_Subcon_Command_ValveB_Position;
		string id26_UVD_Command_Zero;
		string id145_Item;
		string id1_SysconMethod;
		string id21_Time;
		string id94_OvenB_Command_ValveL_Position;
		string id33_UVD_DetB_Command_Wavelength2;
		string id177_Temperature;
		string id141_Item;
		string id64_Syscon_Command_Event;
		string id5_Type;
		string id71_OvenA_Command_LinearTemp;
		string id157_Item;
		string id165_FLD_DetB_Command_Zero;
		string id148_Item;
		string id163_FLD_DetB_Command_Mark;
		string id76_OvenD_Command_ValveR_Position;
		string id75_Oven_Command_ValveR_Position;
		string id151_Item;
		string id85_Oven_Command_Temperature;
		string id66_Autosampler_Command_Inject;
		string id15_WarmUpFlow;
		string id186_Purge;
		string id147_Item;
		string id3_MethodData;
		string id43_UVD_DetA_Command_Lamp;
		string id142_Item;
		string id120_FLD_DetB_Command_RF_Plot;
		string id164_FLD_Command_Zero;
		string id6_Model;
		string id129_FLD_DetB_Command_Gain;
		string id176_Response;
		string id50_UVD_Command_PolarityType;
		string id58_UVD_DetA_Command_SPD_Plot;
		string id62_Syscon_Command_Start;
		string id188_Lamp;
		string id187_Polarity;
		string id69_Oven_Command;
		string id102_Item;
		string id17_WarmUpFlowC;
		string id16_WarmUpFlowB;
		string id4_Version;
		string id78_OvenA_Command_ValveR_Position;
		string id18_WarmUpFlowD;
		string id83_OvenC_Command_Off;
		string id63_Syscon_Command_Power;
		string id95_Pump_Command;
		string id171_Item;
		string id138_FLD_DetB_Command_Lamp;
		string id92_OvenD_Command_ValveL_Position;
		string id123_Item;
		string id185_LinearTemperature;
		string id27_UVD_DetA_Command_Zero;
		string id135_FLD_DetB_Command_Response;
		string id35_UVD_Command_Waste;
		string id36_UVD_DetB_Command_Waste;
		string id166_FLD_DetA_Command_Zero;
		string id40_UVD_DetB_Command_Mark;
		string id125_FLD_Command_AnalogOutput1Range;
		string id65_Autosampler_Command;
		string id132_Item;
		string id54_UVD_DetA_Command_Wavelength1;
		string id101_Subcon_Command;
		string id9_TimeProgram;
		string id161_FLD_Command_Mark;
		string id11_Power;
		string id88_OvenA_Command_Temperature;
		string id55_UVD_DetB_Command_Wavelength1;
		string id131_Item;
		string id127_Item;
		string id137_FLD_Command_Lamp;
		string id91_OvenA_Command_ValveL_Position;
		string id183_Rvl;
		string id172_Item;
		string id111_Item;
		string id87_OvenD_Command_Temperature;
		string id2_Item;
		string id38_UVD_Command_Mark;
		string id140_Item;
		string id124_Item;
		string id31_Item;
		string id158_Item;
		string id152_Item;
		string id146_Item;
		string id168_FLD_DetB_Command_Sensitivity;
		string id118_FLD_Command;
		string id167_FLD_Command_Sensitivity;
		string id7_ConfigurationXml;
		string id14_WarmUpWaitTime;
		string id153_Item;
		string id84_OvenB_Command_Off;
		string id182_DegassingUnitState;
		string id121_FLD_DetA_Command_RF_Plot;
		string id104_Item;
		string id23_Comment;
		string id144_Item;
		string id67_Autosampler_Command_Spurge;
		string id108_Item;
		string id90_Oven_Command_ValveL_Position;
		string id48_Item;
		string id100_Pump_Command_SolenoidValveD;
		string id97_Pump_Command_SolenoidValveA;
		string id98_Pump_Command_SolenoidValveC;
		string id99_Pump_Command_SolenoidValveB;
		string id139_FLD_DetA_Command_Lamp;
		string id60_Syscon_Command_Stop;
		string id110_Item;
		string id180_Valve;
		string id173_Wavelength;
		string id56_UVD_Command_SPD_Plot;
		string id29_UVD_Command_CellTemperature;
		string id12_Event;
		string id103_Item;
		string id82_OvenD_Command_Off;
		string id112_Subcon_Command_ValveD_Position;
		string id154_Item;
		string id93_OvenC_Command_ValveL_Position;
		string id42_UVD_DetB_Command_Lamp;
		string id115_Subcon_Command_ValveC_Position;
		string id178_Gain;
		string id10_TimeProgramData;
		string id70_Oven_Command_LinearTemp;
		string id20_OvenTurnOnAfterPurge;
		string id77_OvenC_Command_ValveR_Position;
		string id143_Item;
		string id74_OvenC_Command_LinearTemp;
		string id150_Item;
		string id81_OvenA_Command_Off;
		string id32_UVD_Command_Wavelength2;
		string id53_UVD_Command_Wavelength1;
		string id34_UVD_DetA_Command_Wavelength2;
		string id79_OvenB_Command_ValveR_Position;
		string id116_Item;
		string id57_UVD_DetB_Command_SPD_Plot;
		string id47_Item;
		string id39_UVD_DetA_Command_Mark;
		string id175_XeLamp;
		string id46_UVD_DetA_Command_Response;
		string id89_OvenB_Command_Temperature;
		string id189_Waste;
		string id59_Syscon_Command;
		string id28_UVD_DetB_Command_Zero;
		string id13_ExecuteAutoPurge;
		string id119_FLD_Command_RF_Plot;
		string id68_Autosampler_Command_Rinse;

		/// <summary>
		/// Returns the deserialized MethodData as an object, or null when no element is found at
		/// the current position after skipping leading non-content nodes.
		/// </summary>
		public object Read155_SysconMethod() {
			object __o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
				// Only a root named SysconMethod in the id2_Item namespace is accepted, and any
				// other element name throws. The element name is checked here, while the type name
				// MethodData is checked separately inside Read154_MethodData.
				if (((object)Reader.LocalName == (object)id1_SysconMethod) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					__o = Read154_MethodData(true, true);
				}
				else
					throw CreateUnknownNodeException();
			}
			else
				UnknownNode(null, ":SysconMethod");
			return (object)__o;
		}
		
		/// <summary>
		/// Reads one MethodData element starting with the reader on its start tag. Child elements
		/// may come in any order, and members whose elements are absent keep whatever the
		/// MethodData constructor gave them.
		/// </summary>
		private global::Calvetix.BELRARO.CBM20A.SystemController.MethodData Read154_MethodData(bool isNullable, bool checkType) {
			// GetXsiType reads any xsi:type attribute on the element and yields null when there is
			// none.
			global::System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			// ReadNull returns true for xsi:nil="true" and consumes the element.
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				// The xsi:type check runs before the null return, so a nil element declaring
				// another type still throws. Only the exact name MethodData in the id2_Item
				// namespace passes, so any other type name is rejected.
				if ((object)xsiType.Name != (object)id3_MethodData || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.SystemController.MethodData o;
			o = new global::Calvetix.BELRARO.CBM20A.SystemController.MethodData();
			// Creating the list up front means a document with no TimeProgram element still yields
			// an empty list rather than null, unless the constructor already supplied one.
			if (o.TimeProgram == null) o.TimeProgram = new global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
			global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_9 = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
			// One flag per member, in the order the members are tested below. Once a scalar has
			// been read, a repeat of its element fails its test and falls through to UnknownNode,
			// so the first value wins. Slot 5 belongs to TimeProgram and is never set, so repeated
			// TimeProgram elements all append to the same list.
			bool[] paramsRead = new bool[16];
			while (Reader.MoveToNextAttribute()) {
				if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					// XmlConvert.ToInt32 throws FormatException on text such as "1.0" or "abc";
					// "3" gives Version 3.
					o.Version = global::System.Xml.XmlConvert.ToInt32(Reader.Value);
					paramsRead[0] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o, ":Version");
			}
			// MoveToElement returns the reader from the last attribute to the element itself,
			// which IsEmptyElement and ReadStartElement need.
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				// For an empty element such as <SysconMethod Version="2"/>, Skip moves past it and
				// the object returns with only Version set.
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations8 = 0;
			// ReaderCount is captured so that CheckReaderCount can detect a loop that stops
			// advancing the reader.
			int readerCount8 = ReaderCount;
			// The loop stops at the closing tag of this element, or at end of input (None) if the
			// document is truncated.
			while (Reader.NodeType != global::System.Xml.XmlNodeType.EndElement && Reader.NodeType != global::System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
					if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_Type) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// ReadElementString takes the element's text and moves past it.
						// Read1_EnumComponentID turns that text into the Type value.
						o.Type = Read1_EnumComponentID(Reader.ReadElementString());
						paramsRead[1] = true;
					}
					else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Model) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.Model = Read2_EnumSysconType(Reader.ReadElementString());
						paramsRead[2] = true;
					}
					else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_ConfigurationXml) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// ConfigurationXml is taken as plain text. ReadElementString throws if the
						// element holds child elements, so any XML inside must be escaped or in a
						// CDATA section.
						o.ConfigurationXml = Reader.ReadElementString();
						paramsRead[3] = true;
					}
					else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_StopTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.StopTime = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[4] = true;
					}
					else if (((object)Reader.LocalName == (object)id9_TimeProgram) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// A TimeProgram element marked xsi:nil is consumed by ReadNull and leaves
						// the list as it was.
						if (!ReadNull()) {
							if (o.TimeProgram == null) o.TimeProgram = new global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>();
							global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_9_0 = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
							if (Reader.IsEmptyElement) {
								// An empty <TimeProgram/> adds no steps.
								Reader.Skip();
							}
							else {
								Reader.ReadStartElement();
								Reader.MoveToContent();
								int whileIterations9 = 0;
								int readerCount9 = ReaderCount;
								while (Reader.NodeType != global::System.Xml.XmlNodeType.EndElement && Reader.NodeType != global::System.Xml.XmlNodeType.None) {
									if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
										if (((object)Reader.LocalName == (object)id10_TimeProgramData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
											if ((object)(a_9_0) == null) Reader.Skip();
											else a_9_0.Add(Read153_TimeProgramData(true, true));
										}
										else {
											// Children of TimeProgram other than TimeProgramData
											// are reported and passed over without ending the
											// list.
											UnknownNode(null, ":TimeProgramData");
										}
									}
									else {
										UnknownNode(null, ":TimeProgramData");
									}
									Reader.MoveToContent();
									CheckReaderCount(ref whileIterations9, ref readerCount9);
								}
								// Consumes the closing TimeProgram tag, leaving the reader on the
								// next sibling for the outer loop.
								ReadEndElement();
							}
						}
					}
					else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id11_Power) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; text such as
						// "True" or "yes" throws.
						o.Power = global::System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[6] = true;
					}
					else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id12_Event) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.Event = global::System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
						paramsRead[7] = true;
					}
					else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id13_ExecuteAutoPurge) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.ExecuteAutoPurge = global::System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[8] = true;
					}
					else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id14_WarmUpWaitTime) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.WarmUpWaitTime = global::System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
						paramsRead[9] = true;
					}
					else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id15_WarmUpFlow) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.WarmUpFlow = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[10] = true;
					}
					else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id16_WarmUpFlowB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.WarmUpFlowB = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[11] = true;
					}
					else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id17_WarmUpFlowC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.WarmUpFlowC = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[12] = true;
					}
					else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id18_WarmUpFlowD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.WarmUpFlowD = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[13] = true;
					}
					else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id19_ReccoveryPumpState) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.ReccoveryPumpState = global::System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[14] = true;
					}
					else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id20_OvenTurnOnAfterPurge) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						o.OvenTurnOnAfterPurge = global::System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
						paramsRead[15] = true;
					}
					else {
						// Reached for unexpected element names and for the second and later copies
						// of an already-read scalar.
						UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :StopTime, :TimeProgram, :Power, :Event, :ExecuteAutoPurge, :WarmUpWaitTime, :WarmUpFlow, :WarmUpFlowB, :WarmUpFlowC, :WarmUpFlowD, :ReccoveryPumpState, :OvenTurnOnAfterPurge");
					}
				}
				else {
					// Text or other non-element content between children is reported here.
					UnknownNode((object)o, ":Type, :Model, :ConfigurationXml, :StopTime, :TimeProgram, :Power, :Event, :ExecuteAutoPurge, :WarmUpWaitTime, :WarmUpFlow, :WarmUpFlowB, :WarmUpFlowC, :WarmUpFlowD, :ReccoveryPumpState, :OvenTurnOnAfterPurge");
				}
				Reader.MoveToContent();
				CheckReaderCount(ref whileIterations8, ref readerCount8);
			}
			// Consumes the closing SysconMethod tag so the caller resumes after this element.
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Reads one step of the time program, with the same nil, type-check and empty-element
		/// handling as Read154_MethodData. The type name checked here is TimeProgramData.
		/// </summary>
		private global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData Read153_TimeProgramData(bool isNullable, bool checkType) {
			global::System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
			bool isNull = false;
			if (isNullable) isNull = ReadNull();
			if (checkType && !(xsiType == null)) {
				if ((object)xsiType.Name != (object)id10_TimeProgramData || (object)xsiType.Namespace != (object)id2_Item)
					throw CreateUnknownTypeException(xsiType);
			}
			if (isNull) return null;
			global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o;
			o = new global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData();
			// Three flags, for Time, Command and Comment in that order, so each child element is
			// taken at most once.
			bool[] paramsRead = new bool[3];
			while (Reader.MoveToNextAttribute()) {
				// A step carries no attributes, so every attribute other than a namespace
				// declaration is reported.
				if (!IsXmlnsAttribute(Reader.Name)) UnknownNode((object)o);
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				// An empty <TimeProgramData/> yields a step with default Time and no Command or
				// Comment.
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			int whileIterations10 = 0;
			int readerCount10 = ReaderCount;
			while (Reader.NodeType != global::System.Xml.XmlNodeType.EndElement && Reader.NodeType != global::System.Xml.XmlNodeType.None) {
				if (Reader.NodeType == global::System.Xml.XmlNodeType.Element) {
					if (!paramsRead[0] && ((object)Reader.LocalName == (object)id21_Time) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// Time is parsed the same way as StopTime, so "0.5" gives 0.5.
						o.Time = global::System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
						paramsRead[0] = true;
					}
					else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id22_Command) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// Command is read with isNullable false, so this call does not look for
						// xsi:nil. Passing checkType true lets Read152_CommandBase see the
						// element's xsi:type.
						o.Command = Read152_CommandBase(false, true);
						paramsRead[1] = true;
					}
					else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id23_Comment) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
						// An empty <Comment/> gives an empty string rather than null.
						o.Comment = Reader.ReadElementString();
						paramsRead[2] = true;
					}
					else {
						UnknownNode((object)o, ":Time, :Command, :Comment");
					}
				}
				else {
					UnknownNode((object)o, ":Time, :Command, :Comment");
				}
				Reader.MoveToContent();
				// Each pass must move the reader forward; UnknownNode and the Read calls above all
				// consume the node they handle.
				CheckReaderCount(ref whileIterations10, ref readerCount10);
			}
			// Closes the TimeProgramData element so the loop in Read154_MethodData can read the
			// next sibling.
			ReadEndElement();
			return o;
		}
	}
}
