/*
 * Writes time-program command objects for the oven, autosampler, system controller and UV detector
 * as XML elements, with one writer method per command type. The writers for the base types
 * (Oven_Command, Autosampler_Command, Syscon_Command, UVD_Command_SPD_Plot,
 * UVD_Command_Wavelength1) check the exact runtime type when needType is false. For a listed
 * subtype they hand off to that subtype's writer with needType set to true, so the element is
 * tagged with xsi:type. Every method handles null first, then opens the element, optionally adds
 * xsi:type, writes any value children and closes the element. The methods share no state of their
 * own and write only through the inherited XmlSerializationWriter output.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData
{
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Writes an Oven_Command or one of its subtypes under element name n in namespace ns. The
		/// subtypes are the LinearTemp, ValveR_Position, Off, Temperature and ValveL_Position
		/// variants for the plain oven and for OvenA through OvenD. Types are matched with ==, not
		/// by assignability, so a further subclass of a listed type is not caught by its parent's
		/// branch and reaches the throw. Because each test is exact, the order of the branches does
		/// not affect the result.
		/// </summary>
		void Write107_Oven_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command o, bool isNullable, bool needType)
		{
			// A null command produces either a nil element (when isNullable) or no output at all,
			// so callers that must always emit a tag have to pass isNullable as true.
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// The runtime type is only checked when the caller has not already asked for xsi:type.
			// A caller passing needType true skips this block entirely and gets a plain
			// Oven_Command element with a type attribute, whatever o really is.
			if (!needType) {
				System.Type t = o.GetType();
				// An exact Oven_Command falls through the empty branch to the generic element
				// writing below.
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
					// needType is forced to true so the subtype writer emits xsi:type. Without it,
					// a reader expecting Oven_Command could not tell which subtype to rebuild. The
					// return stops the base element from being written a second time.
					Write92_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
					Write104_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
					Write102_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
					Write98_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
					Write93_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
					Write89_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
					Write101_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
					Write96_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
					Write91_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
					Write90_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
					Write86_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
					Write106_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
					Write99_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
					Write94_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
					Write87_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
					Write84_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
					Write105_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
					Write97_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
					Write88_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
					Write85_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
					Write82_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
					Write103_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
					Write100_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
					Write95_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
					Write83_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// Passing o both here and to WriteEndElement lets the base writer track the object
			// while its element is open, so every start call must be matched by an end call with
			// the same object.
			WriteStartElement(n, ns, o, false, null);
			// The base Oven_Command has no members written here, so its element is empty apart
			// from the optional xsi:type attribute, e.g. <n xsi:type="Oven_Command" />.
			if (needType) WriteXsiType("Oven_Command", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes an Autosampler_Command_Rinse as an empty element. No subtypes are accepted: any
		/// other runtime type throws when needType is false.
		/// </summary>
		void Write108_Autosampler_Command_Rinse(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// When this method is reached through Write111, needType is true and this check is
			// skipped, since the caller has already matched the exact type.
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// Rinse carries no fields in the output, so only the start and end tags (plus xsi:type
			// when requested) are written.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Autosampler_Command_Rinse", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes an Autosampler_Command_Spurge as an empty element. As with Rinse, only the exact
		/// type is accepted when needType is false.
		/// </summary>
		void Write109_Autosampler_Command_Spurge(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Autosampler_Command_Spurge", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes an Autosampler_Command_Inject as an empty element. It follows the same null,
		/// exact-type and xsi:type rules as the other autosampler writers.
		/// </summary>
		void Write110_Autosampler_Command_Inject(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Autosampler_Command_Inject", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes an Autosampler_Command, forwarding the Inject, Spurge and Rinse subtypes to their
		/// own writers. An unlisted runtime type makes CreateUnknownTypeException throw, and
		/// nothing is written for it.
		/// </summary>
		void Write111_Autosampler_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// This dispatch only runs when needType is false. With needType true, the base element
			// is written directly even if o is a subtype.
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
					// The isNullable flag is passed on unchanged, but o is already known to be
					// non-null here, so it has no effect in the callee.
					Write110_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
					Write109_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
					Write108_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// This is reached either for an exact Autosampler_Command or when the caller asked for
			// xsi:type. Both paths write an element with no child content.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Autosampler_Command", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command_Event with a single Event child element holding the command's
		/// value.
		/// </summary>
		void Write112_Syscon_Command_Event(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// The start tag must come before the xsi:type attribute and the child, because
			// attributes can only be added while the start tag is still open.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command_Event", "");
			// XmlConvert.ToString gives the invariant XML form of the value, independent of the
			// current culture. The raw write puts that text out without escaping. The child uses
			// the empty namespace, not ns, so it stays unqualified even when the parent is
			// namespaced.
			WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(o.Event));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command_Power with a single Power child element, following the same
		/// pattern as the Event writer.
		/// </summary>
		void Write113_Syscon_Command_Power(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command_Power", "");
			// The value goes through XmlConvert so the text is culture-independent. Like Event,
			// the child is placed in the empty namespace.
			WriteElementStringRaw("Power", "", System.Xml.XmlConvert.ToString(o.Power));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command_Start as an empty element. Any runtime type other than exactly
		/// Syscon_Command_Start throws when needType is false.
		/// </summary>
		void Write114_Syscon_Command_Start(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command_Start", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command_Purge with a single Purge child element carrying its value.
		/// </summary>
		void Write115_Syscon_Command_Purge(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command_Purge", "");
			// The child is written between the start tag and WriteEndElement, so it nests inside
			// this command's element.
			WriteElementStringRaw("Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command_Stop as an empty element, with only the exact type accepted when
		/// needType is false.
		/// </summary>
		void Write116_Syscon_Command_Stop(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command_Stop", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a Syscon_Command, forwarding the Stop, Purge, Start, Power and Event subtypes to
		/// their writers with needType true. The base type itself has no child content.
		/// </summary>
		void Write117_Syscon_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				// An exact Syscon_Command falls through to the element writing below; unlisted
				// derived types reach the throw.
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
					Write116_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
					Write115_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
					Write114_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
					Write113_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
					Write112_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// This path produces an element with no children. A subtype reaching here because
			// needType was true would lose its own fields, e.g. Power.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("Syscon_Command", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetA_Command_SPD_Plot as an empty element, accepting only that exact type
		/// when needType is false.
		/// </summary>
		void Write119_UVD_DetA_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetA_Command_SPD_Plot", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetB_Command_SPD_Plot as an empty element, following the same rules as the
		/// DetA variant.
		/// </summary>
		void Write135_UVD_DetB_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetB_Command_SPD_Plot", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_Command_SPD_Plot, forwarding the DetB and DetA subtypes to their writers so
		/// that the xsi:type attribute records which detector the command is for.
		/// </summary>
		void Write118_UVD_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				// The exact base type falls through. Both detector variants are matched by exact
				// type, and anything else throws.
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
					Write135_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
					Write119_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
			// The SPD_Plot base has no fields in the output, so only the tags and optional
			// xsi:type are written.
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_Command_SPD_Plot", "");
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetB_Command_Wavelength1 with a Wavelength child element.
		/// </summary>
		void Write121_UVD_DetB_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetB_Command_Wavelength1", "");
			// Wavelength is read through the UVD_Command_Wavelength1 type and converted to double
			// before formatting. For example, a value of 254.5 is written as
			// <Wavelength>254.5</Wavelength>, and positive infinity would appear as INF.
			WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((double)((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength)));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetA_Command_Wavelength1 with a Wavelength child, matching the DetB
		/// writer's output apart from the xsi:type name.
		/// </summary>
		void Write136_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetA_Command_Wavelength1", "");
			// As in the DetB writer, the value is read via the UVD_Command_Wavelength1 type, so
			// both detector variants produce the same element layout.
			WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((double)((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength)));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_Command_Wavelength1, forwarding the DetA and DetB subtypes so their
		/// elements carry an xsi:type naming the detector. The base type itself is written with
		/// just its Wavelength child.
		/// </summary>
		void Write120_UVD_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
					Write136_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
					Write121_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_Command_Wavelength1", "");
			// XmlConvert formats the double culture-independently, so a wavelength of 254 becomes
			// "254" and not, for instance, "254,0" under a comma-decimal locale.
			WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((double)((double)o.Wavelength)));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetB_Command_PolarityType with a single Polarity child element.
		/// </summary>
		void Write123_UVD_DetB_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetB_Command_PolarityType", "");
			// Polarity is read through the UVD_Command_PolarityType type and formatted with
			// XmlConvert, then written unescaped into an unqualified child element.
			WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes a UVD_DetA_Command_PolarityType with a single Polarity child element, under the
		/// same null and exact-type rules as the DetB variant.
		/// </summary>
		void Write126_UVD_DetA_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType)
		{
			if (o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type t = o.GetType();
				if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
				}
				else
					throw CreateUnknownTypeException(o);
			}
			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType("UVD_DetA_Command_PolarityType", "");
			// This produces the same Polarity element as the DetB writer; the two outputs differ
			// only in the xsi:type name written when needType is true.
			WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
			WriteEndElement(o);
		}
	}
}
