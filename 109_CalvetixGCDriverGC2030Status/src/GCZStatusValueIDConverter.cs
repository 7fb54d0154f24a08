/*
 * Translates status IDs between an external form, whose four-character prefix names a unit such as
 * an injector, AFT or AOC by its own number, and an internal form, whose prefix digit is the
 * analysis line (1 or 2) the unit sits on. ToInternal and ToExternal do the ID rewriting by
 * looking up the unit in the current GCZStatusData. ToRCKeyValue turns an internal value tree into
 * UC key values with external IDs. ToValue goes the other way, rebuilding internal values from a
 * default-value template, with CreateMembers matching collection entries to template members after
 * converting their IDs back to internal form.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCZStatusValueIDConverter : IValueIDConverter
    {
        /// <summary>
        /// Shared by every conversion; lookups read whatever unit assignment this status snapshot
        /// holds when called.
        /// </summary>
        private GCZStatusData _current;

        public GCZStatusValueIDConverter(GCZStatusData current)
        {
            _current = current;
        }

        /// <summary>
        /// IDs that match no prefix rule, or whose unit cannot be found, come back unchanged.
        /// </summary>
        public string ToInternal(string externalID)
        {
            // The check requires at least ten characters and "Status" starting at index 4, so the
            // first four characters are the unit name, such as "Inj1" in "Inj1Status...".
            if (10 <= externalID.Length && externalID.StartsWith("Inj") && externalID.Substring(4).StartsWith("Status"))
            {
                string injNoStr = externalID.Substring(0, 4);
                try
                {
                    // Enum.Parse throws for a four-character prefix that names no InjNo member;
                    // the catch then returns the ID untouched.
                    InjNo injNoEnum = (InjNo)Enum.Parse(typeof(InjNo), injNoStr);
                    InjStatus injStatus = _current.InjsStatus.OfType<InjStatus>().FirstOrDefault(one => one.GetInjNo() == injNoEnum);
                    if (injStatus == null)
                        return externalID;

                    string commonID = externalID.Substring(4);

                    // Any line other than Line2, including NotInLine, maps to 1.
                    int lineNoInt = injStatus.GetLineNo() == ELineNo.Line2 ? 2 : 1;

                    // For example, if the unit named by "Inj2" sits on Line2, "Inj2StatusX"
                    // becomes "Inj2StatusX" with the digit taken from the line, so unit and line
                    // numbers need not match.
                    return $"Inj{lineNoInt}{commonID}";
                }
                catch
                {
                    return externalID;
                }
            }

            if (10 <= externalID.Length && externalID.StartsWith("AFT") && externalID.Substring(4).StartsWith("Status"))
            {
                string aftNoStr = externalID.Substring(0, 4);

                try
                {
                    // AFT prefixes follow the same rule as injectors: parse the unit name, find
                    // its status, then swap in the line digit.
                    AFTNo aftNoEnum = (AFTNo)Enum.Parse(typeof(AFTNo), aftNoStr);
                    AFTStatus aftStatus = _current.AFTsStatus.OfType<AFTStatus>().FirstOrDefault(one => one.GetAFTNo() == aftNoEnum);
                    if (aftStatus == null)
                        return externalID;

                    string commonID = externalID.Substring(4);
                    int lineNoInt = aftStatus.GetLineNo() == ELineNo.Line2 ? 2 : 1;
                    return $"AFT{lineNoInt}{commonID}";
                }
                catch
                {
                    return externalID;
                }
            }

            // AOC units are not resolved by enum parsing: AOC1 is the first non-AOC20dSlave unit
            // assigned to a line, and AOC2 is the AOC20dSlave unit.
            if (10 <= externalID.Length && externalID.StartsWith("AOC") && externalID.Substring(4).StartsWith("Status"))  //AOC1 or AOC2
            {
                string aocNoStr = externalID.Substring(0, 4);
                // Only "AOC1" and "AOC2" set a line; any other fourth character leaves 0 here and
                // produces an "AOC0" prefix.
                int lineNoInt = 0;
                if (aocNoStr == "AOC1")
                {
                    // For example, if the first non-slave AOC in a line sits on Line2,
                    // "AOC1StatusVialNo" becomes "AOC2StatusVialNo".
                    AOCStatus aoc1Status = _current.AOCsStatus.OfType<AOCStatus>().FirstOrDefault(one => (one.GetAOCType() != EAOCType.AOC20dSlave) && (one.GetLineNo() != ELineNo.NotInLine));
                    if (aoc1Status == null)
                        return externalID;

                    lineNoInt = (aoc1Status.GetLineNo() == ELineNo.Line2 ? 2 : 1);
                }

                if (aocNoStr == "AOC2")
                {
                    // Unlike AOC1, the slave lookup does not exclude NotInLine, and NotInLine maps
                    // to 1.
                    AOCStatus aoc2Status = _current.AOCsStatus.OfType<AOCStatus>().FirstOrDefault(one => (one.GetAOCType() == EAOCType.AOC20dSlave));
                    if (aoc2Status == null)
                        return externalID;

                    lineNoInt = (aoc2Status.GetLineNo() == ELineNo.Line2 ? 2 : 1);
                }

                string commonID = externalID.Substring(4);

                return $"AOC{lineNoInt}{commonID}";
            }

            return externalID;
        }

        /// <summary>
        /// Takes the first ten characters as the unit's root ID and looks for a status with exactly
        /// that ID, so only prefixes matching a real status object are rewritten.
        /// </summary>
        public string ToExternal(string internalID)
        {
            // As in ToInternal, exactly ten characters are accepted, so a bare root ID such as
            // "AOC1Status" converts as well.
            if (10 <= internalID.Length && internalID.StartsWith("Inj") && internalID.Substring(4).StartsWith("Status"))
            {
                string rootID = internalID.Substring(0, 10);   //IDの共通部分
                // If no injector has this root ID the check falls through to the AFT and AOC rules
                // and finally returns the ID unchanged.
                InjStatus injStatus = _current.InjsStatus.OfType<InjStatus>().FirstOrDefault(one => one.GetID() == rootID);

                if (injStatus != null)
                {
                    string commonID = internalID.Substring(4);

                    // The enum name has the same four-character form that ToInternal parses, so
                    // "Inj1StatusX" for the InjNo named "Inj2" becomes "Inj2StatusX" and converts
                    // back again.
                    return injStatus.GetInjNo().ToString() + commonID;
                }
            }

            if (10 <= internalID.Length && internalID.StartsWith("AFT") && internalID.Substring(4).StartsWith("Status"))
            {
                string rootID = internalID.Substring(0, 10);    //IDの共通部分
                AFTStatus aftStatus = _current.AFTsStatus.OfType<AFTStatus>().FirstOrDefault(one => one.GetID() == rootID);

                if (aftStatus != null)
                {
                    string commonID = internalID.Substring(4);

                    return aftStatus.GetAFTNo().ToString() + commonID;
                }
            }

            if (10 <= internalID.Length && internalID.StartsWith("AOC") && internalID.Substring(4).StartsWith("Status"))
            {
                string rootID = internalID.Substring(0, 10);    // IDの共通部分
                // Matching on the status ID means the internal prefix selects a slot, and the
                // slot's AOC type, not its line, picks the external prefix.
                AOCStatus aocStatus = _current.AOCsStatus.OfType<AOCStatus>().FirstOrDefault(one => one.GetID() == rootID);
                if (aocStatus != null)
                {
                    string commonID = internalID.Substring(4);
                    // The reverse of the AOC rule in ToInternal: AOC20dSlave units are always exposed
                    // as AOC2, all others as AOC1.
                    string aocNoStr = (aocStatus.GetAOCType() == EAOCType.AOC20dSlave) ? "AOC2" : "AOC1";

                    return aocNoStr + commonID;
                }
            }

            return internalID;
        }

        /// <summary>
        /// Recursively builds a UC key value whose ID is the external form of the source ID;
        /// interfaces are tried in order bool, int, double, string, collection, struct, and the
        /// first match wins.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue ToRCKeyValue(Calvetix.GCKeyValueMetaData.IValueAbstruct srcValue)
        {
            string id = ToExternal(srcValue.GetID());

            IValueBool srcBool = srcValue as IValueBool;
            if (srcBool != null)
            {
                return new UCKeyValueBool(id, srcBool.GetValue());
            }

            IValueInt srcInt = srcValue as IValueInt;
            if (srcInt != null)
            {
                return new UCKeyValueInt(id, srcInt.GetValue());
            }

            IValueDouble srcDouble = srcValue as IValueDouble;
            if (srcDouble != null)
            {
                return new UCKeyValueDouble(id, srcDouble.GetValue());
            }

            IValueString srcString = srcValue as IValueString;
            if (srcString != null)
            {
                return new UCKeyValueString(id, srcString.GetValue());
            }

            IValueCollection srcCollection = srcValue as IValueCollection;
            if (srcCollection != null)
            {
                // 1個当たりのデフォルト値で１配列型を作る.
                IKeyValueFactory collectionFactory = new GCZStatusKeyValueFactory(_current, new IValueAbstruct[] { srcCollection.GetDefaultElement() });
                UCKeyValueCollection rcCollectionValue = new UCKeyValueCollection(id, collectionFactory);

                // 配列の中味を変換した変更後配列型変数を作って変更.
                foreach (IValueAbstruct srcElement in srcCollection)
                {
                    // Each element ID is converted on its own; elements of an unsupported type
                    // come back null and are left out.
                    var rcElement = ToRCKeyValue(srcElement);
                    if (rcElement != null)
                        rcCollectionValue.Add(rcElement);
                }

                return rcCollectionValue;
            }

            IValueStruct srcStruct = srcValue as IValueStruct;
            if (srcStruct != null)
            {
                // For a struct, the factory gets every member as a default, while for a collection
                // it gets only the single default element.
                IKeyValueFactory structFactory = new GCZStatusKeyValueFactory(_current, srcStruct.ToArray());
                UCKeyValueCollection rcStructValue = new UCKeyValueCollection(id, structFactory);

                // 要素それぞれを変換して変更後値として加える.
                foreach (IValueAbstruct srcElement in srcStruct)
                {
                    var rcElement = ToRCKeyValue(srcElement);
                    if (rcElement != null)
                        rcStructValue.Add(rcElement);
                }

                return rcStructValue;
            }

            // A value implementing none of the six interfaces yields null, which the collection
            // and struct branches skip.
            return null;
        }

        /// <summary>
        /// Needs defaultValue as a typed template: it selects the target type and supplies
        /// CreateChanged, so a source whose kind differs from the template returns null.
        /// </summary>
        public IValueAbstruct ToValue(IValueAbstruct defaultValue, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue srcKeyValue)
        {
            var dstBool = defaultValue as IValueBool;
            var srcBool = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;
            if (dstBool != null && srcBool != null)
            {
                return dstBool.CreateChanged(srcBool.Value);
            }

            var dstInt = defaultValue as IValueInt;
            var srcInt = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
            if (dstInt != null && srcInt != null)
            {
                return dstInt.CreateChanged(srcInt.Value);
            }

            var dstdouble = defaultValue as IValueDouble;
            var srcdouble = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
            if (dstdouble != null && srcdouble != null)
            {
                return dstdouble.CreateChanged(srcdouble.Value);
            }

            var dstString = defaultValue as IValueString;
            var srcString = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;
            if (dstString != null && srcString != null)
            {
                return dstString.CreateChanged(srcString.Value);
            }

            // UC collections carry both internal collections and structs; the default value's
            // interface picks the branch, with IValueCollection tested first.
            var srcCollection = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection;
            var dstCollection = defaultValue as IValueCollection;
            if (dstCollection != null && srcCollection != null)
            {
                // A collection template has a single default element, so every source entry is
                // matched against that one element's ID.
                List<IValueAbstruct> defaultList = new List<IValueAbstruct>() { dstCollection.GetDefaultElement() };
                var memberList = this.CreateMembers(defaultList, srcCollection);

                return dstCollection.CreateChanged(memberList);
            }

            var srcStruct = srcKeyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection;
            var dstStruct = defaultValue as IValueStruct;
            if (dstStruct != null && srcStruct != null)
            {
                // Struct members are matched to the template's own members, so entries with no
                // counterpart are dropped.
                var memberList = this.CreateMembers(dstStruct.ToList(), srcStruct);

                return dstStruct.CreateChanged(memberList.ToArray());
            }

            return null;
        }

        /// <summary>
        /// Keeps source order and builds one member per entry whose internal ID equals a template
        /// member's ID; entries with no match are silently skipped.
        /// </summary>
        private List<IValueAbstruct> CreateMembers(List<IValueAbstruct> defaultMemberValues, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection collectionRCValue)
        {
            List<IValueAbstruct> memberValues = new List<IValueAbstruct>();

            foreach (var argMember in collectionRCValue.Entries)
            {
                // Entry IDs arrive in external form and must be converted before they can be
                // compared with template IDs.
                string intrenalID = this.ToInternal(argMember.ID);
                var defaultMember = defaultMemberValues.FirstOrDefault(oneMember => oneMember.GetID() == intrenalID);
                if (defaultMember != null)
                {
                    // Recursion through ToValue lets nested collections and structs be rebuilt
                    // with their own templates.
                    var member = this.ToValue(defaultMember, argMember);
                    memberValues.Add(member);
                }
            }

            return memberValues;
        }
    }
}
