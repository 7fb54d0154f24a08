/*
 * Writes one time-program command to XML by choosing a writer from the object's exact runtime
 * type. The caller passes the element name n, the namespace ns, the object and two flags. A null
 * object is handled first. While needType is false, a chain of 149 exact type comparisons hands
 * the object to one numbered writer with needType set to true, then returns at once. Only an exact
 * CommandBase, or an object that arrives with needType already true, reaches the tail, which
 * writes an empty element through the inherited XmlSerializationWriter helpers in a fixed order:
 * start element, optional xsi:type, end element.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
	using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
	public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// This method writes one timed-program command as an element named n in namespace ns. It
		/// chooses the writer that matches the command's exact runtime kind among the detector,
		/// oven, pump, valve, autosampler, system controller and subcontroller commands. An exact
		/// CommandBase becomes an empty element, and an unlisted kind is rejected. The isNullable
		/// flag is passed on unchanged to the chosen writer.
		/// </summary>
		private void Write153_CommandBase(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase o, bool isNullable, bool needType) {
			// The cast to object makes this a reference check, so it does not depend on any
			// equality operator the command types may define.
			if ((object)o == null) {
				// A null command gives an xsi:nil element only when the slot allows null.
				// Otherwise nothing at all is written for it, and the element is simply missing
				// from the output.
				if (isNullable) WriteNullTagLiteral(n, ns);
				// Returning here keeps the null path away from o.GetType() below, which would
				// throw a NullReferenceException on a null reference. When isNullable is false the
				// call ends with no output and no error, so a caller that needs every slot present
				// has to check for null itself.
				return;
			}
			// The dispatch runs only when the caller has not asked for a type tag. Every branch
			// below calls its writer with needType set to true, so the chosen writer emits an
			// xsi:type naming the derived kind. A reader needs that tag to rebuild the right class
			// from an element that was declared as CommandBase. A writer reached with needType
			// already true skips this block entirely, so the dispatch never runs a second time for
			// the same object.
			if (!needType) {
				// GetType returns the most derived runtime type, which is what the exact
				// comparisons below need.
				System.Type t = o.GetType();
				// The kinds are matched by exact runtime type with ==, not with an "is" test. A
				// subclass therefore never matches the branch of its parent, and the order of the
				// branches has no effect on the result. A new class derived from CommandBase, or
				// from any kind listed here, that gets no branch of its own does not fall back to
				// its parent's writer. It reaches the final else and throws instead.
				if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)) {
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)) {
					// The general UVD kind is matched exactly like every other kind. Its DetA and
					// DetB variants therefore need the separate branches that follow, even if they
					// derive from it.
					Write152_UVD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command)o, isNullable, true);
					// Every branch ends with a return like this one. Without it, control would
					// leave the if chain and reach the WriteStartElement at the end of the method.
					// A derived command would then be written twice: once in full by its own
					// writer, and again as a bare CommandBase sibling element under the same name.
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)) {
					// The UVD kinds come in families of three: a general command plus DetA and
					// DetB forms, each with its own writer. The cast in each call cannot fail,
					// because the branch is entered only when t is exactly the cast's target type.
					Write143_UVD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero)o, isNullable, true);
					// Worked example: an object whose runtime type is UVD_Command_Zero fails the
					// CommandBase and UVD_Command tests. It matches on the third comparison, goes
					// to Write143_UVD_Command_Zero with needType true, and leaves the method here.
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)) {
					// Every branch forwards the caller's n and ns unchanged, so the tag name and
					// namespace never depend on the runtime type. A DetA command and a DetB
					// command written into the same slot get the same element name and differ only
					// in what their writers emit inside or on that element.
					Write145_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)) {
					// UVD_DetB_Command_Zero is matched on the fifth comparison. Within the Zero
					// family the order is general, DetA, DetB, but the next family lists DetB
					// before DetA. This only changes how many tests a given kind costs, never
					// which writer is picked.
					Write144_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)) {
					// The chain is a plain linear scan: the number of Type comparisons made for an
					// object equals the position of its branch. This kind is the sixth test, while
					// the FLD kinds at the end of the chain are tested after more than ninety
					// others, and an unlisted type pays for all 149 before the throw.
					Write140_UVD_Command_CellTemperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
					// The writer names here, including the ones ending in _Item, are paired with
					// their types one by one. When a type is renamed or added, its cast and its
					// writer must change together.
					Write149_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
					// Write141_Item and Write149_Item serve the DetA and DetB cell temperature
					// kinds. Their names carry no kind, so the cast in the branch is the only
					// place that shows which type each _Item writer takes. Check the cast, not the
					// number, when tracing a kind to its writer.
					Write141_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)) {
					// Adding a UVD kind that has DetA and DetB forms means three coordinated
					// changes: three branches here, three writers, and three casts that match
					// their comparisons. If one form is left out, only that form throws at runtime
					// while its two siblings keep serializing, so the gap may not surface until
					// such an object is saved.
					Write138_UVD_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
					Write142_UVD_DetB_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
					// The three Wavelength2 branches sit at positions 9, 10 and 11 of the chain.
					// An object of type UVD_DetA_Command_Wavelength2 therefore costs eleven
					// comparisons before Write139_UVD_DetA_Command_Wavelength2 runs.
					Write139_UVD_DetA_Command_Wavelength2(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)) {
					// Worked example of a miss: for an object whose class derives from
					// UVD_Command_Waste but has no branch, GetType returns that subclass.
					// typeof(UVD_Command_Waste) is a different Type, so this test is false. None
					// of the other tests match either, and the object reaches the throw after all
					// 149 comparisons.
					Write134_UVD_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
					Write150_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
					Write135_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)) {
					// In the Mark family the order is general, DetA, DetB, the reverse of the Lamp
					// family that follows. Because each test is an exact equality, a Mark object
					// can never be taken by a Lamp branch, whichever way the letters are ordered.
					Write132_UVD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
					Write146_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
					Write133_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)) {
					// The Lamp family occupies positions 18 to 20. UVD_DetA_Command_Lamp is the
					// last of the three and is reached after twenty comparisons.
					Write130_UVD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
					Write148_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
					Write131_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)) {
					// The Response branches for the UVD detector are unrelated to the FLD Response
					// branches further down. Each is matched by its own exact type, so the two
					// detector families never compete for the same object.
					Write128_UVD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
					Write147_UVD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
					Write129_UVD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)) {
					// Writer numbers in a family need not be adjacent. Here the general, DetB and
					// DetA forms go to Write125_Item, Write151_Item and Write126_Item, so a writer
					// cannot be found by counting from its neighbours.
					Write125_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
					Write151_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
					Write126_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)) {
					// The PolarityType family lists DetA before DetB. Its three branches are at
					// positions 27, 28 and 29 of the chain.
					Write123_UVD_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
					Write127_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
					Write124_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
					// The Wavelength1 family is matched at positions 30 to 32. Its DetA form, for
					// example, goes to Write137_UVD_DetA_Command_Wavelength1 after thirty-one
					// failed or successful tests in total.
					Write121_UVD_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
					Write137_UVD_DetA_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
					Write122_UVD_DetB_Command_Wavelength1(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
					// The SPD_Plot family closes the UVD block at positions 33 to 35. Counting
					// UVD_Command itself, the UVD block holds 34 branches: one general command
					// plus eleven families of three.
					Write119_UVD_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
					Write136_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
					Write120_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
					// Syscon_Command gets its own branch. An object of exactly this type is
					// written by its own writer, not by a subclass writer.
					Write118_Syscon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
					// The system controller commands Stop, Purge, Start, Power and Event have no
					// lettered forms in this chain. Each has exactly one branch and one writer, at
					// positions 37 to 41.
					Write117_Syscon_Command_Stop(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
					Write116_Syscon_Command_Purge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
					Write115_Syscon_Command_Start(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
					Write114_Syscon_Command_Power(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
					Write113_Syscon_Command_Event(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
					// Autosampler_Command is also matched as an exact type, in the same way as the
					// other kinds.
					Write112_Autosampler_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
					// An Autosampler_Command_Inject object is written by
					// Write111_Autosampler_Command_Inject after 43 comparisons. The general
					// Autosampler_Command branch above it does not catch it.
					Write111_Autosampler_Command_Inject(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
					Write110_Autosampler_Command_Spurge(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
					Write109_Autosampler_Command_Rinse(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
					// Oven_Command likewise has its own branch, separate from the lettered oven
					// variants that follow.
					Write108_Oven_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
					// OvenA through OvenD each need their own branch for every oven command. A
					// lettered oven variant left out here would throw rather than be written as
					// the general oven command.
					Write93_Oven_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
					Write105_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
					Write103_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
					Write99_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
					Write94_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
					// In the ValveR_Position family the letters run D, C, A, B after the general
					// form, at positions 52 to 56.
					Write90_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
					Write102_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
					Write97_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
					Write92_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
					Write91_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
					// Worked example: for an OvenB_Command_Off object, the Off family starts at
					// position 57 with the general form, then tests A, D and C. OvenB matches on
					// the 61st comparison and is written by Write88_OvenB_Command_Off.
					Write87_Oven_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
					Write107_OvenA_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
					Write100_OvenD_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
					Write95_OvenC_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
					Write88_OvenB_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
					// The Temperature family, at positions 62 to 66, lists its letters C, D, A, B.
					// A lettered object is never taken by the general Oven_Command_Temperature
					// branch, because Type equality does not look at base classes.
					Write85_Oven_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
					Write106_OvenC_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
					Write98_OvenD_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
					Write89_OvenA_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
					Write86_OvenB_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
					// ValveL_Position is the last oven family, at positions 67 to 71. Its letters
					// run A, D, C, B.
					Write83_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
					Write104_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
					Write101_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
					Write96_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
					Write84_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)) {
					// Pump_Command gets its own branch. The lettered solenoid valve kinds after it
					// are matched separately.
					Write82_Pump_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
					// Among pump kinds, the lettered forms belong to the solenoid valve command:
					// SolenoidValve and its A to D forms fill positions 73 to 77, in the order
					// general, A, C, B, D.
					Write77_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
					Write81_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
					Write80_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
					Write79_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
					Write78_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)) {
					// Subcon_Command and its lettered A and B variants each need a branch of their
					// own. An unlisted variant does not inherit the writer of its parent.
					Write76_Subcon_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
					// For DegassingUnitMode only the general form and a SubconA form have
					// branches. An object of a SubconB form of this command would find no match
					// and reach the throw.
					Write72_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
					Write73_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
					// SolenoidValve_Position likewise lists only the general form and a SubconA
					// form, at positions 81 and 82.
					Write70_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
					Write71_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)) {
					// The four valve position commands, ValveA, ValveB, ValveD and ValveC, each
					// list a general form and both SubconA and SubconB forms. The A and B order
					// differs between them, and they fill positions 83 to 94.
					Write66_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)) {
					Write74_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)) {
					Write67_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)) {
					Write64_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)) {
					Write75_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)) {
					Write65_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)) {
					Write62_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)) {
					Write69_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)) {
					Write63_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)) {
					Write60_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)) {
					Write68_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)) {
					Write61_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)) {
					// FLD_Command gets its own branch. The FLD DetA and DetB variants are listed
					// one by one below it.
					Write59_FLD_Command(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)) {
					// The FLD kinds come in eighteen families of three, each a general command
					// plus DetB and DetA forms. The RF_Plot family at positions 96 to 98 is the
					// first of them.
					Write39_FLD_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
					Write57_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
					Write40_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
					Write37_FLD_Command_AnalogOutput2Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
					Write56_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
					Write38_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
					Write35_FLD_Command_AnalogOutput1Range(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
					Write55_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
					Write36_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
					// The Gain family sits at positions 105 to 107. FLD_DetA_Command_Gain is
					// therefore written only after 107 comparisons.
					Write33_FLD_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
					Write53_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
					Write34_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
					// UseTemperatureControl and its lettered forms go to _Item writers numbered
					// 31, 52 and 32. As elsewhere, the cast shows which type each of them takes.
					Write31_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
					Write52_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
					Write32_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
					Write29_FLD_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
					Write51_FLD_DetB_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
					Write30_FLD_DetA_Command_Response(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
					Write27_FLD_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
					Write50_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
					Write28_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
					// The emission and excitation wavelength families are listed from 4 down to 1,
					// emission first within each number. Emission wavelength 4 starts at position
					// 117.
					Write25_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
					Write49_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
					Write26_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
					Write23_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
					Write48_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
					Write24_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
					Write21_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
					Write47_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
					Write22_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
					Write19_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
					Write46_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
					Write20_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
					Write17_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
					Write45_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
					Write18_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
					Write15_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
					Write44_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
					Write16_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
					// The emission wavelength 1 family is at positions 135 to 137. It is separated
					// from its excitation counterpart by the Mark, Zero and Sensitivity families.
					Write13_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
					Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
					Write14_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
					// The FLD Mark family lists DetA before DetB, at positions 138 to 140.
					Write11_FLD_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
					Write41_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
					Write12_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
					// The FLD Zero family, at positions 141 to 143, uses writers numbered 9, 58
					// and 10.
					Write9_FLD_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
					Write58_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
					Write10_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
					// Sensitivity occupies positions 144 to 146. Only the excitation wavelength 1
					// family is tested after it.
					Write7_FLD_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
					Write54_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
					Write8_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
					// The last branch before the fallback. Any kind added after this point must
					// have its branch placed before the final else, or it will never be reached.
					Write5_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
					// Two more exact comparisons follow the general excitation wavelength 1
					// branch, for its DetB and DetA forms. They are the 148th and 149th tests in
					// the chain.
					Write42_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
					return;
				}
				else if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
					// FLD_DetA_Command_ExcitationWavelength1 is matched by the final comparison.
					// Serializing it costs the same 149 Type tests as rejecting an unknown type,
					// only without the exception.
					Write6_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
					// After this return, the only ways out of the dispatch block are the throw
					// just below or, for an exact CommandBase, falling through to the
					// empty-element write at the end of the method.
					return;
				}
				else {
					// Any runtime type not listed above ends up here, including classes derived
					// from the listed kinds. Nothing has been written for this object at that
					// point, so the writer is left where it was before the call. The exception
					// still aborts the whole serialization run for the caller.
					throw CreateUnknownTypeException(o);
				}
			}
			// This line is reached in two cases. One is an exact CommandBase with needType false.
			// The other is any object passed with needType true, which skips the dispatch. In the
			// second case a derived object is written only as a bare CommandBase element, and its
			// own fields are lost. Callers must therefore pass needType true only for exact
			// CommandBase objects. The false argument leaves the element unprefixed, and the null
			// means no extra namespace declarations are written.
			WriteStartElement(n, ns, o, false, null);
			// The tag is written only on request, and it names the base kind with an empty
			// namespace. An exact CommandBase reached with needType false gets no tag, so the
			// reader falls back to the declared type.
			if (needType) WriteXsiType("CommandBase", "");
			// The base kind has no members to write. The result is an empty element, with at most
			// an xsi:type attribute. The object is passed so the writer can close the element that
			// was opened for this instance.
			WriteEndElement(o);
		}
	}
}
