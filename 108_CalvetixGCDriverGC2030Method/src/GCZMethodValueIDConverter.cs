/*
 * Translates method value IDs between two forms. In the external form, the fourth character of an
 * Inj, AFT or AOC ID names an injector, a port or an AOC kind. In the internal form, it names the
 * line the matching method sits on. The lookups read the injector, AFT and AOC methods of the
 * GCZMethodData given to the constructor. ToRCKeyValue walks an internal value tree into key-value
 * objects with external IDs, and ToValue walks key-value objects back using existing values as
 * templates. CreateMembers links the two directions by converting each entry ID with ToInternal
 * before matching its template.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;

using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCZMethodValueIDConverter : IValueIDConverter, IValueConverter
    {
        public GCZMethodValueIDConverter(GCZMethodData current)
        {
            _current = current;
        }

        public string ToInternal(string externalID)
        {
            // The length test guarantees Substring(4) is valid; a bare root ID such as
            // "Inj2Method" converts as well, as in ToExternal.
            if (10 <= externalID.Length && externalID.StartsWith("Inj") && externalID.Substring(4).StartsWith("Method"))
            {
                // The first four characters are parsed as an InjNo name. A name that does not
                // parse throws, and the catch returns the ID unchanged.
                string injNord = externalID.Substring(0, 4);
                try
                {
                    InjNo injNo = (InjNo)Enum.Parse(typeof(InjNo), injNord);
                    var injMethod = _current.InjsMethod.OfType<InjMethod>().FirstOrDefault(one => one.GetInjNo() == injNo);
                    if (injMethod == null)
                    {
                        return externalID;
                    }

                    string valueIDPart = externalID.Substring(4);
                    // Any line other than Line2 maps to 1. The rest of the ID from index 4 on is
                    // kept, so only the fourth character changes. For example, "Inj2Method" whose
                    // injector sits on Line1 becomes "Inj1Method".
                    int lineno = (injMethod.GetLineNo() == ELineNo.Line2) ? 2 : 1;
                    return "Inj" + lineno + valueIDPart;
                }
                catch
                {
                    return externalID;
                }
            }
            else if (10 <= externalID.Length && externalID.StartsWith("AFT") && externalID.Substring(4).StartsWith("Method"))
            {
                string portNord = externalID.Substring(0, 4);
                try
                {
                    AFTNo portNo = (AFTNo)Enum.Parse(typeof(AFTNo), portNord);
                    // The port is matched by value. If no AFT method has that port, the external
                    // ID is returned as given.
                    var aftMethod = _current.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(one => one.GetPortNo() == portNo);
                    if (aftMethod == null)
                    {
                        return externalID;
                    }

                    string valueIDPart = externalID.Substring(4);
                    int lineno = (aftMethod.GetLineNo() == ELineNo.Line2) ? 2 : 1;
                    // For example, when the method found for "AFT2MethodX" sits on Line1, the
                    // result is "AFT1MethodX".
                    return "AFT" + lineno + valueIDPart;
                }
                catch
                {
                    return externalID;
                }
            }

            else if (10 <= externalID.Length && externalID.StartsWith("AOC") && externalID.Substring(4).StartsWith("Method"))
            {
                string aocType = externalID.Substring(0, 4);
                int lineno = 0;

                // AOC1 picks the first AOC method that is not an AOC20dSlave and sits on a line.
                // AOC2 picks the first AOC20dSlave, whatever its line.
                if (aocType == "AOC1")
                {
                    var aoc1Method = _current.AOCsMethod.OfType<AOCMethod>()
                        .FirstOrDefault(one => one.GetAOCType() != EAOCType.AOC20dSlave && one.GetLineNo() != ELineNo.NotInLine);
                    if (aoc1Method == null)
                    {
                        return externalID;
                    }
                    lineno = (aoc1Method.GetLineNo() == ELineNo.Line2) ? 2 : 1;
                }

                if (aocType == "AOC2")
                {
                    var aoc2Method = _current.AOCsMethod.OfType<AOCMethod>()
                        .FirstOrDefault(one => one.GetAOCType() == EAOCType.AOC20dSlave);
                    if (aoc2Method == null)
                    {
                        return externalID;
                    }
                    lineno = (aoc2Method.GetLineNo() == ELineNo.Line2) ? 2 : 1;
                }

                // No enum parse happens in this branch, so it needs no try block. Only the fourth
                // character is replaced.
                string valueIDPart = externalID.Substring(4);
                return "AOC" + lineno + valueIDPart;
            }
            return externalID;
        }
        public string ToExternal(string internalID)
        {
            // Substring(0, 10) needs at least ten characters; an ID that matches no method is
            // returned unchanged.
            if (10 <= internalID.Length && internalID.StartsWith("Inj") && internalID.Substring(4).StartsWith("Method"))
            {
                // The ten-character root, such as "Inj1Method", must equal a method's own ID. The
                // line digit is then replaced by the method's injector number, written as its enum
                // name.
                string rootID = internalID.Substring(0, 10);
                InjMethod injMethod = _current.InjsMethod.OfType<InjMethod>().FirstOrDefault(one => one.GetID() == rootID);
                if (injMethod != null)
                {
                    string valueIDPart = internalID.Substring(4);
                    return injMethod.GetInjNo() + valueIDPart;
                }
            }

            // The three prefix tests are separate ifs, but the prefixes exclude each other, so at
            // most one branch returns.
            if (10 <= internalID.Length && internalID.StartsWith("AFT") && internalID.Substring(4).StartsWith("Method"))
            {
                string rootID = internalID.Substring(0, 10);
                AFTMethod aftMethod = _current.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(one => one.GetID() == rootID);
                if (aftMethod != null)
                {
                    string valueIDPart = internalID.Substring(4);
                    return aftMethod.GetPortNo() + valueIDPart;
                }
            }

            if (10 <= internalID.Length && internalID.StartsWith("AOC") && internalID.Substring(4).StartsWith("Method"))
            {
                string rootID = internalID.Substring(0, 10);
                AOCMethod aocMethod = _current.AOCsMethod.OfType<AOCMethod>().FirstOrDefault(one => one.GetID() == rootID);
                if (aocMethod != null)
                {
                    string valueIDPart = internalID.Substring(4);
                    // The AOC kind decides the digit: an AOC20dSlave becomes AOC2 and every other
                    // kind becomes AOC1. This is the reverse of the selection in ToInternal.
                    string aocType = (aocMethod.GetAOCType() == EAOCType.AOC20dSlave) ? "AOC2" : "AOC1";
                    return aocType + valueIDPart;
                }
            }

            return internalID;
        }

        /// <summary>
        /// Type tests run in the order bool, int, double, string, collection, struct, and the first
        /// match decides the key-value type. A value of any other type yields null.
        /// </summary>
        public IUCKeyValue ToRCKeyValue(IValueAbstruct srcValue)
        {
            string externalID = ToExternal(srcValue.GetID());

            IValueBool valueBool = srcValue as IValueBool;
            if (valueBool != null)
            {
                return new UCKeyValueBool(externalID, valueBool.GetValue());
            }

            IValueInt valueInt = srcValue as IValueInt;
            if (valueInt != null)
            {
                return new UCKeyValueInt(externalID, valueInt.GetValue());
            }

            IValueDouble valueDouble = srcValue as IValueDouble;
            if (valueDouble != null)
            {
                return new UCKeyValueDouble(externalID, valueDouble.GetValue());
            }

            IValueString valueString = srcValue as IValueString;
            if (valueString != null)
            {
                return new UCKeyValueString(externalID, valueString.GetValue());
            }


            IValueCollection hidCollection = srcValue as IValueCollection;
            if (hidCollection != null)
            {
                // The factory gets the collection's default element as its only template, so
                // entries added later on the key-value side can be built from it.
                IKeyValueFactory factory = new GCZMethodKeyValueFactory(_current, new IValueAbstruct[] { hidCollection.GetDefaultElement() });

                UCKeyValueCollection collection = new UCKeyValueCollection(externalID, factory);
                foreach (IValueAbstruct oneDataValue in hidCollection)
                {
                    // Children are converted recursively by this same method. A child whose type
                    // is not handled comes back null and is left out rather than stored.
                    IUCKeyValue childKeyValue = ToRCKeyValue(oneDataValue);
                    if (childKeyValue != null)
                    {
                        collection.Add(childKeyValue);
                    }
                }
                return collection;
            }



            IValueStruct hidValue = srcValue as IValueStruct;
            if (hidValue != null)
            {
                // For a struct, every member value serves as a template for the factory, not just
                // one default element.
                IKeyValueFactory factory = new GCZMethodKeyValueFactory(_current, hidValue.ToArray());

                UCKeyValueCollection collection = new UCKeyValueCollection(externalID, factory);
                foreach (IValueAbstruct oneDataValue in hidValue)
                {
                    IUCKeyValue childKeyValue = ToRCKeyValue(oneDataValue);
                    if (childKeyValue != null)
                    {
                        collection.Add(childKeyValue);
                    }
                }
                return collection;
            }
            return null;
        }

        /// <summary>
        /// Both sides must be of matching kind. The default value supplies the target, and its
        /// CreateChanged builds a new value holding the incoming data. A kind mismatch on every
        /// test falls through to null.
        /// </summary>
        public IValueAbstruct ToValue(IValueAbstruct defaultValue, IUCKeyValue srcKeyValue)
        {
            IValueBool valueBoolDefault = defaultValue as IValueBool;
            IUCKeyValueBool ucBool = srcKeyValue as IUCKeyValueBool;
            if (valueBoolDefault != null && ucBool != null)
            {
                return valueBoolDefault.CreateChanged(ucBool.Value);
            }

            IValueInt valueIntDefault = defaultValue as IValueInt;
            IUCKeyValueInt ucInt = srcKeyValue as IUCKeyValueInt;
            if (valueIntDefault != null && ucInt != null)
            {
                return valueIntDefault.CreateChanged(ucInt.Value);
            }

            IValueDouble valueDoubleDefault = defaultValue as IValueDouble;
            IUCKeyValueDouble ucDouble = srcKeyValue as IUCKeyValueDouble;
            if (valueDoubleDefault != null && ucDouble != null)
            {
                return valueDoubleDefault.CreateChanged(ucDouble.Value);
            }

            IValueString valueStringDefault = defaultValue as IValueString;
            IUCKeyValueString ucString = srcKeyValue as IUCKeyValueString;
            if (valueStringDefault != null && ucString != null)
            {
                return valueStringDefault.CreateChanged(ucString.Value);
            }

            IUCKeyValueCollection ucCollection = srcKeyValue as IUCKeyValueCollection;
            IValueCollection valueCollecttionDefault = defaultValue as IValueCollection;
            if (valueCollecttionDefault != null && ucCollection != null)
            {
                // Every collection entry is matched against this single default element, so
                // CreateMembers drops any entry whose internal ID differs from it.
                List<IValueAbstruct> defaultMemberValues = new List<IValueAbstruct>() { valueCollecttionDefault.GetDefaultElement() };
                List<IValueAbstruct> createdValues = CreateMembers(defaultMemberValues, ucCollection);
                return valueCollecttionDefault.CreateChanged(createdValues);
            }


            IValueStruct valueDefault = defaultValue as IValueStruct;
            // ucCollection was cast above, so a struct default is filled from the same key-value
            // collection.
            if (valueDefault != null && ucCollection != null)
            {
                List<IValueAbstruct> createdValues = CreateMembers(valueDefault.ToList(), ucCollection);
                return valueDefault.CreateChanged(createdValues.ToArray());
            }

            return null;
        }

        /// <summary>
        /// Output order follows the key-value entries, not the templates. An entry whose converted
        /// ID has no template is skipped, so a struct can come back with fewer members than its
        /// default.
        /// </summary>
        private List<IValueAbstruct> CreateMembers(List<IValueAbstruct> defaultMemberValues, IUCKeyValueCollection collectionRCValue)
        {
            List<IValueAbstruct> newValues = new List<IValueAbstruct>();
            foreach (IUCKeyValue memberRCValue in collectionRCValue.Entries)
            {
                // Entry IDs arrive in external form, so each is converted before comparison with
                // the internal template IDs.
                string intrenalID = ToInternal(memberRCValue.ID);
                IValueAbstruct defaultValue = defaultMemberValues.FirstOrDefault(oneMember => oneMember.GetID() == intrenalID);
                if (defaultValue != null)
                {
                    IValueAbstruct newValue = ToValue(defaultValue, memberRCValue);
                    newValues.Add(newValue);
                }
            }
            return newValues;
        }

        /// <summary>
        /// Set once by the constructor. Every ID lookup reads the methods it holds at the time of
        /// the call.
        /// </summary>
        private GCZMethodData _current;
    }
}
