/*
 * Turns flag enum values used for log output into comma-separated text, once in the current UI
 * language and once from the invariant-culture resources. Each Extract overload splits a value
 * into its set members, leaving out the zero member. The matching Get overload looks each member
 * up in HS20LogEnumResources under a key made of the enum type name, an underscore and the member
 * name. The two overload pairs differ only in the enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.GCDriver.HS20Definitions;
using System.Text;
using System.Globalization;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ログ出力用に文字列に変換する enum を管理するリソース
    /// </summary>
    public class HS20LogEnumStrings
    {
        /// <summary>
        /// Splits a flag value into the individual set flags in enum declaration order. The zero
        /// member NotExtended is left out, so it never appears in the text.
        /// </summary>
        private List<OvenEquilExtendedReasons> Extract(OvenEquilExtendedReasons value)
        {
            List<OvenEquilExtendedReasons> results = new List<OvenEquilExtendedReasons>();
            // Members come in the order Enum.GetValues returns them, and that order sets the order
            // of the joined text.
            List<OvenEquilExtendedReasons> allValues = Enum.GetValues(typeof(OvenEquilExtendedReasons)).OfType<OvenEquilExtendedReasons>().ToList();
            // The zero member must be removed, because (value & 0) == 0 always holds and it would
            // otherwise be listed for every value.
            allValues.Remove(OvenEquilExtendedReasons.NotExtended);

            // Any member whose bits are all present in value is kept, so a member that itself
            // combines several flags would be listed alongside its parts.
            foreach (OvenEquilExtendedReasons one in allValues)
            {
                // For example, value 0b0110 yields the members 0b0010 and 0b0100.
                if ((value & one) == one)
                {
                    results.Add(one);
                }
            }

            return results;
        }

        /// <summary>
        /// This follows the same splitting rule as the OvenEquilExtendedReasons overload, with
        /// the zero member NoResults left out.
        /// </summary>
        private List<HS20SamplingLog.RunResults> Extract(HS20SamplingLog.RunResults value)
        {
            List<HS20SamplingLog.RunResults> results = new List<HS20SamplingLog.RunResults>();
            List<HS20SamplingLog.RunResults> allValues = Enum.GetValues(typeof(HS20SamplingLog.RunResults)).OfType<HS20SamplingLog.RunResults>().ToList();
            // As in the other overload, without this removal the zero member would match every
            // value, including those with flags set.
            allValues.Remove(HS20SamplingLog.RunResults.NoResults);

            foreach (HS20SamplingLog.RunResults one in allValues)
            {
                if ((value & one) == one)
                {
                    results.Add(one);
                }
            }

            return results;
        }

        /// <summary>
        /// 指定された値を持つ enum (ReadyExtendedReasons, OvenEquilExtendedReasons,HS20SamplingLog.RunResults) のローカライズ文字列を取得する。
        /// </summary>
        /// <param name="value">enum の値</param>
        /// <param name="displayName">enum のローカライズ文字列</param>
        /// <param name="displayNameEN">enum の英語の文字列</param>
        public void Get(OvenEquilExtendedReasons value, out string displayName, out string displayNameEN)
        {
            string targetEnumName = typeof(OvenEquilExtendedReasons).Name;
            ResourceManager rm = HS20LogEnumResources.ResourceManager;
            // When value is zero the list is empty, and both outputs end up as empty strings.
            List<OvenEquilExtendedReasons> reasons = Extract(value);
            StringBuilder displayNameSB = new StringBuilder();
            StringBuilder displayNameENSB = new StringBuilder();
            string tmpDisplayName;
            string tmpDisplayNameEN;
            foreach (OvenEquilExtendedReasons one in reasons)
            {
                // The key is the type name, an underscore and the member name. The one-argument
                // GetString uses the current UI culture, and the second call reads the invariant
                // (neutral) resources.
                tmpDisplayName = rm.GetString(targetEnumName + "_" + one.ToString());
                tmpDisplayNameEN = rm.GetString(targetEnumName + "_" + one.ToString(), CultureInfo.InvariantCulture);

                // A missing resource falls back to the member name, so each set flag always
                // contributes exactly one entry to both outputs.
                tmpDisplayName = tmpDisplayName ?? one.ToString();
                tmpDisplayNameEN = tmpDisplayNameEN ?? one.ToString();

                displayNameSB.Append(tmpDisplayName);
                displayNameENSB.Append(tmpDisplayNameEN);
                // A separator follows every entry except the last; the members are distinct, so
                // IndexOf returns each one's own position.
                if (reasons.IndexOf(one) < reasons.Count() - 1)
                {
                    displayNameSB.Append(", ");
                    displayNameENSB.Append(", ");
                }
            }

            displayName = displayNameSB.ToString();
            displayNameEN = displayNameENSB.ToString();
        }

        /// <summary>
        /// 指定された値を持つ enum (ReadyExtendedReasons, OvenEquilExtendedReasons,HS20SamplingLog.RunResults) のローカライズ文字列を取得する。
        /// </summary>
        /// <param name="value">enum の値</param>
        /// <param name="displayName">enum のローカライズ文字列</param>
        /// <param name="displayNameEN">enum の英語の文字列</param>
        public void Get(HS20SamplingLog.RunResults value, out string displayName, out string displayNameEN)
        {
            string targetEnumName = typeof(HS20SamplingLog.RunResults).Name;
            ResourceManager rm = HS20LogEnumResources.ResourceManager;
            List<HS20SamplingLog.RunResults> reasons = Extract(value);
            StringBuilder displayNameSB = new StringBuilder();
            StringBuilder displayNameENSB = new StringBuilder();
            string tmpDisplayName;
            string tmpDisplayNameEN;
            int index;
            foreach (HS20SamplingLog.RunResults one in reasons)
            {
                // Same lookup and fallback as the other overload, with keys prefixed by
                // RunResults, the nested type's own name.
                tmpDisplayName = rm.GetString(targetEnumName + "_" + one.ToString());
                tmpDisplayNameEN = rm.GetString(targetEnumName + "_" + one.ToString(), CultureInfo.InvariantCulture);

                tmpDisplayName = tmpDisplayName ?? one.ToString();
                tmpDisplayNameEN = tmpDisplayNameEN ?? one.ToString();

                displayNameSB.Append(tmpDisplayName);
                displayNameENSB.Append(tmpDisplayNameEN);
                index = reasons.IndexOf(one);
                // The same last-entry check as before, with the position held in index.
                if (index < reasons.Count() - 1)
                {
                    displayNameSB.Append(", ");
                    displayNameENSB.Append(", ");
                }
            }

            displayName = displayNameSB.ToString();
            displayNameEN = displayNameENSB.ToString();
        }
    }
}
