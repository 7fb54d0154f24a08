/*
 * Writes time-program command objects as XML elements, as one part of a partial
 * XmlSerializationWriter class. Each base-type writer takes an element name, a namespace, the
 * object, a nullable flag and a needType flag. When needType is false, it compares the object's
 * exact runtime type with a fixed list of subclasses and hands the object to that subclass's
 * writer with needType set to true. Each leaf writer opens the element, adds an xsi:type attribute
 * only when needType is true, writes one child value read through the base type, and closes the
 * element. A runtime type that matches no listed case raises the exception built by
 * CreateUnknownTypeException.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using static Calvetix.LCDriver.CommonData.TimeProgramData;


#region 自動生成された XmlSerializer の実装
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
		/// <summary>
		/// Routes a RID_Command to the writer for its concrete type: the Mark, Zero, PurgeEnd,
		/// PurgeStart, Balance, RecorderOutputRange, CellTemperature, ThresholdLevel, PolarityType
		/// and Response variants, each in plain, DetA and DetB form. Each branch passes needType
		/// true, so the chosen writer stamps the element with its xsi:type name, and the XML then
		/// records which subclass was stored.
		/// </summary>
		private void Write191_RID_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command o, bool isNullable, bool needType) {
			// The cast to object makes this a reference comparison, so any == operator overloaded
			// on the command type is bypassed. A null command produces a null-tag element only
			// when isNullable is true; otherwise it writes nothing.
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Dispatch happens only when needType is false. When a caller passes true, the whole
			// block is skipped and the method writes nothing for the object.
			if (!needType) {
				System.Type t = o.GetType();
				// Each test uses exact Type equality, not assignability, so the order of the
				// branches does not change which writer runs. A subclass of one of the listed
				// types matches no branch and reaches the final throw. An object whose type is
				// exactly RID_Command hits the empty statement and leaves the method without any
				// element being written.
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark))
					{
					// Every branch returns at once after delegating, so only one writer runs and
					// the chain never falls through to the throw.
					Write179_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark))
					{
					Write190_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark))
					{
					Write180_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero))
					{
					Write177_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero))
					{
					Write189_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero))
					{
					Write178_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd))
					{
					Write175_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd))
					{
					Write188_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd))
					{
					Write176_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart))
					{
					Write173_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart))
					{
					Write187_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart))
					{
					Write174_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance))
					{
					Write171_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance))
					{
					Write186_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance))
					{
					Write172_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange))
					{
					// Some target writers carry the generic _Item suffix instead of the type name,
					// but they keep the same contract: name, namespace, object, isNullable, and
					// needType true.
					Write169_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange))
					{
					Write185_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange))
					{
					Write170_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature))
					{
					Write167_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature))
					{
					Write184_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature))
					{
					Write168_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel))
					{
					Write165_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel))
					{
					Write183_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel))
					{
					Write166_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType))
					{
					Write163_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType))
					{
					Write182_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType))
					{
					Write164_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response))
					{
					Write161_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response))
					{
					Write181_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response))
					{
					// This is the last known subclass. Adding a new RID_Command subclass needs a
					// new branch here, or serializing it throws the unknown-type exception.
					Write162_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Dispatches a ValveA position command to either its SubconB or its SubconA writer. It
		/// follows the same null, needType and exact-type rules as the RID_Command dispatcher, so a
		/// bare Subcon_Command_ValveA_Position yields no element.
		/// </summary>
		private void Write192_Subcon_Command_ValveA_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				// An exact base-type match goes to the empty branch and returns without output.
				// Only the two listed subclasses are written.
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position))
					{
					// Example: a SubconB_Command_ValveA_Position passed with needType false fails
					// the base test, matches here, and goes to Write204_Item with needType true.
					// That writer emits the element n with xsi:type
					// SubconB_Command_ValveA_Position and a Valve child.
					Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position))
					{
					Write193_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA ValveA command as one element with a single Valve child. It is reached
		/// from the ValveA dispatcher with needType true, but it can also be called with false, in
		/// which case the guard below demands the exact type.
		/// </summary>
		private void Write193_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false, only an object of exactly this class is accepted. A derived
			// object is rejected, because writing it here would leave out its xsi:type and the
			// reader would rebuild the wrong class.
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
			// The object goes into WriteStartElement and again into WriteEndElement, so these two
			// calls must stay paired around the child writes.
			WriteStartElement(n, ns, o, false, null);
			// The xsi:type attribute is added right after the start tag, before any child content,
			// because attributes must come before child elements.
			if (needType) WriteXsiType("SubconA_Command_ValveA_Position", "");
			// Valve is read through the Subcon_Command_ValveA_Position cast, so the SubconA and
			// SubconB writers share one member. XmlConvert turns the value into its XML text form,
			// which the Raw call then writes without further escaping.
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
			// Closes the element opened above for the same object. Every path that gets past the
			// null check and the type guard reaches this call.
			WriteEndElement(o);
		}
		/// <summary>
		/// Dispatches a ValveB position command to its SubconB or SubconA writer, by exact type. An
		/// exact base-type object, or a call with needType true, produces no element, and any other
		/// runtime type throws.
		/// </summary>
		private void Write194_Subcon_Command_ValveB_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position))
					{
					Write205_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position))
					{
					Write195_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA ValveB command as one element whose only child is Valve, read through
		/// the ValveB base type. The type guard, the xsi:type step and the start and end pairing
		/// work as in the ValveA writer.
		/// </summary>
		private void Write195_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconA_Command_ValveB_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// Dispatches a ValveC position command by exact runtime type to Write206_Item for SubconB
		/// or Write197_Item for SubconA. A bare base-type object writes nothing.
		/// </summary>
		private void Write196_Subcon_Command_ValveC_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position))
					{
					Write206_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position))
					{
					Write197_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA ValveC command as one element with a Valve child, converted by
		/// XmlConvert and written raw. With needType false, it rejects any type other than exactly
		/// SubconA_Command_ValveC_Position.
		/// </summary>
		private void Write197_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconA_Command_ValveC_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// Dispatches a ValveD position command by exact runtime type to Write207_Item for SubconB
		/// or Write199_Item for SubconA. Like the other valve dispatchers, it writes nothing for a
		/// null, non-nullable object.
		/// </summary>
		private void Write198_Subcon_Command_ValveD_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position))
					{
					Write207_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
					return;
					}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position))
					{
					Write199_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA ValveD command as one element with a Valve child, read through the
		/// ValveD base type so that the SubconB writer can read the same member.
		/// </summary>
		private void Write199_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconA_Command_ValveD_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// Only a SubconA subclass is listed for the solenoid valve command, so a SubconB variant,
		/// if one exists, would reach the unknown-type throw here instead of being written.
		/// </summary>
		private void Write200_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position))
					{
					Write201_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA solenoid valve command as one element with a SolenoidValve child.
		/// </summary>
		private void Write201_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconA_Command_SolenoidValve_Position", "");
			// Unlike the valve writers, this uses WriteElementString rather than the Raw form,
			// because SolenoidValve is passed as a string without XmlConvert, and the non-raw call
			// escapes markup characters in the text.
			WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve);
			WriteEndElement(o);
		}
		/// <summary>
		/// Dispatches a degassing unit mode command. As with the solenoid command, SubconA is the
		/// only subclass it recognizes, and any other derived type throws.
		/// </summary>
		private void Write202_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode))
					;
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode))
					{
					Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
					return;
					}
				else
					throw CreateUnknownTypeException(o);
			}
		}
		/// <summary>
		/// Writes a SubconA degassing unit mode command. The element holds a single
		/// DegassingUnitState child, not Valve, so the child name differs from the one used in the
		/// valve writers.
		/// </summary>
		private void Write203_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconA_Command_DegassingUnitMode", "");
			// DegassingUnitState is read through the Subcon_Command_DegassingUnitMode base type
			// and converted by XmlConvert before being written raw.
			WriteElementStringRaw("DegassingUnitState", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState));
			WriteEndElement(o);
		}
		/// <summary>
		/// SubconB counterpart of Write193_Item. The only difference is the accepted exact type and
		/// the xsi:type name. The Valve member is read through the same ValveA base cast.
		/// </summary>
		private void Write204_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconB_Command_ValveA_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// SubconB ValveB writer. It is reached from Write194 with needType true, so in that path
		/// the xsi:type attribute is always present and the type guard is skipped.
		/// </summary>
		private void Write205_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconB_Command_ValveB_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// SubconB ValveC writer. With needType false it throws for any object that is not exactly
		/// SubconB_Command_ValveC_Position, including further subclasses.
		/// </summary>
		private void Write206_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconB_Command_ValveC_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
			WriteEndElement(o);
		}
		/// <summary>
		/// SubconB ValveD writer, the last writer in this part of the class. It emits the element,
		/// an optional xsi:type, one raw Valve child, and then the matching end element.
		/// </summary>
		private void Write207_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
			if ((object) o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType && (object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("SubconB_Command_ValveD_Position", "");
			WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
			WriteEndElement(o);
		}
	}
}
#endregion
