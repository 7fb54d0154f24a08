/*
 * Reads a time-program command from method XML when the declared type is the abstract CommandBase.
 * The xsi:type attribute picks one of the derived readers through a long chain of name and
 * namespace comparisons, and the chosen reader builds and returns the command. This method
 * consumes xsi:nil only when isNullable is set, and it returns null or throws only when no derived
 * type takes over. The id fields supply the type names and the ReadNN methods do the parsing for
 * each type; each branch ties one to the other.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using static Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
	public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
	{
		/// <summary>
		/// Reads an element declared as the abstract CommandBase and returns the concrete command
		/// named by its xsi:type attribute. CommandBase itself is never built: the element either
		/// names a known derived type or is nil, and any other case throws.
		/// </summary>
		private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read209_CommandBase(bool isNullable, bool checkType) {
            // The xsi:type must be read before ReadNull. When checkType is false the type is not
            // looked up, and dispatch below is skipped entirely.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null; 
            // Stays false when isNullable is false. An element marked nil is then not recognised
            // here, and without a derived type it ends in the abstract type exception.
            bool isNull = false;
            // ReadNull consumes xsi:nil="true" if present. The result is only used after dispatch,
            // so a nil element that also names a derived type is still handed to that type's
            // reader with the same isNullable flag.
            if (isNullable) isNull = ReadNull();
            // This dispatch runs only when the caller asked for type checking. The derived readers
            // are called with checkType false so they do not read xsi:type again and bounce back
            // here.
            if (checkType) 
            {
            // Name and namespace are compared by reference, not by value. This only works because
            // the reader atomizes names through its NameTable and the id fields hold the same
            // atomized strings; an id string obtained any other way would never match. A missing
            // xsi:type, or one naming CommandBase itself, matches no derived type and falls
            // through to the nil check below.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id34_CommandBase && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id35_Subcon_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Each branch matches one exact type name in the id2_Item namespace. A name from
                // any other namespace never matches, even if the local name is the same. Every
                // name is distinct, so the order of the branches affects only how many comparisons
                // run.
                return Read208_Subcon_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id36_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // This and the other branches with generic Item ids are matched purely by their id
                // field. Adding a new derived command type needs a new id, a new branch here and
                // its own reader, or such elements hit the unknown-type exception.
                return Read202_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id37_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The three branches after Subcon_Command call Item readers numbered 203, 200 and
                // 201, which do not follow the id numbers 37 to 39. The link between an id and its
                // reader exists only in these lines.
                return Read203_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id38_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Like every branch, this passes isNullable through unchanged, so the derived
                // reader decides whether its element may be nil.
                return Read200_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id39_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The command is handed back as CommandBase. Its concrete type is whatever this
                // reader builds.
                return Read201_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id40_Subcon_Command_ValveD_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The Subcon valve position commands are listed D, C, B, A, each followed by two
                // Item branches. For D the readers are Read198, then Read207 and Read199.
                return Read198_Subcon_Command_ValveD_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id41_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Matched by id41_Item alone. The id's name says nothing about the type, so only
                // its value shows which elements reach Read207_Item.
                return Read207_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id42_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // In each valve group, the second Item reader is numbered one above the named
                // valve reader, here 199 after 198.
                return Read199_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id43_Subcon_Command_ValveC_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // C has the same layout: Read196, then Read206 and Read197.
                return Read196_Subcon_Command_ValveC_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id44_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read206_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id45_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read197_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id46_Subcon_Command_ValveB_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // B: Read194, then Read205 and Read195.
                return Read194_Subcon_Command_ValveB_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id47_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read205_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id48_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read195_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id49_Subcon_Command_ValveA_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // A: Read192, then Read204 and Read193. The ids continue in sequence, one per
                // branch, from id35 to id236.
                return Read192_Subcon_Command_ValveA_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id50_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read204_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id51_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read193_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id52_RID_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Detector commands come in three forms per setting (base, DetA and DetB), each
                // with its own type name and reader. Mapping one to another's reader would build
                // the wrong detector's command.
                return Read191_RID_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id53_RID_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Each RID setting is listed as the base name, then DetB, then DetA. Mark uses
                // Read179, Read190 and Read180.
                return Read179_RID_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id54_RID_DetB_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The DetB readers are numbered between 181 and 190. The base and DetA readers of
                // a setting are consecutive, such as 179 and 180.
                return Read190_RID_DetB_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id55_RID_DetA_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read180_RID_DetA_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id56_RID_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Zero follows the same three-form pattern: Read177, Read189, Read178.
                return Read177_RID_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id57_RID_DetB_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read189_RID_DetB_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id58_RID_DetA_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read178_RID_DetA_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id59_RID_Command_PurgeEnd && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // PurgeEnd: Read175, Read188, Read176.
                return Read175_RID_Command_PurgeEnd(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id60_RID_DetB_Command_PurgeEnd && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read188_RID_DetB_Command_PurgeEnd(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id61_RID_DetA_Command_PurgeEnd && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read176_RID_DetA_Command_PurgeEnd(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id62_RID_Command_PurgeStart && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // PurgeStart: Read173, Read187, Read174.
                return Read173_RID_Command_PurgeStart(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id63_RID_DetB_Command_PurgeStart && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read187_RID_DetB_Command_PurgeStart(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id64_RID_DetA_Command_PurgeStart && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read174_RID_DetA_Command_PurgeStart(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id65_RID_Command_Balance && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Balance: Read171, Read186, Read172.
                return Read171_RID_Command_Balance(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id66_RID_DetB_Command_Balance && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read186_RID_DetB_Command_Balance(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id67_RID_DetA_Command_Balance && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read172_RID_DetA_Command_Balance(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id68_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // After Balance come three Item branches (Read169, Read185, Read170) with no named
                // forms, so only the id values show which types they handle.
                return Read169_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id69_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read185_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id70_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read170_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id71_RID_Command_CellTemperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // CellTemperature has a named base form only. The two Item branches after it,
                // Read184 and Read168, are matched through their ids.
                return Read167_RID_Command_CellTemperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id72_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read184_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id73_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read168_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id74_RID_Command_ThresholdLevel && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // ThresholdLevel has the same shape as CellTemperature: the named base reader,
                // then the Item branches Read183 and Read166.
                return Read165_RID_Command_ThresholdLevel(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id75_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read183_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id76_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read166_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id77_RID_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // PolarityType returns to the named base, DetB and DetA forms: Read163, Read182,
                // Read164.
                return Read163_RID_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id78_RID_DetB_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read182_RID_DetB_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id79_RID_DetA_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read164_RID_DetA_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id80_RID_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Response is the last RID group: Read161, Read181, Read162.
                return Read161_RID_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id81_RID_DetB_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read181_RID_DetB_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id82_RID_DetA_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read162_RID_DetA_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id83_Integrated_UVD_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The Integrated_UVD group has no DetA or DetB names. Only the base command, Zero,
                // Waste and Lamp are named, and the rest are Item branches.
                return Read160_Integrated_UVD_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id84_Integrated_UVD_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read159_Integrated_UVD_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id85_Integrated_UVD_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read158_Integrated_UVD_Command_Waste(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id86_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Two Item branches, Read157 and Read156, sit between Waste and Lamp and are
                // matched only through their ids.
                return Read157_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id87_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read156_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id88_Integrated_UVD_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read155_Integrated_UVD_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id89_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The two Item branches after Lamp, Read154 and Read153, close the Integrated_UVD
                // group.
                return Read154_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id90_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read153_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id91_UVD_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The UVD group repeats the base, DetB, DetA order for each setting. Mark is
                // Read139, Read151 and Read140.
                return Read152_UVD_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id92_UVD_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read139_UVD_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id93_UVD_DetB_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read151_UVD_DetB_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id94_UVD_DetA_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read140_UVD_DetA_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id95_UVD_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Zero: Read137, Read150, Read138.
                return Read137_UVD_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id96_UVD_DetB_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read150_UVD_DetB_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id97_UVD_DetA_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read138_UVD_DetA_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id98_UVD_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // SPD_Plot: Read135, Read149, Read136.
                return Read135_UVD_Command_SPD_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id99_UVD_DetB_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read149_UVD_DetB_Command_SPD_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id100_UVD_DetA_Command_SPD_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read136_UVD_DetA_Command_SPD_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id101_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Three Item branches follow SPD_Plot: Read133, Read148 and Read134. Their reader
                // numbers have the same spacing as a named triple, but only their id values
                // identify them.
                return Read133_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id102_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read148_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id103_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read134_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id104_UVD_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Waste: Read131, Read147, Read132.
                return Read131_UVD_Command_Waste(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id105_UVD_DetB_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read147_UVD_DetB_Command_Waste(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id106_UVD_DetA_Command_Waste && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read132_UVD_DetA_Command_Waste(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id107_UVD_Command_CellTemperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // CellTemperature: Read129, then the Item branches Read146 and Read130.
                return Read129_UVD_Command_CellTemperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id108_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read146_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id109_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read130_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id110_UVD_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // PolarityType: Read127, Read145, Read128.
                return Read127_UVD_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id111_UVD_DetB_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read145_UVD_DetB_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id112_UVD_DetA_Command_PolarityType && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read128_UVD_DetA_Command_PolarityType(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id113_UVD_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Response: Read125, Read144, Read126.
                return Read125_UVD_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id114_UVD_DetB_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read144_UVD_DetB_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id115_UVD_DetA_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read126_UVD_DetA_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id116_UVD_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Lamp: Read123, Read143, Read124.
                return Read123_UVD_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id117_UVD_DetB_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read143_UVD_DetB_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id118_UVD_DetA_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read124_UVD_DetA_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id119_UVD_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Wavelength2 is listed before Wavelength1: Read121, Read142, Read122.
                return Read121_UVD_Command_Wavelength2(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id120_UVD_DetB_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id121_UVD_DetA_Command_Wavelength2 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read122_UVD_DetA_Command_Wavelength2(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id122_UVD_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Wavelength1: Read119, Read141, Read120. Each wavelength has its own type name
                // and readers, so swapping the two id fields would read one wavelength's commands
                // as the other's.
                return Read119_UVD_Command_Wavelength1(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id123_UVD_DetB_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read141_UVD_DetB_Command_Wavelength1(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id124_UVD_DetA_Command_Wavelength1 && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read120_UVD_DetA_Command_Wavelength1(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id125_FLD_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The FLD group uses the same base, DetB, DetA order. Mark is Read98, Read117 and
                // Read99.
                return Read118_FLD_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id126_FLD_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read98_FLD_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id127_FLD_DetB_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read117_FLD_DetB_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id128_FLD_DetA_Command_Mark && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read99_FLD_DetA_Command_Mark(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id129_FLD_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Zero: Read96, Read116, Read97.
                return Read96_FLD_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id130_FLD_DetB_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read116_FLD_DetB_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id131_FLD_DetA_Command_Zero && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read97_FLD_DetA_Command_Zero(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id132_FLD_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // RF_Plot: Read94, Read115, Read95.
                return Read94_FLD_Command_RF_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id133_FLD_DetB_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read115_FLD_DetB_Command_RF_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id134_FLD_DetA_Command_RF_Plot && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read95_FLD_DetA_Command_RF_Plot(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id135_FLD_Command_AnalogOutput2Range && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Each analog output range has a named base reader followed by two Item branches.
                // Output 2 is Read92, with Read114 and Read93.
                return Read92_FLD_Command_AnalogOutput2Range(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id136_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read114_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id137_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read93_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id138_FLD_Command_AnalogOutput1Range && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Output 1 is Read90, with Read113 and Read91.
                return Read90_FLD_Command_AnalogOutput1Range(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id139_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read113_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id140_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read91_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id141_FLD_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Sensitivity: Read88, Read112, Read89.
                return Read88_FLD_Command_Sensitivity(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id142_FLD_DetB_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read112_FLD_DetB_Command_Sensitivity(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id143_FLD_DetA_Command_Sensitivity && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read89_FLD_DetA_Command_Sensitivity(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id144_FLD_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Gain: Read86, Read111, Read87.
                return Read86_FLD_Command_Gain(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id145_FLD_DetB_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read111_FLD_DetB_Command_Gain(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id146_FLD_DetA_Command_Gain && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read87_FLD_DetA_Command_Gain(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id147_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Three Item branches between Gain and Response (Read84, Read110, Read85) are
                // matched only through their ids.
                return Read84_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id148_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read110_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id149_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read85_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id150_FLD_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Response: Read82, Read109, Read83.
                return Read82_FLD_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id151_FLD_DetB_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read109_FLD_DetB_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id152_FLD_DetA_Command_Response && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read83_FLD_DetA_Command_Response(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id153_FLD_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Lamp: Read80, Read108, Read81.
                return Read80_FLD_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id154_FLD_DetB_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read108_FLD_DetB_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id155_FLD_DetA_Command_Lamp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read81_FLD_DetA_Command_Lamp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id156_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Up to the Integrated_Autosampler branch, every type here is an Item id, in eight
                // runs of three readers ending at Read65. This stretch can only be checked against
                // the id values.
                return Read78_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id157_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read107_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id158_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read79_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id159_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // In each run, the outer two readers are consecutive and the middle one comes from
                // Read100 to Read107; for example, Read76, Read106, Read77.
                return Read76_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id160_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read106_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id161_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read77_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id162_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read74_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id163_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read105_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id164_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read75_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id165_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read72_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id166_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read104_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id167_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read73_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id168_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read70_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id169_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read103_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id170_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read71_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id171_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read68_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id172_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read102_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id173_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read69_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id174_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read66_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id175_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read101_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id176_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read67_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id177_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read64_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id178_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read100_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id179_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read65_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id180_Integrated_Autosampler_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The integrated autosampler command is followed by three Item branches: Read62,
                // Read61 and Read60.
                return Read63_Integrated_Autosampler_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id181_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read62_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id182_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read61_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id183_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read60_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id184_Autosampler_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The autosampler group names its base command and the Spurge, Inject and Rinse
                // commands, each with one reader, Read59 down to Read56.
                return Read59_Autosampler_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id185_Autosampler_Command_Spurge && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read58_Autosampler_Command_Spurge(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id186_Autosampler_Command_Inject && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read57_Autosampler_Command_Inject(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id187_Autosampler_Command_Rinse && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read56_Autosampler_Command_Rinse(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id188_Integrated_Oven_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The integrated oven group alternates named and Item branches: Read55, Item
                // Read54, Off Read53, Item Read52.
                return Read55_Integrated_Oven_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id189_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read54_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id190_Integrated_Oven_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read53_Integrated_Oven_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id191_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read52_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id192_Oven_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The oven group lists each setting as the base form, then D, C, B and A.
                return Read51_Oven_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id193_Oven_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Oven commands likewise have a base form and A to D forms. The same setting must
                // be routed by its exact prefix.
                return Read34_Oven_Command_ValveR_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id194_OvenD_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The lettered readers are not numbered in letter order. For ValveR, D is Read50,
                // C Read45, B Read40 and A Read35.
                return Read50_OvenD_Command_ValveR_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id195_OvenC_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read45_OvenC_Command_ValveR_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id196_OvenB_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read40_OvenB_Command_ValveR_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id197_OvenA_Command_ValveR_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read35_OvenA_Command_ValveR_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id198_Oven_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // ValveL: base Read32, then D Read49, C Read44, B Read39 and A Read33.
                return Read32_Oven_Command_ValveL_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id199_OvenD_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read49_OvenD_Command_ValveL_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id200_OvenC_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read44_OvenC_Command_ValveL_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id201_OvenB_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read39_OvenB_Command_ValveL_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id202_OvenA_Command_ValveL_Position && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read33_OvenA_Command_ValveL_Position(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id203_Oven_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Off: base Read30, then D Read48, C Read43, B Read38 and A Read31.
                return Read30_Oven_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id204_OvenD_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read48_OvenD_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id205_OvenC_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read43_OvenC_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id206_OvenB_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read38_OvenB_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id207_OvenA_Command_Off && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read31_OvenA_Command_Off(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id208_Oven_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // LinearTemp: base Read28, then D Read47, C Read42, B Read37 and A Read29.
                return Read28_Oven_Command_LinearTemp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id209_OvenD_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read47_OvenD_Command_LinearTemp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id210_OvenC_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read42_OvenC_Command_LinearTemp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id211_OvenB_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read37_OvenB_Command_LinearTemp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id212_OvenA_Command_LinearTemp && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read29_OvenA_Command_LinearTemp(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id213_Oven_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Temperature: base Read26, then D Read46, C Read41, B Read36 and A Read27.
                return Read26_Oven_Command_Temperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id214_OvenD_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read46_OvenD_Command_Temperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id215_OvenC_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read41_OvenC_Command_Temperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id216_OvenB_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read36_OvenB_Command_Temperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id217_OvenA_Command_Temperature && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Per letter, the B to D readers are contiguous from Temperature to
                // ValveR_Position: OvenB is Read36 to Read40, OvenC Read41 to Read45 and OvenD
                // Read46 to Read50. OvenA interleaves with the base forms between Read26 and
                // Read35.
                return Read27_OvenA_Command_Temperature(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id218_Integrated_Pump_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Integrated pump group: base Read25, an Item Read24, Port Read23 and another Item
                // Read22.
                return Read25_Integrated_Pump_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id219_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read24_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id220_Integrated_Pump_Command_Port && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read23_Integrated_Pump_Command_Port(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id221_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read22_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id222_Pump_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The pump group names the base command and the solenoid valve command, then D, C,
                // B and A.
                return Read21_Pump_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id223_Pump_Command_SolenoidValve && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read16_Pump_Command_SolenoidValve(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id224_Pump_Command_SolenoidValveD && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // SolenoidValveD to SolenoidValveA map to Read20 down to Read17, each letter with
                // its own type name and reader.
                return Read20_Pump_Command_SolenoidValveD(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id225_Pump_Command_SolenoidValveC && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read19_Pump_Command_SolenoidValveC(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id226_Pump_Command_SolenoidValveB && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read18_Pump_Command_SolenoidValveB(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id227_Pump_Command_SolenoidValveA && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read17_Pump_Command_SolenoidValveA(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id228_Integrated_Syscon_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The integrated syscon command is followed by three Item branches: Read14, Read13
                // and Read12.
                return Read15_Integrated_Syscon_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id229_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read14_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id230_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read13_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id231_Item && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read12_Item(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id232_Syscon_Command && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // The syscon group closes the chain: base Read11, then Purge, Start, Event and
                // Power with Read10 down to Read7.
                return Read11_Syscon_Command(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id233_Syscon_Command_Purge && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read10_Syscon_Command_Purge(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id234_Syscon_Command_Start && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read9_Syscon_Command_Start(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id235_Syscon_Command_Event && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                return Read8_Syscon_Command_Event(isNullable, false);
            }
            else if ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id236_Syscon_Command_Power && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item) {
                // Last known type in the chain. A name that has not matched by here goes to the
                // unknown-type exception.
                return Read7_Syscon_Command_Power(isNullable, false);
            }
            else {
                // An xsi:type that names no known command in the expected namespace is rejected
                // rather than read as a base command.
                throw CreateUnknownTypeException(xsiType);
            }
            }
            // Reached with no type, with the base type name, or with checkType false. A nil
            // element yields null here.
            if (isNull) return null;
            // A non-nil element with no usable derived type cannot be built, because CommandBase
            // is abstract, so the read fails rather than returning an empty command.
            throw CreateAbstractTypeException("CommandBase", "");
        }
	}
	
	
}
