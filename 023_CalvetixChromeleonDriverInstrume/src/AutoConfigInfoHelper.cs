/*
 * Moves auto-config data between three shapes: parallel ID and setting arrays, a list of
 * AutoConfigInfo, and an XML string. The XML has an AutoConfigInfos root with one AutoConfigInfo
 * element per entry. GetOutputString writes that XML and ParseOutputString reads it back. The
 * array overload of ParseOutputString calls the list overload first and then splits the result
 * into arrays. Values are stored as element text, so LINQ to XML escapes characters such as < and
 * & on output and restores them on parse. The array-based methods pair ids[i] with settings[i].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// AutoConfigInfo関連のヘルパークラス
    /// </summary>
    public class AutoConfigInfoHelper
    {
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        private AutoConfigInfoHelper() { }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// パラメータから出力用文字列を返す。
        /// </summary>
        /// <param name="ids">ID配列</param>
        /// <param name="settings">AutoConfig設定 配列</param>
        /// <returns>出力文字列</returns>
        /// <remarks>
        /// ID文字列内に特殊文字があってもかまわない。
        /// 内部でXMLにして出力する。
        /// </remarks>
        public static string GetOutputString(string[] ids, string[] settings)
        {
            XElement root = new XElement("AutoConfigInfos");
            // The loop count comes from ids alone. A settings array shorter than ids throws
            // IndexOutOfRangeException, and extra settings are ignored. A null ids makes Count
            // throw ArgumentNullException.
            int count = ids.Count();
            for (int i = 0; i < count; i++)
            {
                // Each pair becomes an AutoConfigInfo element with AutoConfigID and
                // AutoConfigSetting children. These are the exact names that ParseOutputString
                // looks up.
                root.Add(new XElement("AutoConfigInfo",
                    new XElement("AutoConfigID", ids[i]),
                    new XElement("AutoConfigSetting", settings[i])));
            }
            // Empty arrays still produce an empty AutoConfigInfos element, which parses back to an
            // empty list.
            return root.ToString();
        }

        /// <summary>
        /// 出力用文字列 をパラメータ情報に変換する。
        /// </summary>
        /// <param name="output">出力用文字列</param>
        /// <returns></returns>
        /// <remarks>
        /// ID文字列内に特殊文字があってもかまわない。
        /// 内部でXMLにして出力する。
        /// </remarks>
        public static List<AutoConfigInfo> ParseOutputString(string output)
        {
            // A null string maps to a null list, so null stays distinct from an empty list. An
            // empty or malformed string reaches XElement.Parse and throws XmlException.
            if (output == null)
            {
                return null;
            }
            List<AutoConfigInfo> autoConfigs = new List<AutoConfigInfo>();
            XElement root = XElement.Parse(output);
            // Only direct children of the root named AutoConfigInfo are read; any other children
            // are skipped. Each entry needs both an AutoConfigID child and an AutoConfigSetting
            // child, or Element returns null and reading Value throws NullReferenceException.
            foreach (var maker in root.Elements("AutoConfigInfo"))
            {
                string id = maker.Element("AutoConfigID").Value;
                string setting = maker.Element("AutoConfigSetting").Value;
                autoConfigs.Add(new AutoConfigInfo(id, setting));
            }
            return autoConfigs;
        }

        /// <summary>
        /// 出力用文字列 をパラメータ情報に変換する。
        /// </summary>
        /// <param name="output">出力用文字列</param>
        /// <param name="ids">ID配列</param>
        /// <param name="settings">AutoConfig設定 配列</param>
        /// <returns></returns>
        /// <remarks>
        /// ID文字列内に特殊文字があってもかまわない。
        /// 内部でXMLにして出力する。
        /// </remarks>
        public static void ParseOutputString(string output, out string[] ids, out string[] settings)
        {
            // Null input sets both output arrays to null, matching the null list that the other
            // overload returns.
            if (output == null)
            {
                ids = null;
                settings = null;
                return;
            }
            // This reuses the list parser, so the order of entries in the XML becomes the order of
            // the arrays.
            List<AutoConfigInfo> autoConfigs = ParseOutputString(output);
            ids = new string[autoConfigs.Count];
            settings = new string[autoConfigs.Count];
            for (int i = 0; i < autoConfigs.Count; i++)
            {
                ids[i] = autoConfigs[i].ID;
                settings[i] = autoConfigs[i].AutoConfigSetting;
            }
        }

        /// <summary>
        /// AutoConfigInfo情報をパラメータ配列から生成する。
        /// </summary>
        /// <param name="ids">ID文字列配列</param>
        /// <param name="settings">設定情報文字列配列</param>
        /// <returns>AutoConfigInfoのリスト</returns>
        public static List<AutoConfigInfo> ArrayToList(string[] ids, string[] settings)
        {
            // As in GetOutputString, ids sets the count and settings is read at the same index. A
            // settings array shorter than ids therefore throws.
            int count = ids.Count();
            List<AutoConfigInfo> infos = new List<AutoConfigInfo>();

            for (int i = 0; i < count; i++)
            {
                infos.Add(new AutoConfigInfo(ids[i], settings[i]));
            }

            return infos;
        }

        /// <summary>
        /// AutoConfigInfo情報をリストから 配列 を生成する。
        /// </summary>
        /// <param name="infos">AutoConfigInfoのリスト</param>
        /// <param name="ids">ID文字列配列</param>
        /// <param name="settings">設定情報文字列配列</param>
        public static void ListToArray(List<AutoConfigInfo> infos, out string[] ids, out string[] settings)
        {
            // The arrays are sized from the list. An empty list gives two empty arrays, and a null
            // list throws NullReferenceException.
            ids = new string[infos.Count];
            settings = new string[infos.Count];

            for (int i = 0; i < infos.Count; i++)
            {
                ids[i] = infos[i].ID;
                settings[i] = infos[i].AutoConfigSetting;
            }
        }
        #endregion =====================================================================================
    }
}
