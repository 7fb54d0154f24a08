/*
 * Serializes one time-program command to XML by finding its exact runtime type in a long if-else
 * chain and handing the object to the writer method made for that type. The method belongs to a
 * partial class built on XmlSerializationWriter, so the writers it calls and the nil-element and
 * unknown-type helpers all work on the output writer held by that base class. The chain tests
 * CommandBase plus 202 command types, and the writers it calls carry the numbers 10 to 211, each
 * used exactly once; this method itself is number 212. The chosen writer gets the caller's element
 * name, namespace and nullability unchanged, with needType set to true.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using static Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
		/// <summary>
		/// Writes a time-program command as the element n in namespace ns, choosing the writer from
		/// the command's exact runtime type.
		/// </summary>
		private void Write212_CommandBase(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
			// A null command writes a nil element only when the caller allows nulls. Otherwise
			// nothing is written, and the element is left out of the output.
			if ((object)o == null) {
				// WriteNullTagLiteral is the XmlSerializationWriter helper that writes an empty
				// element named n in namespace ns with xsi:nil set to true, so a reader sees an
				// explicit null rather than no element at all. For example, a null command with n
				// set to Command and isNullable true produces one self-closing Command element
				// carrying the nil attribute and no content.
				if (isNullable) WriteNullTagLiteral(n, ns);
				// This return must come before the dispatch. The type lookup below calls
				// o.GetType(), which would throw a NullReferenceException on a null command
				// whether or not a nil element was just written.
				return;
			}
			// The type dispatch runs only when the caller has not already asked for a type marker.
			// Every branch below passes needType as true, so the writer it calls does not dispatch
			// again.
			if (!needType) {
				// The branches compare types with ==, not "is", so a derived class matches only
				// its own branch and never a base-class branch. Every new command subclass needs
				// its own branch here; if it has none, it reaches the final else and the write
				// throws.
				System.Type t = o.GetType();
				// A plain CommandBase instance matches none of the subclass branches and takes
				// this empty branch, so it does not reach the unknown-type exception.
				if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)) {
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
					// The numbers in the writer names do not follow the order of the branches.
					// Because the matching is exact, the order of the branches does not change
					// which writer runs.
					Write211_Subcon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)o, isNullable, true);
					// Returning right after the writer ends the call for a matched type. Every
					// matched branch leaves the same way, so exactly one writer runs per call and
					// nothing after the chain runs for a known type.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
					// Writers named only with a number and "_Item" are paired with their command
					// type by the cast alone. When adding or moving a branch, match the cast type
					// and the writer together.
					Write205_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
					// Each cast in these branches cannot fail, because t has just been found equal
					// to the target type. An object of a class derived from that type has a
					// different t, so it never reaches this cast.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
					// SubconA_Command_DegassingUnitMode goes to Write206, one number above the
					// unprefixed form's Write205. The SolenoidValve pair below follows the same
					// pattern with Write203 and Write204.
					Write206_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
					// The DegassingUnitMode and SolenoidValve commands have only an unprefixed
					// form and an A form in this chain. A SubconB class with either name would
					// have no branch and would reach the final else.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
					// Each Write call passes n, ns and isNullable through unchanged, so the
					// element name and namespace the caller chose become the subclass's element
					// name. Only needType differs from what the caller gave.
					Write203_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
					// For example, a SubconA_Command_SolenoidValve_Position object fails the first
					// five tests (CommandBase, Subcon_Command, the two DegassingUnitMode types and
					// the unprefixed SolenoidValve) and matches on the sixth. It is then written
					// by Write204_Item with needType true.
					Write204_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
					// Exceptions thrown by a writer are not caught here. They pass straight out of
					// this method to its caller.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
					// From here the Subcon valve commands come in threes: the unprefixed form,
					// then B, then A. The ValveD group is checked before ValveC, ValveB and
					// ValveA. Because every test is an exact match, this order has no effect on
					// which writer is chosen.
					Write201_Subcon_Command_ValveD_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
					// The SubconB valve writers form their own block, 207 to 210 for ValveA to
					// ValveD. The unprefixed and A writers sit in consecutive pairs instead, such
					// as 201 and 202 for ValveD.
					Write210_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
					// SubconA_Command_ValveD_Position goes to Write202_Item, one above the
					// unprefixed ValveD writer, Write201.
					Write202_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
					// The unprefixed and A forms of ValveC use Write199 and Write200. The B form,
					// checked next, uses Write209 from the SubconB block.
					Write199_Subcon_Command_ValveC_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
					// SubconB_Command_ValveC_Position is written by Write209_Item. Its number is
					// one below the SubconB ValveD writer and one above the SubconB ValveB writer.
					Write209_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
					// To add a new Subcon valve letter, three branches are needed, one for each
					// form. Leaving out any one of them sends that form to the unknown-type
					// exception.
					Write200_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
					// ValveB follows the same triple: Write197 for the unprefixed form, Write208
					// for B and Write198 for A.
					Write197_Subcon_Command_ValveB_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
					// SubconB_Command_ValveB_Position matches only here. A SubconB ValveB object
					// is never passed to the unprefixed ValveB writer above, even if its class
					// derives from that type.
					Write208_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
					// SubconA_Command_ValveB_Position uses Write198_Item, one above Write197 for
					// the unprefixed ValveB form.
					Write198_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
					// ValveA is the last Subcon triple, with Write195, Write207 and Write196.
					// Write195 is the lowest number among the Subcon writers, which together use
					// 195 to 211 for 17 types.
					Write195_Subcon_Command_ValveA_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
					// SubconB_Command_ValveA_Position uses Write207_Item, the first writer of the
					// SubconB block.
					Write207_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
					// SubconA_Command_ValveA_Position is the last Subcon branch. Counting the
					// CommandBase test, it matches on the 18th comparison.
					Write196_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
					// The RID, UVD and FLD groups each come in three forms: the unprefixed
					// command, the DetA command and the DetB command. These are separate types,
					// and each needs its own branch.
					Write194_RID_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)o, isNullable, true);
					// RID_Command matches only when the object is exactly that class. The RID
					// command types below go to their own writers, never to Write194.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
					// In the RID groups the unprefixed and DetA writers take consecutive numbers,
					// such as 182 and 183 for Mark. Every DetB writer sits apart, in the block 184
					// to 193.
					Write182_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
					// In every RID, UVD and FLD group the DetB form is checked between the
					// unprefixed and DetA forms. This order follows neither the writer numbering
					// nor any type relation, and exact matching makes it irrelevant to the result.
					Write193_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
					// The DetA writer of any RID group has the unprefixed writer's number plus
					// one, as with Write183 here after Write182.
					Write183_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
					// The Zero group uses Write180, Write192 and Write181. Going down the chain,
					// the unprefixed RID writer numbers fall by two per group, from 182 for Mark
					// to 164 for Response. The DetB numbers fall by one, from 193 to 184.
					Write180_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
					// RID_DetB_Command_Zero matches only its own branch and goes to Write192. It
					// is one below the DetB Mark writer.
					Write192_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
					// RID_DetA_Command_Zero uses Write181, one above the unprefixed Zero writer.
					Write181_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
					// PurgeEnd is checked before PurgeStart. With exact matching the two never
					// compete: an RID_Command_PurgeStart can only reach Write176, and an
					// RID_Command_PurgeEnd only Write178.
					Write178_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
					// RID_DetB_Command_PurgeEnd uses Write191, which follows the falling DetB
					// sequence.
					Write191_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
					Write179_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
					// The PurgeStart triple uses Write176, Write190 and Write177, keeping the same
					// unprefixed, DetB and DetA pattern.
					Write176_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
					Write190_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
					Write177_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
					// Balance uses Write174 for its unprefixed form, with Write189 for DetB and
					// Write175 for DetA.
					Write174_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
					Write189_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
					Write175_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
					// For example, an RID_DetB_Command_RecorderOutputRange object fails 35 tests
					// before it matches: CommandBase, the 17 Subcon types, RID_Command, the 15
					// types of the five RID groups above, and the unprefixed RecorderOutputRange.
					// It matches on the 36th and goes to Write188_Item.
					Write172_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
					Write188_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
					// RID_DetA_Command_RecorderOutputRange uses Write173_Item, one above the
					// unprefixed writer, Write172_Item.
					Write173_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
					// CellTemperature uses Write170 for its unprefixed form, Write187_Item for
					// DetB and Write171_Item for DetA.
					Write170_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
					Write187_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
					Write171_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
					// ThresholdLevel appears only among the RID groups here. The UVD and FLD
					// groups have no branch for it, so a UVD or FLD type with that name would
					// reach the final else.
					Write168_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
					Write186_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
					Write169_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
					// PolarityType is a separate type in each detector family.
					// RID_Command_PolarityType goes to Write166, never to the UVD or
					// Integrated_UVD polarity writers.
					Write166_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
					Write185_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
					Write167_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
					// Response closes the RID groups. Its unprefixed writer, Write164, is the
					// lowest RID number, and the 31 RID types use Write164 to Write194.
					Write164_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
					Write184_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
					Write165_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
					// RID_DetA_Command_Response is the last RID branch and matches on the 49th
					// comparison: one for CommandBase, 17 for Subcon and 31 for RID.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)) {
					// The Integrated_UVD types are separate classes from the UVD types, so they
					// are dispatched on their own and never fall through to the UVD writers.
					Write163_Integrated_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)) {
					// Integrated_UVD has a single form per command, with no DetA or DetB variant.
					// Its eight writers are numbered 156 to 163 in the reverse of the branch
					// order.
					Write162_Integrated_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)) {
					Write161_Integrated_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)) {
					// Integrated_UVD dispatches only Zero, Waste, PolarityType, Response, Lamp and
					// the two wavelengths. An Integrated_UVD type named Mark, SPD_Plot,
					// RecorderOutputRange or CellTemperature has no branch.
					Write160_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)) {
					Write159_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)) {
					Write158_Integrated_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)) {
					// Wavelength2 is checked before Wavelength1, here and in the UVD groups. The
					// two are separate types, and the integrated forms use Write157 and Write156.
					Write157_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)) {
					Write156_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_UVD_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)) {
					// UVD_Command matches only the exact class. The UVD writers use 122 to 155 for
					// 34 types, with the DetB writers collected in 144 to 154.
					Write155_UVD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
					// The UVD groups keep the RID numbering pattern: each unprefixed writer is
					// even (142 for Mark), and the DetA writer is one above it.
					Write142_UVD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
					Write154_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
					Write143_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
					Write140_UVD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
					Write153_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
					Write141_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
					// SPD_Plot is a UVD-only group in this chain. FLD has an RF_Plot group
					// instead, and the two are unrelated types matched in different branches.
					Write138_UVD_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
					Write152_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
					Write139_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
					// UVD_Command_RecorderOutputRange goes to Write136_Item. The RID
					// RecorderOutputRange type is a different class and never matches here.
					Write136_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
					Write151_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
					Write137_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
					// UVD Waste has all three forms, with Write134, Write150 and Write135, while
					// Integrated_UVD Waste above has only one.
					Write134_UVD_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
					Write150_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
					Write135_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
					Write132_UVD_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
					Write149_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
					Write133_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
					// UVD_Command_PolarityType uses Write130. The UVD DetB and DetA polarity types
					// use Write148 and Write131.
					Write130_UVD_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
					Write148_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
					Write131_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
					Write128_UVD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
					Write147_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
					Write129_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
					// Lamp uses Write126, Write146 and Write127 for its unprefixed, DetB and DetA
					// forms.
					Write126_UVD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
					Write146_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
					Write127_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)) {
					Write124_UVD_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
					Write145_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
					Write125_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)) {
					// UVD_Command_Wavelength1 uses Write122, the lowest UVD writer number.
					Write122_UVD_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
					Write144_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
					Write123_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
					// UVD_DetA_Command_Wavelength1 is the last UVD branch and matches on the 91st
					// comparison: 1 for CommandBase, 17 Subcon, 31 RID, 8 Integrated_UVD and 34
					// UVD.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)) {
					// FLD has the most groups, 18 after FLD_Command. Its 55 writers use 67 to 121,
					// with the DetB writers in 103 to 120.
					Write121_FLD_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)) {
					// The FLD Mark triple uses Write101, Write120 and Write102. The unprefixed and
					// DetA writers are again consecutive.
					Write101_FLD_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)) {
					Write120_FLD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)) {
					Write102_FLD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)) {
					Write99_FLD_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)) {
					Write119_FLD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) {
					Write100_FLD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
					// RF_Plot uses Write97, Write118 and Write98. None of them is shared with the
					// UVD SPD_Plot writers.
					Write97_FLD_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
					Write118_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
					Write98_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
					// AnalogOutput2Range is checked ahead of AnalogOutput1Range. They are distinct
					// types, with Write95 and Write93 for their unprefixed forms.
					Write95_FLD_Command_AnalogOutput2Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
					Write117_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
					Write96_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
					Write93_FLD_Command_AnalogOutput1Range(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
					Write116_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
					Write94_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
					// Sensitivity uses Write91, Write115 and Write92 for the unprefixed, DetB and
					// DetA forms.
					Write91_FLD_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
					Write115_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
					Write92_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
					Write89_FLD_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
					Write114_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
					Write90_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
					// UseTemperatureControl appears only in the FLD groups here, with
					// Write87_Item, Write113_Item and Write88_Item.
					Write87_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
					Write113_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
					Write88_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
					Write85_FLD_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
					Write112_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
					Write86_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
					// FLD_Command_Lamp goes to Write83. It is a different type from
					// UVD_Command_Lamp and Integrated_UVD_Command_Lamp, which have their own
					// writers.
					Write83_FLD_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
					Write111_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
					Write84_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
					// The wavelength commands come as four numbered pairs, emission then
					// excitation, running from 4 down to 1. Each number and role is its own type,
					// so an emission command is never passed to an excitation writer.
					Write81_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
					Write110_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
					Write82_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
					Write79_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
					Write109_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
					Write80_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)) {
					Write77_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
					Write108_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
					Write78_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
					Write75_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
					Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
					Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)) {
					// EmissionWavelength2 uses Write73_Item for its unprefixed form, Write106_Item
					// for DetB and Write74_Item for DetA.
					Write73_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
					Write106_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
					Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
					Write71_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
					Write105_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
					Write72_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)) {
					Write69_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
					Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
					Write70_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
					// FLD_Command_ExcitationWavelength1 uses Write67_Item, the lowest FLD writer
					// number.
					Write67_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
					Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
					Write68_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
					// FLD_DetA_Command_ExcitationWavelength1 is the last detector branch and
					// matches on the 146th comparison. So every later type is tested against all
					// 145 detector and Subcon types first.
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)) {
					// Integrated_Autosampler commands are dispatched apart from Autosampler
					// commands, because the exact-type comparison does not relate them.
					Write66_Integrated_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)) {
					// Spurge, Inject and Rinse each have one integrated writer, 65, 64 and 63, and
					// Integrated_Autosampler_Command itself uses 66.
					Write65_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)) {
					Write64_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)) {
					Write63_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)) {
					Write62_Autosampler_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)) {
					// The Autosampler branches mirror the integrated ones with writers 59 to 62:
					// Write62 for Autosampler_Command, then Write61 for Spurge, Write60 for Inject
					// and Write59 for Rinse.
					Write61_Autosampler_Command_Spurge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)) {
					Write60_Autosampler_Command_Inject(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)) {
					Write59_Autosampler_Command_Rinse(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)) {
					// Integrated_Oven commands are dispatched apart from the Oven and OvenA to
					// OvenD commands below.
					Write58_Integrated_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)) {
					// Integrated_Oven has a single Valve_Position command, while the oven groups
					// below split valves into ValveR and ValveL. These are separate types with
					// separate writers.
					Write57_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)) {
					Write56_Integrated_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)) {
					// Integrated_Oven has Temperature and Off but no LinearTemp branch. Its four
					// writers use 55 to 58.
					Write55_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
					// The unprefixed Oven form and each of OvenA, OvenB, OvenC and OvenD are
					// distinct types, so every oven command appears five times.
					Write54_Oven_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
					// In each oven group the order is the unprefixed form, then D, C, B and A, the
					// reverse of the letter order. The writer numbers run in blocks instead: A
					// beside the unprefixed form, then B at 39 to 43, C at 44 to 48 and D at 49 to
					// 53.
					Write37_Oven_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
					Write53_OvenD_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
					Write48_OvenC_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
					Write43_OvenB_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
					Write38_OvenA_Command_ValveR_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
					Write35_Oven_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
					Write52_OvenD_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
					// For example, an OvenC_Command_ValveL_Position object matches on the 167th
					// comparison: 158 tests cover the detector, autosampler and integrated oven
					// types, then Oven_Command, the five ValveR forms, the unprefixed ValveL and
					// the ValveL D form. It is then written by Write47.
					Write47_OvenC_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
					Write42_OvenB_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
					Write36_OvenA_Command_ValveL_Position(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
					Write33_Oven_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
					Write51_OvenD_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
					Write46_OvenC_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
					Write41_OvenB_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
					Write34_OvenA_Command_Off(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
					// LinearTemp exists in all five oven forms, with Write31 for the unprefixed
					// form and then 50, 45, 40 and 32 for D, C, B and A.
					Write31_Oven_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
					Write50_OvenD_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
					Write45_OvenC_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
					Write40_OvenB_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
					Write32_OvenA_Command_LinearTemp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
					// Temperature is the last oven group. Its unprefixed writer, Write29, is the
					// lowest oven number, and the 26 oven writers fill 29 to 54.
					Write29_Oven_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
					Write49_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
					Write44_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
					Write39_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
					Write30_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
					// Integrated_Pump commands are dispatched apart from the Pump commands that
					// follow.
					Write28_Integrated_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
					// Integrated_Pump has DegassingUnit, Port and SolenoidValve commands, with
					// writers 25 to 28 in reverse branch order. The Pump types below have no
					// DegassingUnit or Port branch.
					Write27_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
					Write26_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
					Write25_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
					// Pump_Command_SolenoidValve and its A to D forms are separate types, and each
					// goes to its own writer.
					Write24_Pump_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
					// The Pump solenoid commands are one type per valve letter, checked D, C, B
					// and A after the unlettered type. Write19 serves the unlettered type and
					// Write20 to Write23 serve A to D.
					Write19_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
					Write23_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
					Write22_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
					Write21_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
					Write20_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
					// Integrated_Syscon commands are dispatched apart from the Syscon commands
					// below.
					Write18_Integrated_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
					// Integrated_Syscon has Purge, Start and Event commands, with writers 15 to
					// 17, and Integrated_Syscon_Command itself uses 18.
					Write17_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
					Write16_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
					Write15_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
					Write14_Syscon_Command(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
					// The Syscon writers use 10 to 14. Purge, Start and Event here are distinct
					// from the Integrated_Syscon types of the same names.
					Write13_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
					Write12_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
					// Syscon_Command_Event uses Write11. Power, checked next, is the one Syscon
					// command with no Integrated_Syscon counterpart.
					Write11_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
					return;
				}
				else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
					// This is the last known type. Any other runtime type falls to the else that
					// follows, which throws the exception built by CreateUnknownTypeException for
					// this command.
					Write10_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
					// A Syscon_Command_Power object reaches this return only after 202 failed
					// comparisons, matching on the 203rd test. The types at the end of the chain
					// therefore take the longest search on every write.
					return;
				}
				else
					throw CreateUnknownTypeException(o);
			}
		}
	}
}
