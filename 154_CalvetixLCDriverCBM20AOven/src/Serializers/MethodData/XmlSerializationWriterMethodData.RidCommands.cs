/*
 * Turns the detector time-program commands into XML elements, one writer per command class, all
 * working through the helpers inherited from XmlSerializationWriter. The base-class writers and
 * the general command writer read the object's runtime type and hand it to the writer for that
 * exact class, passing needType as true. The class-specific writers then open the element, add an
 * xsi:type attribute when told to, write any value child and close the element. A null object
 * becomes an xsi:nil element or nothing, depending on isNullable. A runtime type that no branch
 * names makes the writer throw instead of writing partial XML.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData
{
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// Writes one detector-A cell temperature command as element n in namespace ns, with a
		/// single Temperature child. Given a Temperature of 40.5 and needType true, it produces an
		/// element carrying xsi:type="RID_DetA_Command_CellTemperature" that holds
		/// &lt;Temperature&gt;40.5&lt;/Temperature&gt;.
		/// </summary>
		private void Write165_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature o, bool isNullable, bool needType)
		{
			// A null command writes nothing to the stream unless the caller allows null, in which
			// case an element marked xsi:nil is written so a reader can tell null apart from a
			// missing element.
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// When needType is false the caller has not checked the type, so only this exact class
			// is accepted. A further-derived subclass fails this equality test and raises the
			// unknown-type exception.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature))) { throw CreateUnknownTypeException(o); } }

			// Opens the element without a forced prefix and without extra namespace declarations.
			// The same object is passed to WriteEndElement below so the base writer can match the
			// close to this open.
			WriteStartElement(n, ns, o, false, null);
			// xsi:type must be written here, after the start tag and before any child, because
			// attributes cannot follow content. Dispatchers pass needType as true, so elements
			// reached through a base-class writer always name their concrete class.
			if (needType) WriteXsiType(@"RID_DetA_Command_CellTemperature", @"");
			// Temperature is read through a cast to RID_Command_CellTemperature, so the value
			// lives on that base class. XmlConvert gives culture-invariant text, such as 40.5 as
			// "40.5" and positive infinity as "INF". The raw write adds no escaping, which the
			// numeric text does not need.
			WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature));
			WriteEndElement(o);
		}

		/// <summary>
		/// The detector-B counterpart of the detector-A cell temperature writer. It has the same
		/// null handling, exact-type guard and Temperature child, and differs only in the accepted
		/// class and the xsi:type name.
		/// </summary>
		private void Write181_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_CellTemperature", @"");
			// This reads the same inherited Temperature property, so detector A and detector B
			// produce identical child markup, and only xsi:type tells them apart.
			WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature));
			WriteEndElement(o);
		}

		/// <summary>
		/// Entry point for values declared as the base cell temperature command. It picks the
		/// detector-specific writer by the object's runtime type.
		/// </summary>
		private void Write164_RID_Command_CellTemperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// The match is by exact type, so each type can hit at most one branch and their order
			// does not change the result. For example, a RID_DetB_Command_CellTemperature goes to
			// Write181_Item with needType true and gets an xsi:type. Any other runtime type
			// throws.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) { Write181_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) { Write165_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A recorder output range command with one RecorderRange child,
		/// following the same pattern as the cell temperature writers.
		/// </summary>
		private void Write167_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Only the exact detector-A class passes when the caller has not already settled the
			// type.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_RecorderOutputRange", @"");
			// RecorderRange comes from the base RID_Command_RecorderOutputRange and is written as
			// an invariant double. A range of 10 becomes <RecorderRange>10</RecorderRange>.
			WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange));
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B version of the recorder output range writer. It differs from the detector-A
		/// one only in the accepted class and the xsi:type value.
		/// </summary>
		private void Write182_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_RecorderOutputRange", @"");
			// It reads the same inherited RecorderRange, so its child element cannot be told apart
			// from the detector-A output.
			WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange));
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for values typed as the base recorder output range command. Detector-B is
		/// checked before detector-A, but since the tests compare exact types, that order has no
		/// effect.
		/// </summary>
		private void Write166_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// A match forwards with needType true so the concrete class is recorded. An unlisted
			// runtime type raises CreateUnknownTypeException.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) { Write182_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) { Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A balance command. The command carries no value, so the element holds
		/// at most the xsi:type attribute.
		/// </summary>
		private void Write169_RID_DetA_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Rejects any runtime type other than exactly RID_DetA_Command_Balance when the caller
			// did not vouch for it.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_Balance", @"");
			// Closing right after the optional xsi:type gives an empty element. A reader can then
			// tell the command apart only by the element name or xsi:type.
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B balance command writer. It produces an empty element that differs from
		/// detector-A only in xsi:type.
		/// </summary>
		private void Write183_RID_DetB_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_Balance", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Routes a value declared as the base balance command to the detector A or B writer by
		/// exact runtime type.
		/// </summary>
		private void Write168_RID_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Each forward sets needType so xsi:type is written, because the empty element would
			// otherwise not show which detector it targets.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) { Write183_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) { Write169_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A purge start command as an empty element. When needType is set, the
		/// element holds only the xsi:type attribute.
		/// </summary>
		private void Write171_RID_DetA_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// The exact-type check means a subclass of this command is not written silently as its
			// parent and raises the unknown-type exception.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_PurgeStart", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B purge start writer, identical in shape to the detector-A one apart from the
		/// class it accepts and the xsi:type it emits.
		/// </summary>
		private void Write184_RID_DetB_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_PurgeStart", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the base purge start command. It tries detector B, then detector A, and
		/// throws for anything else.
		/// </summary>
		private void Write170_RID_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) { Write184_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) { Write171_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A purge end command as an empty element, with xsi:type added when
		/// requested.
		/// </summary>
		private void Write173_RID_DetA_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_PurgeEnd", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B purge end writer, following the same null, guard, start, type and end
		/// sequence as the other value-less commands.
		/// </summary>
		private void Write185_RID_DetB_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_PurgeEnd", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the base purge end command, forwarding by exact runtime type with
		/// needType set to true.
		/// </summary>
		private void Write172_RID_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) { Write185_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) { Write173_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A zero command as an empty element.
		/// </summary>
		private void Write175_RID_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_Zero", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B zero command writer, matching the detector-A one except for its class and
		/// xsi:type name.
		/// </summary>
		private void Write186_RID_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_Zero", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the base zero command. It sends detector-B and detector-A instances to
		/// their writers and throws on any other runtime type.
		/// </summary>
		private void Write174_RID_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) { Write186_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) { Write175_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// Writes a detector-A mark command as an empty element, with xsi:type when needType is
		/// true.
		/// </summary>
		private void Write177_RID_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetA_Command_Mark", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Detector-B mark command writer, built the same way as the other value-less detector-B
		/// writers.
		/// </summary>
		private void Write187_RID_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark))) { throw CreateUnknownTypeException(o); } }

			WriteStartElement(n, ns, o, false, null);
			if (needType) WriteXsiType(@"RID_DetB_Command_Mark", @"");
			WriteEndElement(o);
		}

		/// <summary>
		/// Dispatcher for the base mark command, choosing the detector writer by exact runtime
		/// type.
		/// </summary>
		private void Write176_RID_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) { Write187_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) { Write177_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}

		/// <summary>
		/// General writer for any value declared as RID_Command. It covers every command family:
		/// mark, zero, purge end, purge start, balance, recorder output range, cell temperature,
		/// threshold level, polarity type and response. Each family has a base, a detector-B and a
		/// detector-A variant.
		/// </summary>
		private void Write188_RID_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Each branch compares the runtime type for equality and calls the most specific
			// writer directly, rather than going through the family dispatcher. For example, a
			// RID_DetA_Command_Zero goes straight to Write175_RID_DetA_Command_Zero with needType
			// true. A family base type such as RID_Command_Zero goes to its own family writer. A
			// type missing from this chain throws, so every new command class needs its own branch
			// here.
			if (!needType) { System.Type t = o.GetType(); if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command))) { if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) { Write176_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) { Write187_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) { Write177_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) { Write174_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) { Write186_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) { Write175_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) { Write172_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) { Write185_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) { Write173_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) { Write170_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) { Write184_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) { Write171_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) { Write168_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) { Write183_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) { Write169_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) { Write166_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) { Write182_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) { Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) { Write164_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) { Write181_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) { Write165_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) { Write162_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) { Write180_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) { Write163_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) { Write160_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) { Write179_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) { Write161_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) { Write158_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) { Write178_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true); return; } if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) { Write159_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true); return; } throw CreateUnknownTypeException(o); } }
		}
	}
}
