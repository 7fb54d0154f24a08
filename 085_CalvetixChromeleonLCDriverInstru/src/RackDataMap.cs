/*
 * Pairs an ID with a display text and builds such pairs for a unit's rack types and for the
 * MTPOrderType values. Display texts come from resource strings keyed by a prefix plus the
 * upper-cased ID: rack ID "abc" looks up "RACKTYPE_ABC", and MTP order names use "MTPORDERTYPE_".
 * A missing resource, or an exception during lookup, falls back to the ID itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// ラックのIDと表示名の対応を保持するクラス。
    /// </summary>
    public class RackDataMap
    {
        /// <summary>
        /// 識別に利得用の一意なID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 表示用テキスト名
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Leaves ID and DisplayText null.
        /// </summary>
        public RackDataMap()
        {

        }

        /// <summary>
        /// comst
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayText"></param>
        public RackDataMap(string id, string displayText)
        {
            this.ID = id;
            this.DisplayText = displayText;
        }

        /// <summary>
        /// Autosamplerの項目を取得する
        /// </summary>
        /// <returns></returns>
        public static List<RackDataMap> GetRackTypeList(string rackUnitID)
        {
            List<RackDataMap> items = new List<RackDataMap>();
            var rackDef = new RackDefinitions();
            // Items follow the order in which RackDefinitions returns the rack types.
            var rackIDs = rackDef.GetRackTypes(rackUnitID);
            foreach (var rackID in rackIDs)
            {
                string displayText = rackID;
                string resourceName = string.Empty;
                try
                {
                    resourceName = string.Format("RACKTYPE_{0}", rackID.ToUpperInvariant());
                    // GetString returns null for a missing key, which the ?? replaces with the ID;
                    // a null rack ID throws in ToUpperInvariant, and the catch keeps the ID.
                    displayText = Properties.Resources.ResourceManager.GetString(resourceName) ?? rackID;
                }
                catch
                {
                    // error -> 言語対応が施されていない場合
                    displayText = rackID;
                }
                items.Add(new RackDataMap(rackID, displayText));
            }
            return items;
        }

        public static List<RackDataMap> GetMTPOrderList()
        {
            List<RackDataMap> items = new List<RackDataMap>();

            // Only the enum names are used, so each item's ID is the name, not the numeric value.
            string[] MTPOrderNames = Enum.GetNames(typeof(MTPOrderType));
            Array vals = Enum.GetValues(typeof(MTPOrderType));

            for (int i = 0; i < MTPOrderNames.Length; i++)
            {
                string orderName = MTPOrderNames[i];

                string displayText = orderName;
                string resourceName = string.Empty;
                try
                {
                    resourceName = string.Format("MTPORDERTYPE_{0}", orderName.ToUpperInvariant());
                    displayText = Properties.Resources.ResourceManager.GetString(resourceName) ?? orderName;
                }
                catch
                {
                    // error -> 言語対応が施されていない場合
                    displayText = orderName;
                }
                items.Add(new RackDataMap(orderName, displayText));
            }

            return items;
        }

        /// <summary>
        /// 表示名を取得する　
        /// </summary>
        /// <param name="rackID"></param>
        /// <returns></returns>
        public static string GetDisplayRackName(string rackID)
        {
            string displayText = rackID;
            string resourceName = string.Empty;
            try
            {
                // A null rackID makes ToUpperInvariant throw, and the catch then returns null.
                resourceName = string.Format("RACKTYPE_{0}", rackID.ToUpperInvariant());
                displayText = Properties.Resources.ResourceManager.GetString(resourceName) ?? rackID;
            }
            catch
            {
                // error -> 言語対応が施されていない場合
                displayText = rackID;
            }
            return displayText;
        }

        /// <summary>
        /// 表示名を取得する　
        /// </summary>
        /// <param name="rackID"></param>
        /// <returns></returns>
        public static string GetDisplayMTPOrder(MTPOrderType mtpOrder)
        {
            // A value not defined in MTPOrderType turns into its number: 99 gives "99", then key
            // "MTPORDERTYPE_99", and without such a resource the display text "99".
            string displayText = mtpOrder.ToString();
            string resourceName = string.Empty;
            try
            {
                resourceName = string.Format("MTPORDERTYPE_{0}", displayText.ToUpperInvariant());
                displayText = Properties.Resources.ResourceManager.GetString(resourceName) ?? mtpOrder.ToString();
            }
            catch
            {
                displayText = mtpOrder.ToString();
            }
            return displayText;
        }
    }
}
