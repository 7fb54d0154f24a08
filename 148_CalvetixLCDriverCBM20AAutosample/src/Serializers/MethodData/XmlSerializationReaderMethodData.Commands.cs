/*
 * Turns an XML element whose declared type is the abstract command base into a concrete command
 * object, choosing the concrete type from the element's xsi:type attribute. Read212_CommandBase
 * compares that attribute's name and namespace against cached id strings, one candidate at a time,
 * and returns whatever the matching per-type reader produces. It passes isNullable through
 * unchanged and false for checkType, since the type has already been settled here. An element that
 * names no concrete type can end only as null, through xsi:nil, or as an abstract-type exception.
 * A name that matches no candidate ends as an unknown-type exception.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Callers choose the behaviour with two flags: isNullable lets an xsi:nil element come
        /// back as null, and checkType decides whether the xsi:type attribute is consulted at all.
        /// With checkType false the dispatch is skipped, so the call can never return a command
        /// instance. It returns null for a nil element when isNullable is true and throws
        /// otherwise. Example: arguments (true, false) on a nil element give null, while (false,
        /// false) on the same element throw the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase Read212_CommandBase(bool isNullable, bool checkType) {
            // GetXsiType, from the XmlSerializationReader base class, returns the qualified name
            // held in the current element's xsi:type attribute, or null when the attribute is
            // absent. When checkType is false the lookup is skipped and xsiType stays null, which
            // makes the dispatch condition below false without any attribute being read.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            // Stays false unless nil is both permitted and present, so with isNullable false a nil
            // element is handled like any other element and can only reach a concrete reader or
            // the abstract-type exception.
            bool isNull = false;
            // ReadNull runs before the type dispatch, so the nil check happens whether or not a
            // concrete type is found later. Its result is acted on only after dispatch gives up.
            // When xsi:type names a concrete command, the element still goes to that type's reader
            // even if it was nil, and the original isNullable is handed on with it.
            if (isNullable) isNull = this.ReadNull();
            // Dispatch needs both a requested type check and an xsi:type that is actually present.
            // Example: checkType true on an element with no xsi:type gives a null xsiType, so the
            // whole block is skipped. Control then reaches the closing null check, where a non-nil
            // element raises the abstract-type exception.
            if ((checkType && !(xsiType == null))) {
                // The casts to object make every comparison in this method a reference comparison
                // rather than a text comparison. A branch matches only when the name string is the
                // very same instance as the cached id field. Because of the ||, the block is
                // entered unless both the name and the namespace are exactly the base type's.
                // Example: a name identical to id117_CommandBase but in another namespace enters
                // the block, fails every candidate because each one requires id2_Item, and ends in
                // the unknown-type exception.
                if (((object)(xsiType.Name) != (object)(this.id117_CommandBase)) 
                            || ((object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    // The candidate list has 202 branches, tried top to bottom, and the first
                    // branch whose name and namespace both match wins. The id fields rise by one
                    // per branch, from id118 on the first branch to id319 on the last, while the
                    // reader numbers follow no single order. Because && short-circuits, the
                    // namespace is compared only after the name has matched. Every branch requires
                    // the same id2_Item namespace.
                    if (((object)(xsiType.Name) == (object)(this.id118_Subcon_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        // Each branch returns the chosen reader's result directly, typed as the
                        // base class, with no further checks here, so whatever that reader
                        // returns, null included, becomes this method's result. Every branch
                        // passes isNullable on unchanged and false for checkType, because this
                        // comparison has already decided the type.
                        return this.Read211_Subcon_Command(isNullable, false);
                    }
                    // Several ids and readers carry only a number and Item, so the pairing itself
                    // is the only record of which type gets built: id119_Item leads to
                    // Read205_Item and nothing else. When editing, keep each id and its reader
                    // together. Two Item branches with swapped readers would still compile and
                    // would build the other type without raising any error.
                    if (((object)(xsiType.Name) == (object)(this.id119_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read205_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id120_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read206_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id121_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read203_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id122_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read204_Item(isNullable, false);
                    }
                    // The first block runs through branch 17. After Subcon_Command and four Item
                    // entries come the ValveD, ValveC, ValveB and ValveA position entries, in that
                    // order, each followed by two Item entries. Their readers are Read201,
                    // Read199, Read197 and Read195, two apart and falling in the same order.
                    if (((object)(xsiType.Name) == (object)(this.id123_Subcon_Command_ValveD_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read201_Subcon_Command_ValveD_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id124_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read210_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id125_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read202_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id126_Subcon_Command_ValveC_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read199_Subcon_Command_ValveC_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id127_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read209_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id128_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read200_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id129_Subcon_Command_ValveB_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read197_Subcon_Command_ValveB_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id130_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read208_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id131_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read198_Item(isNullable, false);
                    }
                    // ValveA_Position is the last named entry of this block, at branch 15, and
                    // maps to Read195, the lowest reader number in the block. The two Item entries
                    // after it, id133 and id134, go to Read207 and Read196.
                    if (((object)(xsiType.Name) == (object)(this.id132_Subcon_Command_ValveA_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read195_Subcon_Command_ValveA_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id133_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read207_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id134_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read196_Item(isNullable, false);
                    }
                    // Branch 18 begins the RID entries with RID_Command, read by Read194. Ten
                    // triples follow through branch 48. Each triple lists a plain name, then its
                    // DetB form, then its DetA form, as three separate branches leading to three
                    // separate readers.
                    if (((object)(xsiType.Name) == (object)(this.id135_RID_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read194_RID_Command(isNullable, false);
                    }
                    // In every RID triple the DetA reader is numbered one above the plain reader;
                    // Mark, for instance, uses Read182 and Read183. The DetB readers take a
                    // separate run from Read193 down to Read184 across the ten triples. Example:
                    // the Zero triple below maps to Read180, Read192 and Read181.
                    if (((object)(xsiType.Name) == (object)(this.id136_RID_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read182_RID_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id137_RID_DetB_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read193_RID_DetB_Command_Mark(isNullable, false);
                    }
                    // Example: an xsi:type naming id138_RID_DetA_Command_Mark fails the plain and
                    // DetB names just above and matches here at branch 21, so Read183 is called.
                    // The plain Mark name would have stopped two branches earlier, at Read182.
                    if (((object)(xsiType.Name) == (object)(this.id138_RID_DetA_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read183_RID_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id139_RID_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read180_RID_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id140_RID_DetB_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read192_RID_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id141_RID_DetA_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read181_RID_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id142_RID_Command_PurgeEnd)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read178_RID_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id143_RID_DetB_Command_PurgeEnd)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read191_RID_DetB_Command_PurgeEnd(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id144_RID_DetA_Command_PurgeEnd)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read179_RID_DetA_Command_PurgeEnd(isNullable, false);
                    }
                    // PurgeStart is listed after PurgeEnd, and its readers are numbered lower:
                    // Read176, Read190 and Read177 against Read178, Read191 and Read179. As
                    // elsewhere in the run, list position follows falling reader numbers.
                    if (((object)(xsiType.Name) == (object)(this.id145_RID_Command_PurgeStart)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read176_RID_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id146_RID_DetB_Command_PurgeStart)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read190_RID_DetB_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id147_RID_DetA_Command_PurgeStart)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read177_RID_DetA_Command_PurgeStart(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id148_RID_Command_Balance)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read174_RID_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id149_RID_DetB_Command_Balance)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read189_RID_DetB_Command_Balance(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id150_RID_DetA_Command_Balance)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read175_RID_DetA_Command_Balance(isNullable, false);
                    }
                    // The sixth RID triple uses Item ids only, id151 to id153. It still follows
                    // the same numbering, with Read172, Read188 and Read173, which places it
                    // between the Balance and CellTemperature triples.
                    if (((object)(xsiType.Name) == (object)(this.id151_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read172_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id152_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read188_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id153_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read173_Item(isNullable, false);
                    }
                    // In the CellTemperature and ThresholdLevel triples only the plain name is
                    // spelled out. The two entries after each use Item ids, mapped to Read187 and
                    // Read171 for CellTemperature and to Read186 and Read169 for ThresholdLevel.
                    if (((object)(xsiType.Name) == (object)(this.id154_RID_Command_CellTemperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read170_RID_Command_CellTemperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id155_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read187_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id156_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read171_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id157_RID_Command_ThresholdLevel)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read168_RID_Command_ThresholdLevel(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id158_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read186_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id159_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read169_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id160_RID_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read166_RID_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id161_RID_DetB_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read185_RID_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id162_RID_DetA_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read167_RID_DetA_Command_PolarityType(isNullable, false);
                    }
                    // The Response triple closes the RID entries at branch 48 with Read164,
                    // Read184 and Read165, the lowest reader numbers in the RID run.
                    if (((object)(xsiType.Name) == (object)(this.id163_RID_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read164_RID_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id164_RID_DetB_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read184_RID_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id165_RID_DetA_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read165_RID_DetA_Command_Response(isNullable, false);
                    }
                    // Branch 49 starts the Integrated_UVD entries. These are eight branches whose
                    // readers run from Read163 down to Read156, one lower per branch, mixing named
                    // Zero, Waste and Lamp entries with four Item entries.
                    if (((object)(xsiType.Name) == (object)(this.id166_Integrated_UVD_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read163_Integrated_UVD_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id167_Integrated_UVD_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read162_Integrated_UVD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id168_Integrated_UVD_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read161_Integrated_UVD_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id169_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read160_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id170_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read159_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id171_Integrated_UVD_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read158_Integrated_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id172_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read157_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id173_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read156_Item(isNullable, false);
                    }
                    // Worked trace for an xsi:type naming id174_UVD_Command in id2_Item: the
                    // opening test compares one name and, finding it different, skips the
                    // namespace. Branches 1 to 56 each fail on the name alone. This branch, number
                    // 57, matches the name and then the namespace. That makes 58 name comparisons
                    // and one namespace comparison before Read155_UVD_Command is called.
                    if (((object)(xsiType.Name) == (object)(this.id174_UVD_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read155_UVD_Command(isNullable, false);
                    }
                    // The UVD entries hold eleven triples through branch 90, arranged as in the
                    // RID run. The plain readers fall by two from Read142 to Read122, each DetA
                    // reader is one above its plain reader, and the DetB readers run from Read154
                    // down to Read144.
                    if (((object)(xsiType.Name) == (object)(this.id175_UVD_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read142_UVD_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id176_UVD_DetB_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read154_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id177_UVD_DetA_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read143_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id178_UVD_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read140_UVD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id179_UVD_DetB_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read153_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id180_UVD_DetA_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read141_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id181_UVD_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read138_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id182_UVD_DetB_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read152_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id183_UVD_DetA_Command_SPD_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read139_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // This UVD triple uses Item ids 184 to 186 for all three entries, mapped to
                    // Read136, Read151 and Read137. It sits between the SPD_Plot and Waste
                    // triples.
                    if (((object)(xsiType.Name) == (object)(this.id184_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read136_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id185_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read151_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id186_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read137_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id187_UVD_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read134_UVD_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id188_UVD_DetB_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read150_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id189_UVD_DetA_Command_Waste)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read135_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id190_UVD_Command_CellTemperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read132_UVD_Command_CellTemperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id191_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read149_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id192_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read133_Item(isNullable, false);
                    }
                    // PolarityType and Response appear here in the same relative order as in the
                    // RID run, each as a full triple of plain, DetB and DetA names. Here the
                    // readers are Read130, Read148 and Read131, then Read128, Read147 and Read129.
                    if (((object)(xsiType.Name) == (object)(this.id193_UVD_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read130_UVD_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id194_UVD_DetB_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read148_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id195_UVD_DetA_Command_PolarityType)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read131_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id196_UVD_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read128_UVD_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id197_UVD_DetB_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read147_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id198_UVD_DetA_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read129_UVD_DetA_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id199_UVD_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read126_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id200_UVD_DetB_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read146_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id201_UVD_DetA_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read127_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    // Wavelength2 is listed before Wavelength1, and its readers are numbered
                    // higher, Read124 against Read122. The list order follows the reader numbering
                    // downward, not the digit in the name.
                    if (((object)(xsiType.Name) == (object)(this.id202_UVD_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read124_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id203_UVD_DetB_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read145_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id204_UVD_DetA_Command_Wavelength2)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read125_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id205_UVD_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read122_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id206_UVD_DetB_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read144_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id207_UVD_DetA_Command_Wavelength1)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read123_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    // Branch 91 starts the FLD entries with FLD_Command and Read121. Eighteen
                    // triples follow through branch 145. Across them the plain reader falls by two
                    // each time, from Read101 to Read67; the DetA reader is one above it; and the
                    // DetB reader falls by one, from Read120 to Read103.
                    if (((object)(xsiType.Name) == (object)(this.id208_FLD_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read121_FLD_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id209_FLD_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read101_FLD_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id210_FLD_DetB_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read120_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id211_FLD_DetA_Command_Mark)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read102_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id212_FLD_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read99_FLD_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id213_FLD_DetB_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read119_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id214_FLD_DetA_Command_Zero)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read100_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id215_FLD_Command_RF_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read97_FLD_Command_RF_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id216_FLD_DetB_Command_RF_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read118_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id217_FLD_DetA_Command_RF_Plot)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read98_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    // The two AnalogOutputRange triples spell out only the plain name, and their
                    // other entries are Item ids. In the first, id219 and id220 map to Read117 and
                    // Read96; in the second, id222 and id223 map to Read116 and Read94.
                    if (((object)(xsiType.Name) == (object)(this.id218_FLD_Command_AnalogOutput2Range)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read95_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id219_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read117_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id220_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read96_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id221_FLD_Command_AnalogOutput1Range)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read93_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id222_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read116_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id223_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read94_Item(isNullable, false);
                    }
                    // Sensitivity and Gain both list all three names in full, with Read91, Read115
                    // and Read92, and then Read89, Read114 and Read90.
                    if (((object)(xsiType.Name) == (object)(this.id224_FLD_Command_Sensitivity)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read91_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id225_FLD_DetB_Command_Sensitivity)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read115_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id226_FLD_DetA_Command_Sensitivity)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read92_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id227_FLD_Command_Gain)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read89_FLD_Command_Gain(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id228_FLD_DetB_Command_Gain)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read114_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id229_FLD_DetA_Command_Gain)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read90_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    // This triple, between Gain and Response, uses Item ids throughout, id230 to
                    // id232, mapped to Read87, Read113 and Read88.
                    if (((object)(xsiType.Name) == (object)(this.id230_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read87_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id231_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read113_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id232_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read88_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id233_FLD_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read85_FLD_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id234_FLD_DetB_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read112_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id235_FLD_DetA_Command_Response)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read86_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id236_FLD_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read83_FLD_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id237_FLD_DetB_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read111_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id238_FLD_DetA_Command_Lamp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read84_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    // From here to branch 145 come eight triples identified only by Item ids,
                    // id239 to id262, each following the FLD numbering. The first maps to Read81,
                    // Read110 and Read82, and the last to Read67, Read103 and Read68. Their
                    // correctness rests entirely on each id staying beside its reader.
                    if (((object)(xsiType.Name) == (object)(this.id239_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read81_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id240_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read110_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id241_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read82_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id242_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read79_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id243_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read109_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id244_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read80_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id245_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read77_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id246_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read108_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id247_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read78_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id248_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read75_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id249_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read107_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id250_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read76_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id251_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read73_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id252_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read106_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id253_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read74_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id254_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read71_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id255_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read105_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id256_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read72_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id257_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read69_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id258_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read104_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id259_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read70_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id260_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read67_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id261_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read103_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id262_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read68_Item(isNullable, false);
                    }
                    // Branches 146 to 149 map Integrated_Autosampler_Command and three Item
                    // entries to Read66 down to Read63, one lower per branch.
                    if (((object)(xsiType.Name) == (object)(this.id263_Integrated_Autosampler_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read66_Integrated_Autosampler_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id264_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read65_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id265_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read64_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id266_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read63_Item(isNullable, false);
                    }
                    // Branches 150 to 153 cover Autosampler_Command and its Spurge, Inject and
                    // Rinse entries, read by Read62, Read61, Read60 and Read59 in that order.
                    if (((object)(xsiType.Name) == (object)(this.id267_Autosampler_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read62_Autosampler_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id268_Autosampler_Command_Spurge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read61_Autosampler_Command_Spurge(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id269_Autosampler_Command_Inject)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read60_Autosampler_Command_Inject(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id270_Autosampler_Command_Rinse)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read59_Autosampler_Command_Rinse(isNullable, false);
                    }
                    // Branches 154 to 157 cover the Integrated_Oven entries, with Read58 down to
                    // Read55 in turn. The Off entry sits between two Item entries.
                    if (((object)(xsiType.Name) == (object)(this.id271_Integrated_Oven_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read58_Integrated_Oven_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id272_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read57_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id273_Integrated_Oven_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read56_Integrated_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id274_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read55_Item(isNullable, false);
                    }
                    // Branch 158 handles Oven_Command with Read54. Five groups of five follow
                    // through branch 183, for ValveR_Position, ValveL_Position, Off, LinearTemp
                    // and Temperature. Each group lists the Oven form first, then OvenD, OvenC,
                    // OvenB and OvenA.
                    if (((object)(xsiType.Name) == (object)(this.id275_Oven_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read54_Oven_Command(isNullable, false);
                    }
                    // In each group the Oven reader has the lowest number, OvenA is one above it,
                    // and OvenB, OvenC and OvenD rise above those; here they are Read37, Read38,
                    // Read43, Read48 and Read53. Across the five groups, the OvenB readers fall
                    // from Read43 to Read39, the OvenC readers from Read48 to Read44, and the
                    // OvenD readers from Read53 to Read49.
                    if (((object)(xsiType.Name) == (object)(this.id276_Oven_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read37_Oven_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id277_OvenD_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read53_OvenD_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id278_OvenC_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read48_OvenC_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id279_OvenB_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read43_OvenB_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id280_OvenA_Command_ValveR_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read38_OvenA_Command_ValveR_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id281_Oven_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read35_Oven_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id282_OvenD_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read52_OvenD_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id283_OvenC_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read47_OvenC_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id284_OvenB_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read42_OvenB_Command_ValveL_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id285_OvenA_Command_ValveL_Position)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read36_OvenA_Command_ValveL_Position(isNullable, false);
                    }
                    // The Off group maps Oven, OvenD, OvenC, OvenB and OvenA to Read33, Read51,
                    // Read46, Read41 and Read34. It is separate from Integrated_Oven_Command_Off,
                    // which is matched much earlier, at branch 156, with Read56.
                    if (((object)(xsiType.Name) == (object)(this.id286_Oven_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read33_Oven_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id287_OvenD_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read51_OvenD_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id288_OvenC_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read46_OvenC_Command_Off(isNullable, false);
                    }
                    // Example: OvenB_Command_Off matches at branch 172. That takes the opening
                    // test plus 172 branch tests, or 173 name comparisons and one namespace
                    // comparison, before Read41 is called.
                    if (((object)(xsiType.Name) == (object)(this.id289_OvenB_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read41_OvenB_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id290_OvenA_Command_Off)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read34_OvenA_Command_Off(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id291_Oven_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read31_Oven_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id292_OvenD_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read50_OvenD_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id293_OvenC_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read45_OvenC_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id294_OvenB_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read40_OvenB_Command_LinearTemp(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id295_OvenA_Command_LinearTemp)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read32_OvenA_Command_LinearTemp(isNullable, false);
                    }
                    // The Temperature group is the last oven group, at branches 179 to 183, and
                    // uses Read29, Read49, Read44, Read39 and Read30, the lowest numbers among the
                    // oven readers.
                    if (((object)(xsiType.Name) == (object)(this.id296_Oven_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read29_Oven_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id297_OvenD_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read49_OvenD_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id298_OvenC_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read44_OvenC_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id299_OvenB_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read39_OvenB_Command_Temperature(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id300_OvenA_Command_Temperature)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read30_OvenA_Command_Temperature(isNullable, false);
                    }
                    // Branches 184 to 187 cover the Integrated_Pump entries, with Read28 down to
                    // Read25. Port sits between two Item entries.
                    if (((object)(xsiType.Name) == (object)(this.id301_Integrated_Pump_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read28_Integrated_Pump_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id302_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read27_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id303_Integrated_Pump_Command_Port)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read26_Integrated_Pump_Command_Port(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id304_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read25_Item(isNullable, false);
                    }
                    // Branch 188 takes Pump_Command with Read24, and branch 189 takes
                    // Pump_Command_SolenoidValve with Read19. The lettered forms follow in D, C,
                    // B, A order with Read23 down to Read20, so SolenoidValveA has the lowest of
                    // them.
                    if (((object)(xsiType.Name) == (object)(this.id305_Pump_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read24_Pump_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id306_Pump_Command_SolenoidValve)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read19_Pump_Command_SolenoidValve(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id307_Pump_Command_SolenoidValveD)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read23_Pump_Command_SolenoidValveD(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id308_Pump_Command_SolenoidValveC)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read22_Pump_Command_SolenoidValveC(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id309_Pump_Command_SolenoidValveB)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read21_Pump_Command_SolenoidValveB(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id310_Pump_Command_SolenoidValveA)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read20_Pump_Command_SolenoidValveA(isNullable, false);
                    }
                    // Branches 194 to 197 cover Integrated_Syscon_Command and three Item entries,
                    // with Read18 down to Read15.
                    if (((object)(xsiType.Name) == (object)(this.id311_Integrated_Syscon_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read18_Integrated_Syscon_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id312_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read17_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id313_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read16_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id314_Item)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read15_Item(isNullable, false);
                    }
                    // Branches 198 to 202 cover Syscon_Command and its Purge, Start, Event and
                    // Power entries, with Read14 down to Read10.
                    if (((object)(xsiType.Name) == (object)(this.id315_Syscon_Command)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read14_Syscon_Command(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id316_Syscon_Command_Purge)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read13_Syscon_Command_Purge(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id317_Syscon_Command_Start)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read12_Syscon_Command_Start(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id318_Syscon_Command_Event)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read11_Syscon_Command_Event(isNullable, false);
                    }
                    // This last candidate is reached only after the opening test and 201 failed
                    // branches, so a Syscon_Command_Power element costs 203 name comparisons plus
                    // one namespace comparison. An xsi:type name that matches nothing costs 203
                    // name comparisons and no namespace comparison at all.
                    if (((object)(xsiType.Name) == (object)(this.id319_Syscon_Command_Power)) 
                                && ((object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read10_Syscon_Command_Power(isNullable, false);
                    }
                    // Reached when xsi:type was present, was not the base type in id2_Item, and no
                    // branch matched both name and namespace; a known name under another namespace
                    // is one example. CreateUnknownTypeException only builds the exception and the
                    // throw happens here, so nothing is returned and no per-type reader has been
                    // called for the element.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Reached in three cases: checkType was false, the element had no xsi:type, or
            // xsi:type named the base type itself in id2_Item. In each case, the only outcome that
            // does not fail is null, for an element that ReadNull found nil while isNullable was
            // true.
            if (isNull) return null;
            // Any other element in those three cases fails here, since this method builds no
            // object of the base type itself. Example: with isNullable false, checkType true, and
            // xsi:type naming id117_CommandBase in id2_Item, the block is skipped, isNull stays
            // false, and this exception is thrown.
            throw this.CreateAbstractTypeException("CommandBase", "");
        }
    }
}
