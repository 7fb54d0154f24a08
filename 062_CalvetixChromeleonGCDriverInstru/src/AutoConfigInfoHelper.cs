/*
 * Converts index-matched arrays of auto-config IDs and settings to and from an XML string, and to
 * and from lists of AutoConfigInfo. The XML has an AutoConfigInfos root with one AutoConfigInfo
 * child per pair, and each child holds an AutoConfigID and an AutoConfigSetting element. The array
 * form of the parse calls the list parse, so both forms read the XML the same way. Position i in
 * one array always belongs with position i in the other.
 */
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class AutoConfigInfoHelper
    {
        /// <summary>
        /// The private constructor blocks instances; every member is static.
        /// </summary>
        private AutoConfigInfoHelper()
        {
        }

        /// <summary>
        /// The loop count comes from ids, so settings needs at least that many entries; extra
        /// settings are dropped. For example, ids {"A"} and settings {"1"} give one AutoConfigInfo
        /// with AutoConfigID A and AutoConfigSetting 1.
        /// </summary>
        public static string GetOutputString(string[] ids, string[] settings)
        {
            XElement tmpElement = new XElement("AutoConfigInfos");

            int count = ids.Count();
            for (int i = 0; i < count; i++)
            {
                tmpElement.Add(new XElement(
                    "AutoConfigInfo",
                    new XElement("AutoConfigID", ids[i]),
                    new XElement("AutoConfigSetting", settings[i])
                    ));
            }

            return tmpElement.ToString();
        }

        /// <summary>
        /// Null input gives null, not an empty list. XElement.Parse throws on malformed XML, and an
        /// AutoConfigInfo that lacks either child throws when Value is read from the null element.
        /// </summary>
        public static List<AutoConfigInfo> ParseOutputString(string output)
        {
            if (output == null)
            {
                return null;
            }
            List<AutoConfigInfo> ret = new List<AutoConfigInfo>();
            XElement acInfoElement = XElement.Parse(output);
            foreach (var oneEle in acInfoElement.Elements("AutoConfigInfo"))
            {
                string id = oneEle.Element("AutoConfigID").Value;
                string setting = oneEle.Element("AutoConfigSetting").Value;
                ret.Add(new AutoConfigInfo(id, setting));
            }
            return ret;
        }

        /// <summary>
        /// Null input passes through as two null arrays; otherwise the list parse runs and its
        /// result is split by index.
        /// </summary>
        public static void ParseOutputString(string output, out string[] ids, out string[] settings)
        {
            if (output == null)
            {
                ids = null;
                settings = null;
                return;
            }
            List<AutoConfigInfo> infos = ParseOutputString(output);
            ids = new string[infos.Count];
            settings = new string[infos.Count];
            for (int i = 0; i < infos.Count; i++)
            {
                ids[i] = infos[i].ID;
                settings[i] = infos[i].AutoConfigSetting;
            }
        }

        /// <summary>
        /// Uses the same precondition as GetOutputString: settings must be at least as long as ids.
        /// </summary>
        public static List<AutoConfigInfo> ArrayToList(string[] ids, string[] settings)
        {
            int count = ids.Count();
            List<AutoConfigInfo> ret = new List<AutoConfigInfo>();
            for (int i = 0; i < count; i++)
            {
                ret.Add(new AutoConfigInfo(ids[i], settings[i]));
            }
            return ret;
        }

        public static void ListToArray(List<AutoConfigInfo> infos, out string[] ids, out string[] settings)
        {
            int count = infos.Count;
            // Both arrays take the list's length, so a list of zero items gives two empty arrays.
            ids = new string[infos.Count];
            settings = new string[infos.Count];
            for (int i = 0; i < infos.Count; i++)
            {
                ids[i] = infos[i].ID;
                settings[i] = infos[i].AutoConfigSetting;
            }
        }
    }
}
