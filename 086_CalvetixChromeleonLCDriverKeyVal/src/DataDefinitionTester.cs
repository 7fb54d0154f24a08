/*
 * Checks a tree of data definitions for consistency and returns every problem found as
 * concatenated text; an empty string means none were found. Validate starts a depth-first walk
 * over the members of the root struct, and each member runs four checks in a fixed order:
 * duplicate ID, CreateChanged type round-trip, presence of related IDs, and range and default
 * consistency. One ID list is shared by the whole walk, so duplicates are caught across nesting
 * levels. The root is passed down unchanged, so every dependency lookup searches the entire tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// 与えられたIIDDataStructの妥当性検査を行います
    /// </summary>
    public class DataDefinitionTester
    {
        /// <summary>
        /// Records the entry's ID in the shared list, or reports it if it is already there. A
        /// duplicate is not added again, but it stays in the list, so later repeats are reported
        /// too. For example, IDs A, B, A give one line: "[A] same ID found at" followed by the full
        /// type name of the second A.
        /// </summary>
        private string CheckIDAndAddToList(IIDData oneEntry, List<string> idCollection)
        {
            var builder = new StringBuilder();
            // The lookup is a linear scan of the list, so the cost grows with the number of IDs
            // already seen in the tree.
            if (idCollection.Contains(oneEntry.GetID()))
            {
                builder.Append("[");
                builder.Append(oneEntry.GetID());
                builder.Append("] same ID found at ");
                builder.AppendLine(oneEntry.GetType().FullName);
                return builder.ToString();
            }
            idCollection.Add(oneEntry.GetID());
            return builder.ToString();
        }

        /// <summary>
        /// Round-trip check: rebuilding the entry from its own current value must yield an entry of
        /// the same concrete type. Types are compared by full name, and the message lists the
        /// expected and actual types.
        /// </summary>
        private string CreateChangedTest(IIDData oneEntry)
        {
            var builder = new StringBuilder();
            var changed = oneEntry.CreateChanged(oneEntry.GetValue());
            var originalType = oneEntry.GetType().FullName;
            var changedType = changed.GetType().FullName;
            if (originalType != changedType)
            {
                builder.Append("[");
                builder.Append(oneEntry.GetID());
                builder.Append("] has an error in CreateChanged (expected type:");
                builder.Append(originalType);
                builder.Append(" actual type:");
                builder.AppendLine(changedType);
                return builder.ToString();
            }
            return builder.ToString();
        }

        /// <summary>
        /// Only entries implementing IMetaDataDependent are checked. The check looks only for the
        /// existence of each related ID, not where it sits.
        /// </summary>
        private string DependentFunctionTest(IIDData oneEntry, IIDDataStruct rootData)
        {
            var dependent = oneEntry as IMetaDataDependent;
            if (dependent == null)
            {
                return string.Empty;
            }
            var builder = new StringBuilder();
            var search = new DataSearchService();
            // Each related ID is searched from the root, not from the entry's parent, so a
            // dependency may point anywhere in the tree. Each missing ID adds its own line.
            foreach (var one in dependent.GetRelatedIDs())
            {
                if (search.Find(rootData, one) == null)
                {
                    builder.Append("[");
                    builder.Append(oneEntry.GetID());
                    builder.Append("]");
                    builder.Append("Not found related data. ");
                    builder.Append("ID:");
                    builder.AppendLine(one);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Runs the double, int, string-length and named-value checks in that order and returns
        /// only the first problem found. An entry that fits none of these interfaces yields an
        /// empty string.
        /// </summary>
        private string RangeTest(IIDData oneEntry)
        {
            var metaDouble = oneEntry as IMetaDataMinMaxDouble;
            if (metaDouble != null)
            {
                // Equal bounds are accepted: min 5 and max 5 pass, but min 5 and max 3 are
                // reported.
                if (metaDouble.GetMax() < metaDouble.GetMin())
                {
                    return "Invalid range (ID:" + oneEntry.GetID()
                        + ") min:" + metaDouble.GetMin().ToString()
                        + " max:" + metaDouble.GetMax().ToString();
                }
                // The default's type is checked before its value, because a bounds check needs a
                // double to compare.
                var defaultValue = oneEntry.GetDefault() as IValueDouble;
                if (defaultValue == null)
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") expected type:double actual type:" + oneEntry.GetDefault().GetType().FullName;
                }
                // Both bounds are inclusive: with min 0 and max 10, a default of 10 passes and
                // 10.5 is reported.
                if (metaDouble.GetMax() < defaultValue.GetValue()
                    || defaultValue.GetValue() < metaDouble.GetMin())
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") min:" + metaDouble.GetMin().ToString()
                        + " max:" + metaDouble.GetMax().ToString()
                        + " default:" + defaultValue.GetValue().ToString();
                }
            }
            var metaInt = oneEntry as IMetaDataMinMaxInt;
            if (metaInt != null)
            {
                if (metaInt.GetMax() < metaInt.GetMin())
                {
                    return "Invalid range (ID:" + oneEntry.GetID()
                        + ") min:" + metaInt.GetMin().ToString()
                        + " max:" + metaInt.GetMax().ToString();
                }
                var defaultValue = oneEntry.GetDefault() as IValueInt;
                if (defaultValue == null)
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") expected type:int actual type:" + oneEntry.GetDefault().GetType().FullName;
                }
                // Same inclusive rule for ints: with min 1 and max 3, a default of 0 or 4 is
                // reported.
                if (metaInt.GetMax() < defaultValue.GetValue()
                    || defaultValue.GetValue() < metaInt.GetMin())
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") min:" + metaInt.GetMin().ToString()
                        + " max:" + metaInt.GetMax().ToString()
                        + " default:" + defaultValue.GetValue().ToString();
                }
            }
            var metaString = oneEntry as IMetaDataMinMaxString;
            if (metaString != null)
            {
                if (metaString.GetMaxLength() < metaString.GetMinLength())
                {
                    return "Invalid range (ID:" + oneEntry.GetID()
                        + ") min:" + metaString.GetMinLength().ToString()
                        + " max:" + metaString.GetMaxLength().ToString();
                }
                var defaultValue = oneEntry.GetDefault() as IValueString;
                if (defaultValue == null)
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") expected type:String actual type:" + oneEntry.GetDefault().GetType().FullName;
                }
                // Compares the length of the default string, not its content: with min length 1
                // and max length 3, "abcd" (length 4) is reported.
                if (metaString.GetMaxLength() < defaultValue.GetValue().Length
                    || defaultValue.GetValue().Length < metaString.GetMinLength())
                {
                    return "Invalid default value (ID:" + oneEntry.GetID()
                        + ") min:" + metaString.GetMinLength().ToString()
                        + " max:" + metaString.GetMaxLength().ToString()
                        + " default:" + defaultValue.GetValue();
                }
            }
            var possibleString = oneEntry as IMetaDataPossibleString;
            // A fixed-choice entry with no named values at all is reported.
            if (possibleString != null && possibleString.GetNamedValues().Count() == 0)
            {
                return "No named values (ID:" + oneEntry.GetID() + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// Appends the four check results for each member in enumeration order, then descends into
        /// nested structures. It passes rootData and idCollection down unchanged so that lookups
        /// and duplicate detection span the whole tree.
        /// </summary>
        private string ValidateStructData(IIDDataStruct targetStructData, IIDDataStruct rootData, List<string> idCollection)
        {
            var builder = new StringBuilder();
            foreach (var oneEntry in targetStructData)
            {
                var check = CheckIDAndAddToList(oneEntry, idCollection);
                builder.Append(check);

                var createChanged = CreateChangedTest(oneEntry);
                builder.Append(createChanged);

                var dependentChanged = DependentFunctionTest(oneEntry, rootData);
                builder.Append(dependentChanged);

                var rangeTest = RangeTest(oneEntry);
                builder.Append(rangeTest);

                var structEntry = oneEntry as IIDDataStruct;
                if (structEntry != null)
                {
                    var result = ValidateStructData(structEntry, rootData, idCollection);
                    builder.Append(result);
                }
                // For a collection, only its element template is validated, and only when that
                // template is a struct; the elements it currently holds are not walked.
                var collectionEntry = oneEntry as IIDDataCollection;
                if (collectionEntry != null)
                {
                    var structElement = collectionEntry.GetEntryMetaData() as IIDDataStruct;
                    if (structElement != null)
                    {
                        var result = ValidateStructData(structElement, rootData, idCollection);
                        builder.Append(result);
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Public entry point. A fresh ID list is made per call, so IDs from earlier calls are not
        /// counted. The root's own ID is never added or checked; only its members are.
        /// </summary>
        public string Validate(IIDDataStruct structData)
        {
            var idCollection = new List<string>();
            return ValidateStructData(structData, structData, idCollection);
        }
    }
}
