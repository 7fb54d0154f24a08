/*
 * Serializes the detector command objects of a time program to XML, with one writer per concrete
 * command class, using the element, xsi:type and nil helpers of XmlSerializationWriter. Each
 * command kind comes as a trio: a base-type writer that checks the runtime class and forwards DetA
 * and DetB instances to their own writers with needType set to true, and two leaf writers that
 * emit the element. A leaf writer writes a null as an xsi:nil element only when isNullable is
 * true. Unless needType is set, it rejects any class other than its exact one. It then opens the
 * element, adds xsi:type when asked, writes at most one child value and closes the element. Lamp,
 * Response, Polarity, Waste, Temperature and RecorderRange are formatted with XmlConvert, while
 * the SPD_Plot, Zero and Mark commands produce elements with no child content.
 */
using System;
using System.Xml.Serialization;
  using System.Xml;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.CommonMethod;
using Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
	/// <summary>
	/// XmlSerializationWriterMethodData 
	/// </summary>
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Write123_UVD_DetA_Command_Lamp 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_Lamp</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write123_UVD_DetA_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType)
		{
			// A null command with isNullable false produces no output at all, so the caller's XML
			// simply lacks this element.
			if ((object)o == null)
			{
				// WriteNullTagLiteral emits an empty element named n in namespace ns that carries
				// xsi:nil="true".
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false the caller expects exactly this class, so any further subclass
			// raises the unknown-type exception instead of being written under this layout. The
			// base-type dispatcher calls in with needType true, which skips this check.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp))) { throw CreateUnknownTypeException(o); }
			
			// The same object o is handed to WriteStartElement and WriteEndElement, so the two
			// calls must stay paired or the element nesting of the whole document goes wrong.
			WriteStartElement(n, ns, o, false, null);
			// When forwarded from the base writer the element is tagged
			// xsi:type="UVD_DetA_Command_Lamp", which tells it apart from the DetB variant that
			// has the same element name and child layout.
			if (needType) WriteXsiType(@"UVD_DetA_Command_Lamp", @"");
			// Lamp is read through a cast to UVD_Command_Lamp. XmlConvert formats it without
			// regard to culture, and WriteElementStringRaw writes that text unescaped inside a
			// Lamp child in the empty namespace.
			WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write142_UVD_DetB_Command_Lamp 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_Lamp</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write142_UVD_DetB_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType)
		{
			// Mirrors the DetA lamp writer: only the exact-type check and the xsi:type name
			// differ, so any change to the Lamp layout must be made in both places.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Only an exact UVD_DetB_Command_Lamp passes when needType is false; the base
			// dispatcher always passes true and bypasses this test.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			// The xsi:type value here is the only thing in the output that marks this lamp command
			// as the DetB variant.
			if (needType) WriteXsiType(@"UVD_DetB_Command_Lamp", @"");
			WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write122_UVD_Command_Lamp 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_Lamp</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write122_UVD_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType)
		{
			// Null is handled before any type test, so a null reference produces the same nil
			// element or nothing, whichever variant the caller had in mind.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Type-based dispatch happens only when needType is false. Each forwarded call then
			// passes needType true to the leaf writer.
			if (!needType) {
			// GetType returns the runtime class. For example, a UVD_DetB_Command_Lamp held in a
			// UVD_Command_Lamp variable yields typeof(UVD_DetB_Command_Lamp) and takes the first
			// branch below.
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)))
			{
				// Forwarding with needType true makes the leaf writer skip its own exact-type
				// check and write xsi:type. The element keeps the caller's name n, and the
				// attribute records the variant. Because the tests use exact equality, checking
				// DetB before DetA makes no difference.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) { Write142_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) { Write123_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true); return; }
				// Any other subclass of UVD_Command_Lamp ends here with the unknown-type
				// exception. A new variant needs its own leaf writer and a matching branch above.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write125_UVD_DetA_Command_Response 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_Response</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write125_UVD_DetA_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType)
		{
			// Same null rule as the lamp writers: a nil element when isNullable is true, and
			// otherwise nothing is written.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Rejects subclasses of UVD_DetA_Command_Response unless needType is true, which is
			// what the base dispatcher passes.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response))) { throw CreateUnknownTypeException(o); }
			
			// Start and end both receive o. Any child writes added later must go between these two
			// calls.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_Response", @"");
			// Response is read through a cast to UVD_Command_Response, formatted by XmlConvert and
			// written raw, without escaping, as a Response child element.
			WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write143_UVD_DetB_Command_Response 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_Response</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write143_UVD_DetB_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType)
		{
			// DetB twin of the DetA response writer; keep the two element layouts identical when
			// editing either one.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// With needType false only an exact UVD_DetB_Command_Response is accepted; anything
			// derived from it throws.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			// The xsi:type attribute is written only on the forwarded path, where needType is
			// true.
			if (needType) WriteXsiType(@"UVD_DetB_Command_Response", @"");
			// Writes the same Response child element as the DetA writer, so the two variants
			// differ only in their xsi:type.
			WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write124_UVD_Command_Response 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_Response</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write124_UVD_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType)
		{
			// A null response is settled here before the runtime type is looked at.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Dispatch applies only on the needType false path; each branch forwards with needType
			// true.
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)))
			{
				// A DetB instance goes to the DetB writer with isNullable passed through
				// unchanged. The return stops the method from reaching the exception below.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) { Write143_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) { Write125_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true); return; }
				// Reached only by a subclass of UVD_Command_Response that is neither DetA nor
				// DetB.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write127_UVD_DetA_Command_PolarityType 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_PolarityType</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write127_UVD_DetA_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType)
		{
			// Null polarity commands follow the same rule as the others in this file: nil when
			// isNullable is true, otherwise skipped.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// The exact-type guard stops a class derived from UVD_DetA_Command_PolarityType from
			// being written under this class's layout when no xsi:type will be emitted.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType))) { throw CreateUnknownTypeException(o); }
			
			// Opens the element named n. It stays open until WriteEndElement(o) after the Polarity
			// child.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_PolarityType", @"");
			// Polarity is read through a cast to UVD_Command_PolarityType and written raw as the
			// XmlConvert text of the value.
			WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write144_UVD_DetB_Command_PolarityType 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_PolarityType</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write144_UVD_DetB_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType)
		{
			// DetB polarity writer; the output differs from the DetA one only in the xsi:type
			// value.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Same exact-type rule as its DetA counterpart, applied to
			// UVD_DetB_Command_PolarityType.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_PolarityType", @"");
			// Produces a Polarity child with the same name and formatting as the DetA writer.
			WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write126_UVD_Command_PolarityType 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_PolarityType</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write126_UVD_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType)
		{
			// Null is checked first so that GetType below is never called on a null reference.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Only the needType false path inspects the runtime type and forwards the call.
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)))
			{
				// DetB and DetA instances are routed to their leaf writers with needType true, so
				// each element gets the xsi:type of its variant.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) { Write144_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) { Write127_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true); return; }
				// An unrecognised subclass of UVD_Command_PolarityType stops serialization with
				// the unknown-type exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write129_Item 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_CellTemperature</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write129_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType)
		{
			// Writes the DetA cell-temperature command. Its null handling matches the other leaf
			// writers.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Exact-type check on UVD_DetA_Command_CellTemperature, bypassed when the dispatcher
			// passes needType true.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_CellTemperature", @"");
			// Temperature is cast to System.Double, so XmlConvert's double overload formats it.
			// For example, 40 becomes <Temperature>40</Temperature>, 37.5 becomes 37.5, and
			// infinities and NaN become INF, -INF or NaN.
			WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write145_Item 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_CellTemperature</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write145_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType)
		{
			// DetB cell-temperature writer, laid out the same as the DetA one.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Rejects classes derived from UVD_DetB_Command_CellTemperature when needType is
			// false.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_CellTemperature", @"");
			// The same double conversion applies as in the DetA writer. A reading of 25 is written
			// as <Temperature>25</Temperature> in the empty namespace.
			WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write128_UVD_Command_CellTemperature 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_CellTemperature</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write128_UVD_Command_CellTemperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType)
		{
			// Dispatcher for cell-temperature commands. Null is handled first, as in every writer
			// in this file.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			// Branching starts only when the runtime class is not UVD_Command_CellTemperature
			// itself.
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)))
			{
				// Forwards to Write145_Item for DetB and to Write129_Item for DetA, with needType
				// true so each writes its xsi:type.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) { Write145_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) { Write129_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true); return; }
				// Any other runtime subclass ends in the unknown-type exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write131_UVD_DetA_Command_Waste 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_Waste</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write131_UVD_DetA_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType)
		{
			// DetA waste command writer; a null is written as nil only when isNullable allows it.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Without needType, only the exact class UVD_DetA_Command_Waste may be written here.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_Waste", @"");
			// Waste is read through a cast to UVD_Command_Waste and written as raw XmlConvert text
			// in a Waste child.
			WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write146_UVD_DetB_Command_Waste 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_Waste</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write146_UVD_DetB_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType)
		{
			// DetB waste writer. Its element layout must stay in step with the DetA waste writer.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Derived classes of UVD_DetB_Command_Waste throw here unless the call came with
			// needType true.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_Waste", @"");
			// Same Waste child as the DetA variant; only the xsi:type written above distinguishes
			// the two.
			WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write130_UVD_Command_Waste 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_Waste</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write130_UVD_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType)
		{
			// A null waste command is resolved before dispatch, so neither leaf writer is called
			// for it.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			// The remaining branches apply only when the runtime class differs from
			// UVD_Command_Waste.
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)))
			{
				// DetB and DetA waste commands are forwarded with needType true, making their leaf
				// writers emit xsi:type.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) { Write146_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) { Write131_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true); return; }
				// Unrecognised subclasses of UVD_Command_Waste raise the unknown-type exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write133_Item 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_RecorderOutputRange</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write133_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			// DetA recorder-range writer; null handling is the same as in every other leaf writer
			// here.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// When needType is false, only an exact UVD_DetA_Command_RecorderOutputRange is
			// accepted.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_RecorderOutputRange", @"");
			// RecorderRange is cast to System.Double before formatting, so a range of 0.5 is
			// written as <RecorderRange>0.5</RecorderRange>, with a period whatever the current
			// culture.
			WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write147_Item 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_RecorderOutputRange</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write147_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			// DetB recorder-range writer, matching the DetA layout apart from its type name.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Derived classes of UVD_DetB_Command_RecorderOutputRange throw unless needType is
			// true.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_RecorderOutputRange", @"");
			// Writes the same RecorderRange child as the DetA writer; for example, 2 becomes
			// <RecorderRange>2</RecorderRange>.
			WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
			WriteEndElement(o);
		}

		/// <summary>
		/// Write132_Item 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_RecorderOutputRange</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write132_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			// Dispatcher for recorder-range commands; null is handled first.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)))
			{
				// Write147_Item takes DetB and Write133_Item takes DetA, both called with needType
				// true.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) { Write147_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) { Write133_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true); return; }
				// Any other subclass of UVD_Command_RecorderOutputRange throws here.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write135_UVD_DetA_Command_SPD_Plot 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_SPD_Plot</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write135_UVD_DetA_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			// Writes the DetA SPD_Plot command, which has no value to serialize.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Even without any child content, the exact-type rule still applies when needType is
			// false.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot))) { throw CreateUnknownTypeException(o); }
			
			// With nothing between start and end, the result is an empty element named n, e.g. one
			// with only xsi:type="UVD_DetA_Command_SPD_Plot" when forwarded.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_SPD_Plot", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write148_UVD_DetB_Command_SPD_Plot 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_SPD_Plot</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write148_UVD_DetB_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			// DetB SPD_Plot writer. Its output is an empty element whose xsi:type is the only
			// thing that sets it apart from DetA.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Rejects subclasses of UVD_DetB_Command_SPD_Plot on the needType false path.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_SPD_Plot", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write134_UVD_Command_SPD_Plot 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_SPD_Plot</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write134_UVD_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			// Dispatcher for SPD_Plot commands; null handling comes before any type test.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)))
			{
				// DetB and DetA SPD_Plot instances are forwarded with needType true so that their
				// empty elements carry xsi:type.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) { Write148_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) { Write135_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true); return; }
				// Any other subclass of UVD_Command_SPD_Plot raises the unknown-type exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write137_UVD_DetA_Command_Zero 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_Zero</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write137_UVD_DetA_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType)
		{
			// DetA zero command writer. Like SPD_Plot, the element has no child content.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Exact-type check on UVD_DetA_Command_Zero when needType is false.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero))) { throw CreateUnknownTypeException(o); }
			
			// Start and end with nothing between them produce an empty element; only xsi:type is
			// added, and only when needType is true.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_Zero", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write149_UVD_DetB_Command_Zero 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_Zero</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write149_UVD_DetB_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType)
		{
			// DetB zero command writer, matching the DetA one apart from the type name.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Subclasses of UVD_DetB_Command_Zero throw unless needType is true.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_Zero", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write136_UVD_Command_Zero 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_Zero</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write136_UVD_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType)
		{
			// Dispatcher for zero commands; null is settled before the runtime type is read.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)))
			{
				// Routes DetB and DetA zero commands to their writers with needType true.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) { Write149_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) { Write137_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true); return; }
				// An unrecognised subclass of UVD_Command_Zero ends here with the exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}

		/// <summary>
		/// Write139_UVD_DetA_Command_Mark 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetA_Command_Mark</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write139_UVD_DetA_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType)
		{
			// DetA mark command writer; the element it writes has no children.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// When needType is false, only the exact class UVD_DetA_Command_Mark passes.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark))) { throw CreateUnknownTypeException(o); }
			
			// Writes an empty element named n, tagged with xsi:type only on the forwarded path.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetA_Command_Mark", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write150_UVD_DetB_Command_Mark 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_DetB_Command_Mark</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write150_UVD_DetB_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType)
		{
			// DetB mark command writer, the same as the DetA writer apart from the type it checks
			// and names.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Derived classes of UVD_DetB_Command_Mark throw on the needType false path.
			if (!needType && (((object)(o)).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark))) { throw CreateUnknownTypeException(o); }
			
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"UVD_DetB_Command_Mark", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Write138_UVD_Command_Mark 
		/// </summary>
		/// <param name="n">string</param>
		/// <param name="ns">string</param>
		/// <param name="o">UVD_Command_Mark</param>
		/// <param name="isNullable">bool</param>
		/// <param name="needType">bool</param>
		private void Write138_UVD_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType)
		{
			// Dispatcher for mark commands; null handling matches the other dispatchers.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
			System.Type t = ((object)(o)).GetType();
			if ((t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)))
			{
				// Forwards DetB and DetA mark commands with needType true, so each empty element
				// records its variant in xsi:type.
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) { Write150_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true); return; }
				if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) { Write139_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true); return; }
				// Any other subclass of UVD_Command_Mark stops serialization with the unknown-type
				// exception.
				throw CreateUnknownTypeException(o);
			}
			}
			
		}
	}
}
